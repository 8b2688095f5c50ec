/*
 * Holds one answer's settings in public fields that the constructor fills: a nullable identifier,
 * whether the answer is scored, its maximum score, and the RegExp and RegExpDescr strings.
 */
namespace SchoolClient2 {
    internal class AnswerProperties {
        
        /// <summary>
        /// Nullable, so an answer may have no identifier.
        /// </summary>
        public System.Nullable<System.Guid> AnswerID;
        
        public bool AnswerIsScore;

        public string RegExp;

        public double MaxScore;

        public string RegExpDescr;
        
        public AnswerProperties(System.Nullable<System.Guid> AnswID, bool IsScore,
                                    string RegE, double MaxS, string RegExpDes) {
            AnswerID = AnswID;
            AnswerIsScore = IsScore;
            RegExp = RegE;
            MaxScore = MaxS;
            RegExpDescr = RegExpDes;
        }
    }
}
