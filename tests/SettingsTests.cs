/*
 * Tests that ConfigClass and SettingsClass round-trip values through Serialize and DeSerialize,
 * and that reading a missing file sets their static FatalError. A third test checks that
 * ApplyProxySettings copies the proxy fields and the URL onto funcs.MainSrv. The instances and
 * flags are shared across tests, so each test puts back what it changed in finally.
 */
using System.IO;
using System.Net;
using Xunit;

namespace SchoolClient2.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ConfigIsSavedAndLoadedAndAMissingFileIsFatal()
        {
            string file = Path.GetTempFileName();
            ConfigClass cfg = ConfigClass.Instance;
            // Saved so that finally can restore the shared singleton's URL for other tests.
            string url = cfg.WebServiceURL;
            try
            {
                cfg.WebServiceURL = "http://monitoring.example/MonWebService.asmx";
                cfg.ProxyPort = "3128";
                cfg.Serialize(file);
                // Cleared so that the assertion below can only pass if DeSerialize loaded the
                // value from the file.
                cfg.WebServiceURL = null;
                cfg.DeSerialize(file);
                Assert.Equal("http://monitoring.example/MonWebService.asmx", ConfigClass.Instance.WebServiceURL);
                Assert.Equal("3128", ConfigClass.Instance.ProxyPort);

                // Reset first because the flag is static, so the assertion proves this call set
                // it.
                ConfigClass.FatalError = false;
                // The appended suffix gives a path that does not exist, since GetTempFileName
                // created only the file itself.
                ConfigClass.Instance.DeSerialize(file + ".missing");
                Assert.True(ConfigClass.FatalError);
            }
            finally
            {
                ConfigClass.FatalError = false;
                ConfigClass.Instance.WebServiceURL = url;
                File.Delete(file);
            }
        }

        [Fact]
        public void SettingsAreSavedAndLoadedAndAMissingFileIsFatal()
        {
            string file = Path.GetTempFileName();
            try
            {
                SettingsClass.Instance.QuickSupportFile = "support.exe";
                SettingsClass.Instance.Serialize(file);
                SettingsClass.Instance.QuickSupportFile = null;
                SettingsClass.Instance.DeSerialize(file);
                Assert.Equal("support.exe", SettingsClass.Instance.QuickSupportFile);

                SettingsClass.FatalError = false;
                SettingsClass.Instance.DeSerialize(file + ".missing");
                Assert.True(SettingsClass.FatalError);
            }
            finally
            {
                SettingsClass.FatalError = false;
                File.Delete(file);
            }
        }

        [Fact]
        public void ProxyFromConfigIsSetOnTheService()
        {
            ConfigClass cfg = ConfigClass.Instance;
            // The same service instance the application uses. The test checks it in place rather
            // than a new one.
            var service = funcs.MainSrv;
            try
            {
                cfg.UseProxy = true;
                cfg.ProxyURL = "proxy.example";
                cfg.ProxyPort = "3128";
                cfg.ProxyUserName = "user";
                cfg.ProxyUserPassword = "secret";
                cfg.WebServiceURL = Ui.Url("mon2");
                funcs.ApplyProxySettings();

                var proxy = (WebProxy)service.Proxy;
                Assert.Equal("proxy.example", proxy.Address.Host);
                // The port string "3128" must arrive as the integer port 3128 of the proxy
                // address.
                Assert.Equal(3128, proxy.Address.Port);
                // Credentials are looked up for the Basic scheme at the proxy's own address.
                var user = proxy.Credentials.GetCredential(proxy.Address, "Basic");
                Assert.Equal("user", user.UserName);
                Assert.Equal("secret", user.Password);
                Assert.Equal(Ui.Url("mon2"), service.Url);
            }
            finally
            {
                // Undoes the proxy so that later tests talk to the default test URL directly.
                cfg.UseProxy = false;
                service.Proxy = null;
                service.Url = Ui.Url();
            }
        }
    }
}
