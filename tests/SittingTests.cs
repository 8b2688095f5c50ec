/*
 * Drives the sign-in, main and sitting forms as a user would, then checks what the service stored:
 * variants, answers, marks, second variants and answer scores. Each test signs in, selects an exam
 * on MainF and clicks a button. Ui.Run answers the modal form that opens. Results are then read
 * back through funcs.MainSrv stored procedures, or straight from the SQLite file behind the
 * service. All tests in the run share that one database file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace SchoolClient2.Tests
{
    public class SittingTests
    {
        /// <summary>
        /// Exam and variant identifiers that the tests select in the forms and compare against rows
        /// the service returns.
        /// </summary>
        static readonly Guid Maths = new Guid("e0000000-0000-0000-0000-000000000001");
        static readonly Guid Russian = new Guid("e0000000-0000-0000-0000-000000000002");
        static readonly Guid MathsVariant1 = new Guid("b0000000-0000-0000-0000-000000000011");
        static readonly Guid MathsVariant2 = new Guid("b0000000-0000-0000-0000-000000000012");
        /// <summary>
        /// Kept as an ARGB integer because colours are compared through ToArgb, which ignores
        /// whether a Color is named.
        /// </summary>
        static readonly int Red = Color.FromArgb(255, 128, 128).ToArgb();

        /// <summary>
        /// Signing in comes first and must succeed, since the main form works through the signed-in
        /// service. The exam is chosen after Show, once the combo box is live.
        /// </summary>
        static MainF OpenMain(Guid exam, string code = "1001", string password = "school1")
        {
            Assert.Equal(DialogResult.OK, Ui.SignIn(code, password));
            var m = new MainF();
            m.Show();
            Ui.Find<ComboBox>(m, "ExamList").SelectedValue = exam;
            return m;
        }

        /// <summary>
        /// The true flag asks for the exam's sittings, which carry VariantID and GraduateID. Single
        /// fails the test when the student has no sitting or more than one.
        /// </summary>
        static DataRow Sitting(Guid exam, Guid student)
        {
            return funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", funcs.SchoolID, exam, true)
                .Select("StudentID = '" + student + "'").Single();
        }

        /// <summary>
        /// Answers come back in the order the procedure returns them. A NULL answer becomes ""
        /// because DBNull.ToString gives an empty string.
        /// </summary>
        static string[] Answers(object graduate)
        {
            return funcs.MainSrv.ExecuteDataTableP("[dbo].[GetGraduateAnswers]", graduate).Rows.Cast<DataRow>()
                .Select(r => r["Answer"].ToString()).ToArray();
        }

        /// <summary>
        /// Setting Text from code leaves Modified false, so it is set by hand as the user's typing
        /// would.
        /// </summary>
        static void Type(Form f, string box, string text)
        {
            var tb = Ui.Find<TextBox>(f, box);
            tb.Text = text;
            tb.Modified = true;
        }

        // The maths exam's boxes in order: five part 1 answers, then the part 2 scores.
        static void TypeMaths(Form f, string[] answers)
        {
            // Index 0 to 4 map to tb1_1 to tb1_5, and later ones to part 2: index 5 is tb2_1,
            // index 7 is tb2_3.
            for (int i = 0; i < answers.Length; i++)
                Type(f, (i < 5 ? "tb1_" + (i + 1) : "tb2_" + (i - 4)), answers[i]);
        }

        /// <summary>
        /// LinkLabel has no public click method, so the protected OnLinkClicked is invoked for the
        /// first link. This raises LinkClicked as a mouse click would.
        /// </summary>
        static void Click(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>
        /// Creating sittings for the whole group leaves every answer empty and hands out the exam's
        /// variants in turn down the list.
        /// </summary>
        [Fact]
        public void AGroupGetsEmptySittingsWithVariantsByRow()
        {
            using (var m = OpenMain(Russian))
            {
                var shown = Ui.Run(() => Ui.Find<Button>(m, "CreateGraduates_b").PerformClick(), f =>
                {
                    var students = (DataTable)Ui.Find<DataGridView>(f, "StudentsList").DataSource;
                    Assert.Equal(5, students.Rows.Count);
                    Click(Ui.Find<LinkLabel>(f, "SelectAll"));
                    Click(Ui.Find<LinkLabel>(f, "DeSelectAll"));
                    // DeSelectAll must clear every row's flag before SelectAll is clicked again
                    // for the real run.
                    Assert.All(students.Rows.Cast<DataRow>(), r => Assert.False((bool)r["StudentSelected"]));
                    Click(Ui.Find<LinkLabel>(f, "SelectAll"));
                    Ui.Find<Button>(f, "OK_b").PerformClick();
                });
                // Only the group form may open; any message box here means the creation failed.
                Assert.Equal(new[] { "CreateGraduatesF" }, shown);
                Assert.Equal(5, Ui.Find<DataGridView>(m, "GraduatesList").Rows.Count);
            }
            DataTable variants = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetVariantList]", Russian);
            DataTable sittings = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", funcs.SchoolID, Russian, true);
            for (int i = 0; i < sittings.Rows.Count; i++)
            {
                // Row 0 gets variant row 0, row 1 gets variant row 1, row 2 gets variant row 0
                // again. This relies on both lists keeping the order the service returns.
                Assert.Equal(variants.Rows[i % 2]["ID"], sittings.Rows[i]["VariantID"]);
                Assert.All(Answers(sittings.Rows[i]["GraduateID"]), a => Assert.Equal("", a));
            }
        }

        [Fact]
        public void AGroupForAnExamWithoutVariantsIsRefused()
        {
            Assert.Equal(DialogResult.OK, Ui.SignIn("1001", "school1"));
            // A fresh random exam id has no variants. The form is shown modeless so its links can
            // be clicked directly, and only OK, which opens the message box, goes through Run.
            using (var f = new CreateGraduatesF(Guid.NewGuid().ToString()))
            {
                f.Show();
                Click(Ui.Find<LinkLabel>(f, "SelectAll"));
                var shown = Ui.Run(() => Ui.Find<Button>(f, "OK_b").PerformClick(), Ui.CloseMessageBox);
                Assert.Equal(new[] { "MessageBoxForm" }, shown);
            }
        }

        [Fact]
        public void OneSittingIsAddedWithItsAnswersMarkAndSecondVariant()
        {
            Guid student = Guid.Empty;
            using (var m = OpenMain(Maths))
            {
                Ui.Run(() => Ui.Find<Button>(m, "CreateGraduate_b").PerformClick(), f =>
                {
                    var eg = (EditGraduateF)f;
                    // The student the form preselects is recorded so its sitting can be found
                    // after the form closes.
                    student = (Guid)eg.StudentsList.SelectedValue;
                    eg.VariantsList.SelectedValue = MathsVariant2;
                    // Five part 1 answers, then three part 2 values, stored exactly as typed.
                    TypeMaths(f, new[] { "3", "1", "1,5", "7", "213", "2", "х", "нп" });
                    Ui.Find<ComboBox>(f, "MarkList").SelectedItem = "4";
                    Ui.Find<ComboBox>(f, "SecondVariantList").SelectedItem = "2";
                    // The OK handler is called directly rather than through the button.
                    eg.OK_b_Click(null, EventArgs.Empty);
                });
                Assert.Contains(Ui.Find<DataGridView>(m, "GraduatesList").Rows.Cast<DataGridViewRow>(),
                    r => (Guid)((DataRowView)r.DataBoundItem)["StudentID"] == student);
            }
            DataRow sitting = Sitting(Maths, student);
            Assert.Equal(MathsVariant2, sitting["VariantID"]);
            Assert.Equal(new[] { "3", "1", "1,5", "7", "213", "2", "х", "нп" }, Answers(sitting["GraduateID"]));
            Assert.Equal("4", funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateMark]", sitting["GraduateID"]));
            Assert.Equal("2", funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateSecondVariant]", sitting["GraduateID"]));
        }

        [Fact]
        public void NoSittingIsAddedWhenEveryStudentHasOne()
        {
            using (var m = OpenMain(Russian, "1002", "school2"))
            {
                // Every student of the exam gets a sitting first, so the edit form has nobody left
                // to offer.
                foreach (DataRow r in funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", funcs.SchoolID, Russian, false).Rows)
                    funcs.MainSrv.ExecuteNonQueryP("[dbo].[CreateGraduateEmptyByFormSC2x]", r["StudentID"].ToString(), "b0000000-0000-0000-0000-000000000021");
                var shown = Ui.Run(() => Ui.Find<Button>(m, "CreateGraduate_b").PerformClick(), f =>
                {
                    // Message boxes are closed as they appear; only the edit form is filled in.
                    if (!(f is EditGraduateF))
                    {
                        Ui.CloseMessageBox(f);
                        return;
                    }
                    var eg = (EditGraduateF)f;
                    Assert.Null(eg.StudentsList.SelectedItem);
                    Type(f, "tb2_1", "1");
                    Type(f, "tb2_2", "1");
                    // Saving fails with no student chosen, so the form is closed here to let Run
                    // return.
                    eg.OK_b_Click(null, EventArgs.Empty);
                    f.Close();
                });
                // The edit form opens first and the refusal follows from it.
                Assert.Equal(new[] { "EditGraduateF", "MessageBoxForm" }, shown);
            }
        }

        [Fact]
        public void AnEditedSittingIsSavedAndRechecked()
        {
            Guid student = new Guid("c0000000-0000-0000-0000-000000000005");
            // The sitting is seeded before OpenMain signs in, so credentials are set on the
            // service directly.
            funcs.MainSrv.UserCredentialsValue.userName = "1001";
            funcs.MainSrv.UserCredentialsValue.userPassword = "school1";
            // Answer lists are semicolon-separated: "2;4;;;;" holds five part 1 answers and
            // "1;1;1;" three part 2 scores. The last two values come back as the mark "3" and
            // second variant "2" below.
            funcs.MainSrv.ExecuteNonQueryP("[dbo].[CreateGraduateByFormSC2x]", student.ToString(), MathsVariant1.ToString(),
                "2;4;;;;", "1;1;1;", 5, 3, "3", "2");
            using (var m = OpenMain(Maths))
            {
                var grid = Ui.Find<DataGridView>(m, "GraduatesList");
                // Making one of the student's cells current is what lets EditGraduate_b open that
                // sitting.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>()
                    .Single(r => (Guid)((DataRowView)r.DataBoundItem)["StudentID"] == student).Cells[0];
                Ui.Run(() => Ui.Find<Button>(m, "EditGraduate_b").PerformClick(), f =>
                {
                    var eg = (EditGraduateF)f;
                    Assert.Equal("2", Ui.Find<TextBox>(f, "tb1_1").Text);
                    Assert.Equal("3", Ui.Find<ComboBox>(f, "MarkList").SelectedItem);
                    Assert.Equal("2", Ui.Find<ComboBox>(f, "SecondVariantList").SelectedItem);
                    Assert.Equal(MathsVariant1, eg.VariantsList.SelectedValue);
                    Type(f, "tb1_1", "3");
                    Type(f, "tb2_3", "х");
                    eg.VariantsList.SelectedValue = MathsVariant2;
                    Ui.Find<ComboBox>(f, "MarkList").SelectedItem = "5";
                    Ui.Find<ComboBox>(f, "SecondVariantList").SelectedItem = "1";
                    eg.OK_b_Click(null, EventArgs.Empty);
                });
            }
            DataRow sitting = Sitting(Maths, student);
            Assert.Equal(MathsVariant2, sitting["VariantID"]);
            // tb1_1 changed from 2 to 3, tb1_2 kept 4, and part 2 kept 1 and 1 while its third box
            // went from 1 to "х".
            Assert.Equal(new[] { "3", "4", "", "", "", "1", "1", "х" }, Answers(sitting["GraduateID"]));
            Assert.Equal("5", funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateMark]", sitting["GraduateID"]));
            Assert.Equal("1", funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateSecondVariant]", sitting["GraduateID"]));
            // Variant 2's keys: task 1/1 is "3" (right), 1/2 is "1" (wrong); part 2 keeps the scores typed in.
            using (var db = new SqliteConnection("Data Source=" + Ui.DbFile + ";BinaryGUID=False"))
            {
                // BinaryGUID=False makes the provider bind the GUID parameter as text, matching
                // how the ids are compared in the file.
                db.Open();
                var cmd = new SqliteCommand("SELECT Score FROM Answers WHERE GraduateID = @g ORDER BY Part, Num", db);
                cmd.Parameters.AddWithValue("@g", sitting["GraduateID"]);
                var scores = new DataTable();
                new SqliteDataAdapter(cmd).Fill(scores);
                // The part 2 "х" scores 0 while the typed 1s score 1.
                Assert.Equal(new[] { 1, 0, 0, 0, 0, 1, 1, 0 }, scores.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
            }
        }

        [Fact]
        public void AnswersAreCheckedAndARejectedFormSavesNothing()
        {
            using (var m = OpenMain(Maths))
            {
                // The row count before the attempts; it must not change, since both saves are
                // rejected.
                int sittings = Ui.Find<DataGridView>(m, "GraduatesList").Rows.Count;
                string[] red1 = null, red2 = null;
                // Each flag starts opposite to its expected value, so the asserts fail if the
                // callback never reaches them.
                bool markRed1 = false, markRed2 = true;
                var shown = Ui.Run(() => Ui.Find<Button>(m, "CreateGraduate_b").PerformClick(), f =>
                {
                    if (!(f is EditGraduateF))
                    {
                        Ui.CloseMessageBox(f);
                        return;
                    }
                    var eg = (EditGraduateF)f;
                    // Only the form's top-level text boxes are searched, sorted by name so the
                    // result can be compared as a fixed array.
                    Func<string[]> red = () => f.Controls.OfType<TextBox>().Where(tb => tb.BackColor.ToArgb() == Red).Select(tb => tb.Name).OrderBy(n => n).ToArray();
                    // First attempt has no mark chosen. tb1_1 "5", tb1_4 "abc", tb2_1 "3" and the
                    // empty tb2_3 turn red, while the empty part 1 boxes and "0,5" do not.
                    TypeMaths(f, new[] { "5", "", "0,5", "abc", "", "3", "х", "" });
                    Ui.Find<ComboBox>(f, "SecondVariantList").SelectedItem = "1";
                    eg.OK_b_Click(null, EventArgs.Empty);
                    red1 = red();
                    markRed1 = Ui.Find<Label>(f, "MarkLabel").ForeColor.ToArgb() == Red;

                    // Second attempt fixes all but tb2_3, which now holds "1.5", and picks a mark
                    // so its label is no longer red.
                    Type(f, "tb1_1", "4");
                    Type(f, "tb1_4", "-3");
                    Type(f, "tb2_1", "x");
                    Type(f, "tb2_2", "НП");
                    Type(f, "tb2_3", "1.5");
                    Ui.Find<ComboBox>(f, "MarkList").SelectedItem = "4";
                    eg.OK_b_Click(null, EventArgs.Empty);
                    red2 = red();
                    markRed2 = Ui.Find<Label>(f, "MarkLabel").ForeColor.ToArgb() == Red;
                    f.Close();
                });
                Assert.Equal(new[] { "tb1_1", "tb1_4", "tb2_1", "tb2_3" }, red1);
                Assert.True(markRed1);
                Assert.Equal(new[] { "tb2_3" }, red2);
                Assert.False(markRed2);
                // Each rejected OK raises one message box, so two follow the edit form.
                Assert.Equal(new[] { "EditGraduateF", "MessageBoxForm", "MessageBoxForm" }, shown);
                Assert.Equal(sittings, Ui.Find<DataGridView>(m, "GraduatesList").Rows.Count);
            }
        }
    }
}
