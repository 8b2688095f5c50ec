/*
 * A sign-in dialog that checks the typed code and password with the [dbo].[Auth] procedure on
 * funcs.MainSrv. On success it copies the returned school and area into static funcs fields and
 * closes with OK. On load it shows the current monitoring text from the service. The link opens
 * ChangeDBF, which can restart the application.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace SchoolClient2
{
    public partial class AuthorisationF : Form
    {
        public AuthorisationF()
        {
            InitializeComponent();
        }

        private void Cancel_b_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler whichever control has focus.
        /// </summary>
        private void AuthorisationF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                Close();
            }
        }

        private void OK_b_Click(object sender, EventArgs e)
        {
            // These shortcuts apply only while a debugger is attached: backtick entries are
            // replaced with fixed code and password values before sign-in.
            if (Debugger.IsAttached)
                if (Code.Text == "`" && Pwd.Text == "`")
                {
                    Code.Text = "DEBUG_CODE_1";
                    Pwd.Text = "DEBUG_PASSWORD_1";
                }
                else if (Code.Text == "``" && Pwd.Text == "``")
                {
                    Code.Text = "DEBUG_CODE_2";
                    Pwd.Text = "DEBUG_PASSWORD_2";
                }

            // The credentials are stored on the service object before the Auth call is made.
            funcs.MainSrv.UserCredentialsValue.userName = Code.Text;
            funcs.MainSrv.UserCredentialsValue.userPassword = Pwd.Text;
            var dt = funcs.MainSrv.ExecuteDataTableP("[dbo].[Auth]", Code.Text, Pwd.Text);
            // An empty result table is the only failure signal checked here.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Неверно указан код и/или пароль.\nПожалуйста, проверьте корректность ввода.", "Ошибка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                // The dialog closes only on a successful login, so it stays open after a failed one.
                this.DialogResult = DialogResult.None;
            }
            else
            {
                // A DBNull SchoolID marks an area-level login. SchoolID then becomes Guid.Empty
                // and WhoLogged becomes MAuthInstance. Otherwise the row's SchoolID is used with
                // SAuthInstance.
                funcs.SchoolID = dt.Rows[0]["SchoolID"] is DBNull ? Guid.Empty : (Guid)dt.Rows[0]["SchoolID"];
                funcs.SchoolName = dt.Rows[0]["SchoolName"].ToString();
                funcs.AreaID = (Guid)dt.Rows[0]["AreaID"];
                funcs.WhoLogged = (dt.Rows[0]["SchoolID"] is DBNull ? WhoLoggedEnum.MAuthInstance : WhoLoggedEnum.SAuthInstance);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void AuthorisationF_Load(object sender, EventArgs e)
        {
            MonitoringInfo.Text = funcs.MainSrv.GetMonitoringInfo();
        }

        private void ChangeMonitoring_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChangeDBF cf = new ChangeDBF();
            cf.ShowDialog();
            cf.Dispose();
        }
    }
}
