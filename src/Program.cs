/*
 * Starts the client: it checks that the settings file was read, shows the sign-in dialog and runs
 * the main window only if sign-in ended with OK.
 */
using System;
using System.Windows.Forms;

namespace SchoolClient2
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SettingsClass.Instance.DoNothing();
            // Служба создаётся здесь: ApplyProxySettings читает config.cfg и выставляет FatalError.
            var srv = funcs.MainSrv;
            // The program ends before any dialog is shown.
            if (ConfigClass.FatalError)
            {
                MessageBox.Show("Не удалось прочитать файл настроек config.cfg.\nРабота программы будет завершена.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (AuthorisationF af = new AuthorisationF())
            {
                // Any result other than OK ends the program without a main window.
                if (af.ShowDialog() != DialogResult.OK)
                    return;
            }
            Application.Run(new MainF());
        }
    }
}
