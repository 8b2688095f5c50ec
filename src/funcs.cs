/*
 * Keeps client-wide state in static fields and builds one web service proxy on first use. It also
 * writes text to an encrypted file and reads it back. MainSrv creates the service once, gives it
 * empty credentials, and then calls ApplyProxySettings to copy the proxy and URL settings from the
 * config singleton. EncryptData stores each character as two bytes, low byte first, through a
 * cipher stream, and DecryptData rebuilds characters from those byte pairs.
 */
using System;
using System.Windows.Forms;
using SchoolClient2.MonWebServer;
using System.IO;
using System.Security.Cryptography;

namespace SchoolClient2
{
    class funcs
    {
        /// <summary>
        /// ApplyProxySettings uses this field directly, so it must be set before that method runs.
        /// </summary>
        private static MonWebService _MainSrv = null;
        public static MonWebService MainSrv
        {
            get
            {
                if (_MainSrv == null)
                {
                    _MainSrv = new MonWebService();
                    _MainSrv.UserCredentialsValue = new UserCredentials();
                    // This call comes after the assignment because ApplyProxySettings works on
                    // _MainSrv, not on the property.
                    ApplyProxySettings();
                }
                return _MainSrv;
            }
        }
        
        public static void ApplyProxySettings()
        {
            ConfigClass conf = ConfigClass.Instance;

            if (conf.UseProxy)
            {
                // An empty port string becomes 0; any other port text is parsed, so "8080" gives
                // 8080.
                _MainSrv.Proxy = new System.Net.WebProxy(conf.ProxyURL,
                    Convert.ToInt32(String.IsNullOrEmpty(conf.ProxyPort) ? "0" : conf.ProxyPort));
                if (!String.IsNullOrEmpty(conf.ProxyUserName))
                {
                    _MainSrv.Proxy.Credentials = new System.Net.NetworkCredential(conf.ProxyUserName, conf.ProxyUserPassword);
                }
                // This setting turns off the Expect: 100-continue handshake for every request in
                // the process, not only this service.
                System.Net.ServicePointManager.Expect100Continue = false;
            }
            try
            {
                // If the URL setter throws, FatalError is set instead and the exception is not
                // passed on.
                _MainSrv.Url = conf.WebServiceURL;
            }
            catch
            {
                ConfigClass.FatalError = true;
            }
        }

        public static WhoLoggedEnum WhoLogged;

        public static Guid SchoolID;
        public static String SchoolName;

        public static Guid AreaID;

        public static bool CanUseWebServiceGathering = false;
        public static bool AllowEditGraduateAfterSchoolResults = false, AllowCreateGraduateAfterSchoolResults = false,
            AllowDeleteGraduateAfterSchoolResults = false, AutoRecheckAnswersAfterSchoolModify = false;
        public static bool IsCurrentBaseIsReadOnly;

        public static void EncryptData(string Text, string outFile)
        {
            byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] vector = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            FileStream sw = new System.IO.FileStream(outFile, FileMode.OpenOrCreate, FileAccess.Write);
            // OpenOrCreate keeps the old content, so the file is cut to zero length to stop a
            // longer earlier file leaving trailing bytes.
            sw.SetLength(0);

            // Each character takes two bytes, so "Ab" fills four bytes.
            byte[] buffer = new byte[Text.Length * 2];
            SymmetricAlgorithm sa = SymmetricAlgorithm.Create();
            CryptoStream crypt = new CryptoStream(sw, sa.CreateEncryptor(key, vector), CryptoStreamMode.Write);
            for (int i = 0; i < Text.Length; i++)
            {
                // The low byte comes first, then the high byte: 'Ж' (0x0416) becomes 0x16, 0x04.
                buffer[i * 2] = (byte)Text[i];
                buffer[i * 2 + 1] = (byte)(Text[i] >> 8);
            }

            //сохраняем кодируемую строку
            crypt.Write(buffer, 0, Text.Length * 2);
            // Closing the cipher stream flushes the final block before the file stream is closed.
            crypt.Close();
            sw.Close();
        }

        private static string DecryptData(string inFile)
        {
            byte[] key = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] vector = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

            FileStream sw = new System.IO.FileStream(inFile, FileMode.Open, FileAccess.Read);
            MemoryStream ms = new MemoryStream();

            byte[] buffer = new byte[sw.Length];
            SymmetricAlgorithm sa = SymmetricAlgorithm.Create();
            CryptoStream crypt = new CryptoStream(ms, sa.CreateDecryptor(key, vector), CryptoStreamMode.Write);
            // The whole file is read in one call into a buffer sized to its length.
            sw.Read(buffer, 0, Convert.ToInt32(sw.Length));
            crypt.Write(buffer, 0, Convert.ToInt32(sw.Length));
            // Closing flushes the last block, so ms holds all of the decrypted bytes only after
            // this call.
            crypt.Close();
            sw.Close();
            string restr = "";
            byte[] b = ms.ToArray();
            for (int i = 0; i < b.Length / 2; i++)
            {
                // Each pair is rebuilt as low + high*256, so 0x16, 0x04 gives 0x0416; an odd
                // trailing byte is dropped.
                restr += (char)(b[i * 2] + b[i * 2 + 1] * 256);
            }
            return restr;
        }
    }
}
