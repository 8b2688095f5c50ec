/*
 * Runs the main window, which lists the students of the chosen exam who already have a graduate
 * record and opens dialogs to add one, edit one or assign a group. The constructor sets the title,
 * stores a settings flag on funcs and binds the exam list. Each change of the selected exam
 * reloads the grid through LoadGraduates. All three buttons open their dialog through
 * ShowAndReload, which disposes it and reloads the grid only on OK. The school, the service and
 * the flag are static members of funcs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SchoolClient2
{
    public partial class MainF : Form
    {
        public MainF()
        {
            InitializeComponent();
            this.Text += " - " + funcs.SchoolName;
            // Only the first row of the settings table is read.
            DataTable flags = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetMonitoringSettings]");
            funcs.AutoRecheckAnswersAfterSchoolModify = Convert.ToBoolean(flags.Rows[0]["AutoRecheckAnswersAfterSchoolModify"]);
            // The grid and the button handlers read columns of this table through the selected
            // DataRowView: ID, IsPrevMarkNeeded, PrevMarkName, IsSecondVariantNeeded and
            // SecondVariantList.
            ExamList.DataSource = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetExamList]", funcs.SchoolID);
        }

        private void ExamList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadGraduates();
        }

        // Человекоэкзамены выбранного экзамена: обучающиеся, у которых есть GraduateID.
        private void LoadGraduates()
        {
            // The cast needs a selected exam. The last argument is passed as true to the
            // procedure, and the filter below decides which of the returned rows are shown.
            DataTable dt = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", funcs.SchoolID, (Guid)ExamList.SelectedValue, true);
            // The filter is set on the DefaultView, so the table keeps every row, including
            // students without a GraduateID, and only the bound view hides them.
            dt.DefaultView.RowFilter = "GraduateID IS NOT NULL";
            GraduatesList.DataSource = dt.DefaultView;
        }

        private void CreateGraduate_b_Click(object sender, EventArgs e)
        {
            DataRowView ex = (DataRowView)ExamList.SelectedItem;
            ShowAndReload(new EditGraduateF((Guid)ex["ID"], (bool)ex["IsPrevMarkNeeded"], ex["PrevMarkName"].ToString(),
                (bool)ex["IsSecondVariantNeeded"], ex["SecondVariantList"].ToString()));
        }

        private void EditGraduate_b_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no current row, so the click does nothing.
            if (GraduatesList.CurrentRow == null)
                return;
            DataRowView ex = (DataRowView)ExamList.SelectedItem;
            DataRowView gr = (DataRowView)GraduatesList.CurrentRow.DataBoundItem;
            ShowAndReload(new EditGraduateF((Guid)ex["ID"], (Guid)gr["VariantID"], gr["GraduateID"].ToString(), (bool)ex["IsPrevMarkNeeded"],
                ex["PrevMarkName"].ToString(), (bool)ex["IsSecondVariantNeeded"], ex["SecondVariantList"].ToString()));
        }

        private void CreateGraduates_b_Click(object sender, EventArgs e)
        {
            // The exam ID is handed to the dialog as its string form, not as a Guid.
            ShowAndReload(new CreateGraduatesF(ExamList.SelectedValue.ToString()));
        }

        private void ShowAndReload(Form f)
        {
            using (f)
            {
                // Any result other than OK leaves the grid as it was. The using block disposes the
                // dialog in both cases.
                if (f.ShowDialog(this) == DialogResult.OK)
                    LoadGraduates();
            }
        }
    }
}
