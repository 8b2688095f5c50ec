/*
 * Holds the application settings, the proxy details and the web service URL, as a single lazily
 * created object. XmlSerializer loads it from config.cfg next to the executable and saves it back.
 * Instance creates it on first access and loads the file into the static _cfg, and later calls
 * return that same object. Serialize always writes the static _cfg, not the object it is called
 * on. A missing file leaves the defaults and sets FatalError; a failed read sets FatalError and
 * rethrows.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;

namespace SchoolClient2
{
    [Serializable]
    public class ConfigClass
    {
        /// <summary>
        /// Shared by Instance, Serialize and DeSerialize, and null until Instance is first read.
        /// </summary>
        static ConfigClass _cfg;

        /// <summary>
        /// This is set when config.cfg does not exist or can't be read. The instance then keeps its
        /// default property values.
        /// </summary>
        public static bool FatalError = false;

        /// <summary>
        /// Built from the executable's folder, not the working directory, so the file is found
        /// wherever the process is started.
        /// </summary>
        private static readonly string ConfigPath = Path.Combine(Path.GetDirectoryName(
        Application.ExecutablePath), "config.cfg");  

        private ConfigClass()
        {
        }

        public Boolean UseProxy
        {
            get;
            set;
        }
        

        public String ProxyURL
        {
            get;
            set;
        }

        public String ProxyPort
        {
            get;
            set;
        }

        public String ProxyUserName
        {
            get;
            set;
        }

        public String ProxyUserPassword
        {
            get;
            set;
        }

        public String WebServiceURL
        {
            get;
            set;
        }


        /// <summary>
        /// Only the first access touches the file; every later access returns the cached _cfg
        /// without reading again.
        /// </summary>
        public static ConfigClass Instance
        {
            get
            {
                if (_cfg == null)
                {
                    _cfg = new ConfigClass();
                    // When the file exists, DeSerialize replaces _cfg with the deserialized
                    // object, so the instance created above is discarded. When it can't be read,
                    // FatalError is set and the exception reaches the caller.
                    try
                    {
                        _cfg.DeSerialize(ConfigPath);
                    }
                    catch
                    {
                        FatalError = true;
                        throw;
                    }
                }
                return _cfg;
            }
        }

        public void Serialize(string fileName)
        {
            XmlSerializer s = new XmlSerializer(typeof(ConfigClass));
            // FileMode.Create replaces any existing file, and the finally block closes the stream
            // even if serialization throws.
            FileStream fr = new FileStream(fileName, FileMode.Create);
            try
            {
                s.Serialize(fr, _cfg);
            }
            finally
            {
                fr.Close();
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
            if (File.Exists(fileName))
            {
                XmlSerializer s = new XmlSerializer(typeof(ConfigClass));
                FileStream fr = new FileStream(fileName, FileMode.Open);
                try
                {
                    // Assigns the static _cfg, not this object, so a reference taken before this
                    // call still holds the old values.
                    _cfg = (ConfigClass)s.Deserialize(fr);
                }
                finally
                {
                    fr.Close();
                }
            }
            else
            {
                // A missing file raises no exception; _cfg keeps the default property values.
                FatalError = true;
            }
        }
    }
}
