/*
 * Tests sign-in and monitoring selection through the Ui helpers and the service they reach. The
 * theory signs in once as a school and once as a municipal body and checks the name, the role, the
 * SchoolID and the area that funcs holds afterwards. The wrong-password test drives the real
 * dialog on its message loop and uses a timer to see whether it stayed open. The ChangeDBF test
 * checks the listed monitorings and what happens when the saved URL is not among them.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace SchoolClient2.Tests
{
    public class SignInTests
    {
        [Theory]
        [InlineData("1001", "school1", "МБОУ СОШ № 1", WhoLoggedEnum.SAuthInstance)]
        [InlineData("M01", "mun1", "Управление образования", WhoLoggedEnum.MAuthInstance)]
        public void ASchoolOrMunicipalLoginSignsIn(string code, string password, string name, WhoLoggedEnum who)
        {
            Assert.Equal(DialogResult.OK, Ui.SignIn(code, password));
            Assert.Equal(name, funcs.SchoolName);
            Assert.Equal(who, funcs.WhoLogged);
            // A municipal login leaves SchoolID as Guid.Empty, while a school login gets a
            // non-empty one.
            Assert.Equal(who == WhoLoggedEnum.MAuthInstance, funcs.SchoolID == Guid.Empty);
            Assert.Equal(new Guid("a0000000-0000-0000-0000-000000000001"), funcs.AreaID);
        }

        [Fact]
        public void AWrongPasswordShowsTheErrorAndKeepsTheDialogOpen()
        {
            funcs.MainSrv.Url = Ui.Url();
            using (var af = new AuthorisationF())
            {
                bool stayedOpen = false;
                Timer check = null;
                // The callback runs for each form shown. Any form other than the login dialog is
                // treated as a message box and closed.
                var shown = Ui.Run(() => af.ShowDialog(), f =>
                {
                    if (f != af)
                    {
                        Ui.CloseMessageBox(f);
                        return;
                    }
                    Assert.Equal("Мониторинг качества образования 2026", Ui.Find<Label>(af, "MonitoringInfo").Text);
                    Ui.Find<TextBox>(af, "Code").Text = "1001";
                    Ui.Find<TextBox>(af, "Pwd").Text = "wrong";
                    Ui.Find<Button>(af, "OK_b").PerformClick();
                    // The 300 ms timer lets the click's handling, including its message box, run
                    // first. It then records whether the dialog is still visible and closes it so
                    // ShowDialog returns.
                    check = new Timer { Interval = 300 };
                    check.Tick += (s, e) =>
                    {
                        check.Stop();
                        stayedOpen = af.Visible;
                        af.Close();
                    };
                    check.Start();
                });
                // check was assigned inside the callback, so this relies on the callback having
                // run for the login dialog.
                check.Dispose();
                // Exactly the login dialog and then one message box were shown, in that order.
                Assert.Equal(new[] { "AuthorisationF", "MessageBoxForm" }, shown);
                Assert.True(stayedOpen);
            }
        }

        [Fact]
        public void ChangeDBListsTheMonitoringsAndShowsTheCurrentOne()
        {
            Assert.Equal(DialogResult.OK, Ui.SignIn("1001", "school1"));
            string url = ConfigClass.Instance.WebServiceURL;
            ConfigClass.Instance.WebServiceURL = Ui.Url("mon2");
            try
            {
                using (var cf = new ChangeDBF())
                {
                    cf.Show();
                    var list = Ui.Find<ComboBox>(cf, "DBList");
                    // Two monitorings are listed, and the current URL selects the one whose name
                    // is shown.
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal("Пробный мониторинг", list.Text);
                }
                // A saved address that is not in the list selects nothing, and OK then saves nothing.
                ConfigClass.Instance.WebServiceURL = Ui.Url("old");
                using (var cf = new ChangeDBF())
                {
                    cf.Show();
                    Assert.Null(Ui.Find<ComboBox>(cf, "DBList").SelectedValue);
                    Ui.Find<Button>(cf, "OK_b").PerformClick();
                    // The dialog stays open and the saved URL is unchanged.
                    Assert.True(cf.Visible);
                    Assert.Equal(Ui.Url("old"), ConfigClass.Instance.WebServiceURL);
                }
            }
            finally
            {
                ConfigClass.Instance.WebServiceURL = url;
            }
        }
    }
}
