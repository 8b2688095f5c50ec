/*
 * A dialog that lists the school's students for an exam from [dbo].[GetStudentsList] and lets the
 * user tick them. On OK, each ticked student is given a variant through
 * [dbo].[CreateGraduateEmptyByFormSC2x]. A StudentSelected column is added to the fetched table
 * and bound to the grid's check-box column, and SetCheckState writes that column for every row.
 * The variants come from [dbo].[GetVariantList].
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SchoolClient2
{
    public partial class CreateGraduatesF : Form
    {
        private String ExamID;

        public CreateGraduatesF(String _ExamID)
        {
            InitializeComponent();
            StudentsList.AutoGenerateColumns = false;
            // ExamID is assigned inside the argument list, so the field is set before OK uses it.
            DataTable dt = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", funcs.SchoolID, ExamID = _ExamID, 0);
            // DefaultValue is set after the column is added, so existing rows hold DBNull until
            // Load's SetCheckState(false). The Boolean cast in OK depends on that.
            dt.Columns.Add("StudentSelected", typeof(bool)).DefaultValue = false;
            StudentsList.DataSource = dt;
        }

        private void CreateGraduatesF_Load(object sender, EventArgs e)
        {
            SetCheckState(false);
        }

        private void Cancel_b_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetCheckState(false);
        }

        private void SelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetCheckState(true);
        }

        private void SetCheckState(Boolean Selected)
        {
            DataTable dt = (DataTable)StudentsList.DataSource;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["StudentSelected"] = Selected;
            }
        }

        private void OK_b_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)StudentsList.DataSource;
            DataTable vrnt = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetVariantList]", ExamID);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if ((Boolean)dt.Rows[i]["StudentSelected"])
                {
                    // The check runs only once a ticked row is reached, and it returns before any
                    // student has been created.
                    if (vrnt.Rows.Count == 0)
                    {
                        MessageBox.Show("Для экзамена не заданы варианты, обучающиеся не назначены.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The variant comes from the row index modulo the variant count, and unticked
                    // rows are counted too. With 3 variants, ticked rows 0, 4 and 5 get variants
                    // 0, 1 and 2.
                    funcs.MainSrv.ExecuteNonQueryP("[dbo].[CreateGraduateEmptyByFormSC2x]", dt.Rows[i]["StudentID"].ToString(), vrnt.Rows[i % vrnt.Rows.Count]["ID"].ToString());
                }
            }
        }
    }
}
