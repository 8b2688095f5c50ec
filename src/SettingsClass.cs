using System;

namespace SchoolClient2
{
    [Serializable]
    public class SettingsClass
    {
        public string QuickSupportFile { get; set; }

        private static SettingsClass _setts;

        public static SettingsClass Instance
        {
            get
            {
                if (_setts == null)
                {
                    _setts = new SettingsClass();
                    // If the file exists, this call replaces _setts with the loaded object, so the
                    // instance just created is discarded. If the file is missing, the empty
                    // instance stays and FatalError is set. If it can't be read, FatalError is set
                    // too, and the exception reaches the caller.
                    try
                    {
                        _setts.DeSerialize(ConfigPath);
                    }
                    catch
                    {
                        FatalError = true;
                        throw;
                    }
                }
                return _setts;
            }
        }

        /// <summary>
        /// Нужен для юстификации создания экземпляра класса
        /// </summary>
        public void DoNothing()
        {

        }

        private static string ConfigPath =
            System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(
                    System.Windows.Forms.Application.ExecutablePath), "settings.cfg");
        public static bool FatalError = false;

        /// <summary>
        /// Реализуем сохранение и десериализацию настроек.
        /// 
        /// </summary>
        /// <param name="fileName"></param>
        public void Serialize(string fileName)
        {
            System.Xml.Serialization.XmlSerializer xms =
                new System.Xml.Serialization.XmlSerializer(typeof(SettingsClass));
            System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
            // This writes the shared _setts, not this object, so every instance saves the same
            // settings. FileMode.Create overwrites an existing file.
            try
            {
                xms.Serialize(fs, _setts);
            }
            finally
            {
                fs.Close();
            }
        }

        public void Serialize()
        {
            Serialize(ConfigPath);
        }

        public void DeSerialize()
        {
            DeSerialize(ConfigPath);
        }

        public void DeSerialize(string fileName)
        {
            // A missing file is not an exception here; callers must check FatalError to notice it.
            if(System.IO.File.Exists(fileName))
            {
                System.Xml.Serialization.XmlSerializer xms =
                    new System.Xml.Serialization.XmlSerializer(typeof(SettingsClass));
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open);
                try
                {
                    // If parsing throws, the stream is still closed and the exception reaches the
                    // caller with _setts unchanged.
                    _setts = (SettingsClass)xms.Deserialize(fs);
                }
                finally
                {
                    fs.Close();
                }
            }
            else
            {
                FatalError = true;
            }
        }
    }
}
