using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SchoolClient2.Tests
{
    /// <summary>The web service stand-in on a free port with a fresh database, and the forms driven the way a user drives them.</summary>
    static class Ui
    {
        public static readonly string DbFile = Path.Combine(Path.GetTempPath(), "schoolclient2-tests-" + Guid.NewGuid() + ".db");
        public static readonly string Prefix;

        static Ui()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MonStub.Program.Start(Prefix, DbFile);
        }

        public static string Url(string monitoring = "mon1")
        {
            return Prefix + monitoring + "/MonWebService.asmx";
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Signs in through AuthorisationF, shown as the program shows it, and returns the dialog's result.</summary>
        public static DialogResult SignIn(string code, string password)
        {
            funcs.MainSrv.Url = Url();
            using (var af = new AuthorisationF())
            {
                Run(() => af.ShowDialog(), f =>
                {
                    if (f != af)
                    {
                        CloseMessageBox(f);
                        return;
                    }
                    Find<TextBox>(af, "Code").Text = code;
                    Find<TextBox>(af, "Pwd").Text = password;
                    Find<Button>(af, "OK_b").PerformClick();
                    if (af.DialogResult != DialogResult.OK)
                        af.Close();
                });
                return af.DialogResult;
            }
        }

        public static void CloseMessageBox(Form f)
        {
            if (f.GetType().Name == "MessageBoxForm")
                f.Close();
        }

        /// <summary>Runs act; each modal form that opens meanwhile is handed once to answer, from its own message loop.
        /// When answer throws, its form is closed and the exception is thrown again once act returns.</summary>
        public static List<string> Run(Action act, Action<Form> answer)
        {
            var seen = new List<Form>();
            ExceptionDispatchInfo failure = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        f.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                answer(f);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ExceptionDispatchInfo.Capture(ex);
                                f.Close();
                            }
                        }));
                    }
            };
            timer.Start();
            try
            {
                act();
                failure?.Throw();
            }
            finally
            {
                timer.Dispose();
            }
            return seen.Select(f => f.GetType().Name).ToList();
        }
    }
}
