namespace SchoolClient2
{
    /// <summary>
    /// Кто вошёл в систему: муниципальный орган (MAuthInstance) или образовательная организация (SAuthInstance).
    /// </summary>
    public enum WhoLoggedEnum
    {
        MAuthInstance,
        SAuthInstance
    }
}
