using System;
using System.Windows.Forms;


namespace SchoolClient2
{
    public partial class ChangeDBF : Form
    {
        ConfigClass cfg;

        public ChangeDBF()
        {
            InitializeComponent();
            cfg = ConfigClass.Instance;
        }

        private void Cancel_b_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void OK_b_Click(object sender, EventArgs e)
        {
            // The selected item's "dbinfo" value is stored as the service URL and saved to the
            // config file. The restart then lets the new process read it through
            // ConfigClass.Instance. With nothing selected there is nothing to save.
            if (this.DBList.SelectedValue == null)
                return;
            cfg.WebServiceURL = this.DBList.SelectedValue.ToString();
            cfg.Serialize();
            MessageBox.Show("Для применения настроек приложение будет перезапущено", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Application.Restart();
            // Under Mono the Exit inside Restart ends only the innermost modal loop, and the sign-in
            // dialog below it would keep the old process alive.
            Environment.Exit(0);
        }

        private void ChangeDBF_Load(object sender, EventArgs e)
        {
            this.DBList.DisplayMember = "srvcname";
            this.DBList.ValueMember = "dbinfo";
            this.DBList.DataSource = funcs.MainSrv.GetWebServicesList();
            this.DBList.SelectedValue = cfg.WebServiceURL;
        }
    }
}
