/*
 * Builds a dialog for entering or editing one student's sitting of an exam, with one text box per
 * task. Either constructor fills the combo boxes, then builds the answer boxes from the exam
 * structure, and the editing one also loads saved answers and locks the student. Boxes are checked
 * when they lose focus and all again on OK. On OK, a new sitting gets every answer as two
 * semicolon-joined strings, while an existing one gets only the changed answers plus the mark,
 * second variant and variant. ExamStructure, p1cnt, p2cnt and the box names "tb<part>_<n>" are the
 * state that ties these steps together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace SchoolClient2
{
	/// <summary>
	/// With an empty GraduateID the dialog creates a sitting, and otherwise it edits the sitting
	/// whose ID that string holds as a Guid.
	/// </summary>
	public class EditGraduateF : System.Windows.Forms.Form
	{
		#region constants
		/// <summary>
		/// Leaves room in each 212-pixel column: the box starts at 60 and ends at 207.
		/// </summary>
		private const int TextBoxWidth = 147;
		#endregion
		#region Window parameters
		/// <summary>
		/// Empty means create mode, and OK_b_Click branches on this; otherwise it is parsed with
		/// new Guid(...) for every per-sitting procedure call.
		/// </summary>
		private string GraduateID;
		private Guid ExamID;
		/// <summary>
		/// Set only by the editing constructor; UpdateGraduate compares the chosen variant with it
		/// to decide whether the variant changed.
		/// </summary>
		private Guid VariantID;
		/// <summary>
		/// Count of part 1 boxes, named tb1_1 to tb1_&lt;p1cnt&gt;, which CreateNewGraduate walks
		/// to build the part 1 answer string.
		/// </summary>
		private int p1cnt;
		/// <summary>
		/// Also drives MarkList and MarkLabel visibility, whether CheckAnswers requires a mark, and
		/// whether a mark is loaded and saved.
		/// </summary>
		private bool IsPrevMarkNeeded;
		private bool IsSecondVariantNeeded;
		private int p2cnt;
		/// <summary>
		/// Filled by CreateTextBoxes; CheckAnswers and UpdateGraduate walk its rows to find every
		/// answer box by part and number.
		/// </summary>
		private System.Data.DataTable ExamStructure=null;
		#endregion
    	#region Methods
		/// <summary>
		/// Create mode: GraduateID stays empty and the student list is filled with ShowAllStudents
		/// false.
		/// </summary>
		public EditGraduateF(Guid ExID, bool _IsPrevMarkNeeded, string _PrevMarkName, bool _IsSecondVariantNeeded, string _SecondVariantList)
		{
			InitializeComponent();
			this.Text = "Создание человекоэкзамена";
			ExamID = ExID;
			GraduateID = "";
			MarkList.Visible = MarkLabel.Visible = IsPrevMarkNeeded= _IsPrevMarkNeeded;
			// Turns the two-character sequence backslash-n in the passed name into real line
			// breaks for the multi-line label.
			MarkLabel.Text = _PrevMarkName.Replace(@"\n", Environment.NewLine);
			SecondVariantList.Visible = SecondVariantLabel.Visible = IsSecondVariantNeeded= _IsSecondVariantNeeded;
			// Splitting on any of the three separators keeps empty pieces, so "1; 2" adds the
			// items "1", "", "2".
			SecondVariantList.Items.AddRange(_SecondVariantList.Split(new char[]{';',',',' '}));

			FillComboBoxes(false);
			CreateTextBoxes();
			StudentsList.Enabled = true;
			VariantsList.Enabled = true;
		}

		/// <summary>
		/// Edit mode: the boxes must exist before FillTextBoxAnswers looks them up by name, so
		/// CreateTextBoxes runs first.
		/// </summary>
		public EditGraduateF(Guid ExID, Guid VarID, string GrID, bool _IsPrevMarkNeeded, string _PrevMarkName, bool _IsSecondVariantNeeded, string _SecondVariantList)
		{
			InitializeComponent();
			this.Text = "Редактирование человекоэкзамена";
			ExamID = ExID;
			VariantID = VarID;
			GraduateID = GrID;
			MarkList.Visible = MarkLabel.Visible = IsPrevMarkNeeded = _IsPrevMarkNeeded;
			MarkLabel.Text = _PrevMarkName.Replace(@"\n", Environment.NewLine);
			SecondVariantList.Visible = SecondVariantLabel.Visible = IsSecondVariantNeeded = _IsSecondVariantNeeded;
			SecondVariantList.Items.AddRange(_SecondVariantList.Split(new char[]{';',',',' '}));

			FillComboBoxes(true);
			CreateTextBoxes();
			FillTextBoxAnswers();
			// Finds the student row whose GraduateID matches this sitting and selects its student
			// and variant; if no row matches, the lists keep their default selection.
			for(int i=0;i<((DataTable)StudentsList.DataSource).Rows.Count;i++)
			{
				if(((DataTable)StudentsList.DataSource).Rows[i]["GraduateID"].ToString()==GraduateID)
				{
					StudentsList.SelectedValue=((DataTable)StudentsList.DataSource).Rows[i]["StudentID"];
					VariantsList.SelectedValue=((DataTable)StudentsList.DataSource).Rows[i]["VariantID"];
				}
			}
			// In edit mode the student can't be changed, only the answers, mark and variant.
			StudentsList.Enabled=false;
		}

		//Fill ComboBoxes
		private void FillComboBoxes(bool ShowAllStudents)
		{
			//fill StudentsList
			DataTable dt;
			// ShowAllStudents is true when editing, so the student of the sitting being edited can
			// appear in the list.
			dt = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetStudentsList]", new object[] {funcs.SchoolID, ExamID, ShowAllStudents});

			StudentsList.DisplayMember = "StudentInfo";
			StudentsList.ValueMember = "StudentID";
			StudentsList.DataSource = dt;

			//fill ExamsList
			ExamList.DisplayMember = "ExamName";
			ExamList.ValueMember = "ID";
			// Reuses the data source of the ExamList combo on the open form named "MainF", so that
			// form must be open; UpdateGraduate reads its SchoolExamResultRight column.
			ExamList.DataSource = ((ComboBox)System.Windows.Forms.Application.OpenForms["MainF"].Controls.Find("ExamList",true)[0]).DataSource;
			ExamList.SelectedValue = ExamID;

			//fill VariantsList
			DataTable dtVar = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetVariantList]", new object[] {ExamID});
			VariantsList.DisplayMember = "Описание";
			VariantsList.ValueMember = "ID";
			VariantsList.DataSource = dtVar;
		}

		private void CreateTextBoxes()
		{
			// Rows are read as all part 1 tasks followed by all part 2 tasks; each loop stops at
			// the first row whose part differs.
			this.ExamStructure = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetExamStructureExt]", new object[] {ExamID});
			int x=0;
			int y=3;
			int Part2FirstColumn;
			int Controlcnt=0;
			int Row=0;
			int PartTaskcnt=0;
			int MaxControlcnt=0;

			for(;(Row<ExamStructure.Rows.Count)&&((int)(ExamStructure.Rows[Row]["Часть"])==1);Row++)
			{
				// Columns hold 10 tasks of 26 pixels each and are 212 pixels wide. With 12 part 1
				// tasks and 4 part 2 tasks, part 1 fills column 0 and two rows of column 1, and
				// part 2 starts in column 2. MaxControlcnt reaches 10, then becomes 10+3+1=14, so
				// Height=110+14*26=474 and Width=7+3*212+5=648.
				MaxControlcnt  = MaxControlcnt<Controlcnt?Controlcnt:MaxControlcnt;
				if(Controlcnt==10)
				{
					x++;
					Controlcnt=0;
				}
				Label l = new Label();
				// The label shows the row number over the whole exam, then the part and the
				// position in that part, e.g. "12 (1/12)".
				l.Text = (Row+1).ToString()+" (1/"+(PartTaskcnt+1).ToString()+")";
				l.Left = 7+x*212;
				l.Top= 113+Controlcnt*26;
				l.AutoSize=true;
				l.Parent=this;

				TextBox tb = new TextBox();
				tb.Left = 60+x*212;
				tb.Top= 110+Controlcnt*26;
				tb.Width = TextBoxWidth;
				// The name holds the 1-based position in the part; the lookups elsewhere build the
				// same name from the part and task number columns, so those must match this order.
				tb.Name = "tb1_"+(PartTaskcnt+1).ToString();
				tb.Parent = this;
				// Tab order follows creation, starting at 3, so part 1 boxes come before part 2
				// boxes.
				tb.TabIndex=y++;
				// The answer ID starts null; in edit mode FillTextBoxAnswers sets it from the
				// saved answer.
				tb.Tag = new AnswerProperties(null, (bool)ExamStructure.Rows[Row]["AnswerIsScore"], (string)ExamStructure.Rows[Row]["RegExp"], 
					Convert.ToDouble(ExamStructure.Rows[Row]["Макс. балл"].ToString()), ExamStructure.Rows[Row]["Разрешённые символы"].ToString());
				tb.Leave += new EventHandler(tb_Leave);
				
				PartTaskcnt++;
				Controlcnt++;
			}
			// Part 2 starts in a fresh column only when part 1 had tasks.
			if(Row>0)
				x++;
			p1cnt= PartTaskcnt;
			Part2FirstColumn=x;
			PartTaskcnt=0;
			Controlcnt=0;
			for(;(Row<ExamStructure.Rows.Count)&&((int)(ExamStructure.Rows[Row]["Часть"])==2);Row++)
			{
				MaxControlcnt  = MaxControlcnt<Controlcnt?Controlcnt:MaxControlcnt;
				if(Controlcnt==10)
				{
					x++;
					Controlcnt=0;
				}
				Label l = new Label();
				l.Text = (Row+1).ToString()+" (2/"+(PartTaskcnt+1).ToString()+")";
				l.Left = 7+x*212;
				l.Top= 113+Controlcnt*26;
				l.AutoSize=true;
				l.Parent=this;

				TextBox tb = new TextBox();
				tb.Left = 60+x*212;
				tb.Top= 110+Controlcnt*26;
				tb.Width = TextBoxWidth;
				tb.Name = "tb2_"+(PartTaskcnt+1).ToString();
				tb.Parent = this;
				tb.TabIndex=y++;
				tb.Tag = new AnswerProperties(null, (bool)ExamStructure.Rows[Row]["AnswerIsScore"], (string)ExamStructure.Rows[Row]["RegExp"], 
					Convert.ToDouble(ExamStructure.Rows[Row]["Макс. балл"].ToString()), ExamStructure.Rows[Row]["Разрешённые символы"].ToString());
				tb.Leave += new EventHandler(tb_Leave);
				
				PartTaskcnt++;
				Controlcnt++;
			}
			p2cnt= PartTaskcnt;
			// The extra 3 rows leave room for the combos above and the buttons below; one more is
			// added when part 2 stayed within one column.
			MaxControlcnt += 3 + (Part2FirstColumn==x?1:0);
			this.Width=7+(x+1)*212+5;
			this.Height=110+(MaxControlcnt)*26;
			// The buttons get tab indexes after the last answer box.
			this.OK_b.TabIndex=y++;
			this.Cancel_b.TabIndex=y++;
		}

		/// <summary>
		/// The result is dropped; the check only colours the box and sets its tooltip.
		/// </summary>
		private void tb_Leave(object sender, System.EventArgs e)
		{
			CheckTextBoxAnswer((TextBox)sender);
		}

		//Fill AnswerFields with Graduate course
		private void FillTextBoxAnswers()
		{
            //fill text boxes
            DataTable a_list = funcs.MainSrv.ExecuteDataTableP("[dbo].[GetGraduateAnswers]", new object[] { (new Guid(GraduateID)) });
			// Each saved answer is put in the box named from its part and task number;
			// Find(...)[0] throws if no such box exists.
			for(int i=0; i<a_list.Rows.Count; i++)
			{
				TextBox tb = (TextBox)this.Controls.Find("tb"+a_list.Rows[i]["PartNumber"].ToString()+"_"+a_list.Rows[i]["TaskNumber"].ToString(), true)[0];
				tb.Text=a_list.Rows[i]["Answer"].ToString();
				((AnswerProperties)tb.Tag).AnswerID = (Guid)a_list.Rows[i]["ID"];
				// Clearing Modified keeps loaded text from counting as an edit, so UpdateGraduate
				// sends only answers the user changed.
				tb.Modified = false;
			}
			//fill Prev Mark
			if(IsPrevMarkNeeded)
                MarkList.SelectedItem = funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateMark]", new object[] { (new Guid(GraduateID)) }).ToString();
			//fill SecondVar
			if (IsSecondVariantNeeded)
					SecondVariantList.SelectedItem = funcs.MainSrv.ExecuteScalarP("[dbo].[GetGraduateSecondVariant]", new object[] { (new Guid(GraduateID)) }).ToString();
		}
		#endregion
	#region events

		private void EditGraduate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Esc reaches this handler because KeyPreview is on.
			if(e.KeyChar==(char)Keys.Escape)
				this.Close();
		}

        /// <summary>
        /// The button's DialogResult is Cancel, so the caller sees Cancel after this close.
        /// </summary>
        private void Cancel_b_Click(object sender, System.EventArgs e)
		{
				this.Close();
		}

		/// <summary>
		/// Runs validation first, then the variant check, then create or update; DialogResult
		/// becomes OK only after the save returns without throwing.
		/// </summary>
		public void OK_b_Click(object sender, System.EventArgs e)
		{
			if(!CheckAnswers())
				return;
            
            // SelectedValue is null when GetVariantList returned no rows.
            if(VariantsList.SelectedValue == null)
            {
                MessageBox.Show("В системе не зарегистрированы варианты", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
			if(GraduateID=="")
			{
				// The list is empty when every student already has a sitting of this exam.
				if(StudentsList.SelectedItem == null)
				{
					MessageBox.Show("Не выбран обучающийся", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
                //create new empty grad
				CreateNewGraduate();
			}
			else //update grad
			{
				UpdateGraduate();
			}
			DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion
	#region methods
		/// <summary>
		/// Returns whether the box passes its rule and marks it: a pink background plus a tooltip
		/// when it fails, the window colour and an empty tooltip when it passes.
		/// </summary>
		private bool CheckTextBoxAnswer(TextBox tb)
		{
			bool Accepted = true;
			if(!((AnswerProperties)tb.Tag).AnswerIsScore)
			{
				// IsMatch finds the pattern anywhere in the text, so a pattern without ^ and $
				// anchors accepts text that only contains a match.
				Regex r = new Regex(((AnswerProperties)tb.Tag).RegExp);
				if(r.IsMatch(tb.Text))
				{
					Hint.SetToolTip(tb,"");
					tb.BackColor=SystemColors.Window;
				}
				else
				{
					Hint.SetToolTip(tb, ((AnswerProperties)tb.Tag).RegExpDescr);
					tb.BackColor=Color.FromArgb(255,128,128);
					Accepted = false;
				}
			}
			else
			{
				// Score boxes accept an integer from 0 to MaxScore, or x (Latin or Cyrillic) or нп
				// in any case. With MaxScore 2: "2" and "X" pass, while "3", "1.5" and "" fail.
				int a=0;
				if((tb.Text!="") || (tb.Text.ToLower()=="x") || (tb.Text.ToLower()=="х") || (tb.Text.ToLower()=="нп"))
				{
					if((int.TryParse(tb.Text,out a)) || (tb.Text.ToLower()=="x") || (tb.Text.ToLower()=="х") || (tb.Text.ToLower()=="нп"))
					{
						if((a>=0 && a<=((AnswerProperties)tb.Tag).MaxScore) || (tb.Text.ToLower()=="x") || (tb.Text.ToLower()=="х") || (tb.Text.ToLower()=="нп"))
						{
							Hint.SetToolTip(tb,"");
							tb.BackColor=SystemColors.Window;
						}
						else
						{
							Hint.SetToolTip(tb, "Задание предполагает проверку и выставление балла в образовательной организации."+Environment.NewLine+
								"Требуется ввести целое число от 0 до "+
								((AnswerProperties)tb.Tag).MaxScore.ToString()+
								" или Х в случае неявки (или НП в случае если тема не изучалась)");
							tb.BackColor=Color.FromArgb(255,128,128);
							Accepted = false;
						}
					}
					else
					{
						Hint.SetToolTip(tb, "Задание предполагает проверку и выставление балла в образовательной организации."+Environment.NewLine+
							"Требуется ввести ЦЕЛОЕ число от 0 до "+
							((AnswerProperties)tb.Tag).MaxScore.ToString()+
							" или Х в случае неявки (или НП в случае если тема не изучалась)");
						tb.BackColor=Color.FromArgb(255,128,128);
						Accepted = false;
					}
				}
				else
				{
					Hint.SetToolTip(tb, "Задание предполагает проверку и выставление балла в образовательной организации."+Environment.NewLine+
						"Требуется ввести ЦЕЛОЕ число от 0 до "+
						((AnswerProperties)tb.Tag).MaxScore.ToString()+
						" или Х в случае неявки (или НП в случае если тема не изучалась)");
					tb.BackColor=Color.FromArgb(255,128,128);
					Accepted = false;
				}
			}
			return Accepted;
		}

		/// <summary>
		/// Checks every box without stopping at the first failure, so every invalid box gets
		/// marked; only one message box is shown at the end.
		/// </summary>
		private bool CheckAnswers()
		{
			bool Accepted = true;
			for(int i=0;i<ExamStructure.Rows.Count;i++)
			{
				TextBox tb = (TextBox)this.Controls.Find("tb"+ExamStructure.Rows[i]["Часть"].ToString()+"_"+ExamStructure.Rows[i]["Номер в части"].ToString(),true)[0];
				bool BoxAccepted = CheckTextBoxAnswer(tb);
				// CheckTextBoxAnswer runs first for every box, whatever Accepted already holds, so
				// the marking is never skipped.
				Accepted = Accepted?BoxAccepted:false;
			}

			if(IsPrevMarkNeeded)
			{
                // The combined result is computed first, and the label is then coloured either
                // way.
                Accepted = Accepted && (MarkList.SelectedItem!=null);
                if(MarkList.SelectedItem!=null)
				{
					MarkLabel.ForeColor=SystemColors.ControlText;						
				}
				else
				{
					Hint.SetToolTip(MarkList, "Тип экзамена предполагает указание отметки"+
						Environment.NewLine+"Требуется выбрать число от 2 до 5");
					MarkLabel.ForeColor=Color.FromArgb(255,128,128);						
				}
			}

			if (IsSecondVariantNeeded)
			{
				Accepted = Accepted && (SecondVariantList.SelectedItem != null);
				if (SecondVariantList.SelectedItem != null)
				{
					SecondVariantLabel.ForeColor = SystemColors.ControlText;
				}
				else
				{
					Hint.SetToolTip(SecondVariantList, "Тип экзамена предполагает указание дополнительного варианта." +
						Environment.NewLine + "Требуется выбрать значение из списка");
					SecondVariantLabel.ForeColor = Color.FromArgb(255, 128, 128);
				}
			}

			if(!Accepted)
                MessageBox.Show("Заполнение некоторых полей не соответствуют требуемому шаблону, они отмечены цветом."+Environment.NewLine+
					"Наведите курсор на эти поля, чтобы увидеть описание шаблона."+Environment.NewLine+Environment.NewLine +
					"Требование процедуры проведения мероприятия."+Environment.NewLine+Environment.NewLine +
					"Для заданий с предоставлением ответа (тип задания - ответное):"+Environment.NewLine +
					"1. Проверьте корректность внесения ответа обучающегося в форму."+Environment.NewLine+
					"2. Если ответ внесен корретно, его следует целиком удалить как заведомо неверный."+Environment.NewLine+Environment.NewLine +
					"Для заданий с проверкой в образовательной организации (тип задания - балльное):"+Environment.NewLine+
					"Балл за задание должен быть целым числом в указанном во всплывающей подсказке диапазоне."+Environment.NewLine+Environment.NewLine +
					"Для некоторых экзаменов обязательно проставление дополнительной отметки и/или дополнительного варианта" + Environment.NewLine, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return Accepted;
		}

		/// <summary>
		/// Reads the boxes in name order, so the i-th piece of each answer string is task i of that
		/// part.
		/// </summary>
		private void CreateNewGraduate()
		{
			DataRowView dr = (DataRowView)ExamList.SelectedItem;
			DataRowView stdnt = (DataRowView)StudentsList.SelectedItem;
			string answ1 = "";
			TextBox tb;
			for(int i=0;i<p1cnt;i++)
			{
				tb = (TextBox)this.Controls.Find("tb1_"+ (i+1).ToString(), true)[0];
				// Answers are sent as one string with ";" after every answer, so ';' inside an
				// answer is replaced with ','. For example, three part 1 answers give "a;b;c;".
				// Quotes and surrounding spaces are removed as well.
				answ1 += tb.Text.Replace(";",",").Replace("'","").Replace("\"","").Trim() +";";
			}
			// Part 2 answers are encoded the same way as part 1.
			string answ2 = "";
			for(int i=0;i<p2cnt;i++)
			{
				tb = (TextBox)this.Controls.Find("tb2_"+ (i+1).ToString(), true)[0];
				answ2 += tb.Text.Replace(";",",").Replace("'","").Replace("\"","").Trim() +";";
			}

            //create new empty grad
            funcs.MainSrv.ExecuteNonQueryP("[dbo].[CreateGraduateByFormSC2x]", new object[] {
                stdnt["StudentID"].ToString(),
                VariantsList.SelectedValue.ToString(),
                answ1,
                answ2,
                p1cnt,
                p2cnt,
                IsPrevMarkNeeded?MarkList.SelectedItem:null,
                IsSecondVariantNeeded?SecondVariantList.SelectedItem:null
            });
		}

		/// <summary>
		/// SumChanges counts only answer and variant changes; the mark and second variant are
		/// written every time their flag is set but never trigger a recheck.
		/// </summary>
		private void UpdateGraduate()
		{
			bool SumChanges = false;
			//modify answers
			for(int i=0;i<ExamStructure.Rows.Count;i++)
			{
				TextBox tb = (TextBox)this.Controls.Find("tb"+ExamStructure.Rows[i]["Часть"].ToString()+"_"+ExamStructure.Rows[i]["Номер в части"].ToString(),true)[0];
				if(tb.Modified)
				{
                    // Only boxes with Modified set are sent, each under the answer ID saved in its
                    // tag, with the same character cleanup as on create.
                    funcs.MainSrv.ExecuteNonQueryP("[dbo].[ModifyAnswer]", new object[] {
                        ((AnswerProperties)tb.Tag).AnswerID.Value,
                        tb.Text.Replace(";", ",").Replace("'", "").Replace("\"","").Trim()
                    });
					SumChanges = true;
				}
			}

			//modify mark
			if(IsPrevMarkNeeded)
                funcs.MainSrv.ExecuteNonQueryP("[dbo].[ModifyPrevMark]", new object[] { new Guid(GraduateID), MarkList.SelectedItem });
            if(IsSecondVariantNeeded)
				funcs.MainSrv.ExecuteNonQueryP("[dbo].[ModifySecondVariant]", new object[] { new Guid(GraduateID), SecondVariantList.SelectedItem });

			//modify variant
			if((Guid)VariantsList.SelectedValue != VariantID)
            {
                funcs.MainSrv.ExecuteNonQueryP("[dbo].[ChangeGraduateVariant]", new object[] { new Guid(GraduateID), VariantsList.SelectedValue });
                SumChanges = true;
            }
			//check
			if (Convert.ToBoolean(((DataTable)ExamList.DataSource).Select("ID = '" + ExamList.SelectedValue.ToString() + "'")[0]["SchoolExamResultRight"]) && funcs.AutoRecheckAnswersAfterSchoolModify)
			{
				if (SumChanges)
				{
					//proceed check
					funcs.MainSrv.ExecuteNonQueryP("[dbo].[CheckGraduateAnswers]", new object[] { new Guid(GraduateID) });
				}
			}
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Owns the Hint tooltip, so Dispose releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox ExamList;
		private System.Windows.Forms.Button Cancel_b;
		private System.Windows.Forms.ToolTip Hint;
		public System.Windows.Forms.ComboBox StudentsList;
		public System.Windows.Forms.ComboBox VariantsList;
		private System.Windows.Forms.Button OK_b;
		private System.Windows.Forms.ComboBox MarkList;
		private System.Windows.Forms.Label MarkLabel;
		private System.Windows.Forms.ComboBox SecondVariantList;
		private System.Windows.Forms.Label SecondVariantLabel;
        
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.StudentsList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.VariantsList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ExamList = new System.Windows.Forms.ComboBox();
            this.Cancel_b = new System.Windows.Forms.Button();
            this.OK_b = new System.Windows.Forms.Button();
            this.Hint = new System.Windows.Forms.ToolTip(this.components);
            this.MarkList = new System.Windows.Forms.ComboBox();
            this.MarkLabel = new System.Windows.Forms.Label();
            this.SecondVariantList = new System.Windows.Forms.ComboBox();
            this.SecondVariantLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // StudentsList
            // 
            this.StudentsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.StudentsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StudentsList.FormattingEnabled = true;
            this.StudentsList.Location = new System.Drawing.Point(99, 15);
            this.StudentsList.Name = "StudentsList";
            this.StudentsList.Size = new System.Drawing.Size(395, 21);
            this.StudentsList.TabIndex = 100;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Обучающийся:";
            // 
            // VariantsList
            // 
            this.VariantsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.VariantsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VariantsList.FormattingEnabled = true;
            this.VariantsList.Location = new System.Drawing.Point(99, 69);
            this.VariantsList.Name = "VariantsList";
            this.VariantsList.Size = new System.Drawing.Size(395, 21);
            this.VariantsList.TabIndex = 102;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Вариант:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Экзамен:";
            // 
            // ExamList
            // 
            this.ExamList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.ExamList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExamList.Enabled = false;
            this.ExamList.FormattingEnabled = true;
            this.ExamList.Location = new System.Drawing.Point(99, 42);
            this.ExamList.Name = "ExamList";
            this.ExamList.Size = new System.Drawing.Size(395, 21);
            this.ExamList.TabIndex = 101;
            // 
            // Cancel_b
            // 
            this.Cancel_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_b.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_b.Location = new System.Drawing.Point(419, 190);
            this.Cancel_b.Name = "Cancel_b";
            this.Cancel_b.Size = new System.Drawing.Size(75, 23);
            this.Cancel_b.TabIndex = 4;
            this.Cancel_b.Text = "Отмена";
            this.Cancel_b.UseVisualStyleBackColor = true;
            this.Cancel_b.Click += new System.EventHandler(this.Cancel_b_Click);
            // 
            // OK_b
            // 
            this.OK_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_b.Location = new System.Drawing.Point(338, 190);
            this.OK_b.Name = "OK_b";
            this.OK_b.Size = new System.Drawing.Size(75, 23);
            this.OK_b.TabIndex = 4;
            this.OK_b.Text = "ОК";
            this.OK_b.UseVisualStyleBackColor = true;
            this.OK_b.Click += new System.EventHandler(this.OK_b_Click);
            // 
            // Hint
            // 
            this.Hint.ShowAlways = true;
            // 
            // MarkList
            // 
            this.MarkList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MarkList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MarkList.FormattingEnabled = true;
            this.MarkList.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.MarkList.Location = new System.Drawing.Point(94, 184);
            this.MarkList.Name = "MarkList";
            this.MarkList.Size = new System.Drawing.Size(60, 21);
            this.MarkList.TabIndex = 103;
            this.MarkList.Visible = false;
            // 
            // MarkLabel
            // 
            this.MarkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MarkLabel.AutoSize = true;
            this.MarkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MarkLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MarkLabel.Location = new System.Drawing.Point(7, 180);
            this.MarkLabel.Name = "MarkLabel";
            this.MarkLabel.Size = new System.Drawing.Size(82, 39);
            this.MarkLabel.TabIndex = 104;
            this.MarkLabel.Text = "Отметка за \r\nпредыдущую\r\nчетверть:";
            this.MarkLabel.Visible = false;
            // 
            // SecondVariantList
            // 
            this.SecondVariantList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SecondVariantList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecondVariantList.FormattingEnabled = true;
            this.SecondVariantList.Location = new System.Drawing.Point(253, 184);
            this.SecondVariantList.Name = "SecondVariantList";
            this.SecondVariantList.Size = new System.Drawing.Size(60, 21);
            this.SecondVariantList.TabIndex = 103;
            this.SecondVariantList.Visible = false;
            // 
            // SecondVariantLabel
            // 
            this.SecondVariantLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SecondVariantLabel.AutoSize = true;
            this.SecondVariantLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SecondVariantLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SecondVariantLabel.Location = new System.Drawing.Point(191, 180);
            this.SecondVariantLabel.Name = "SecondVariantLabel";
            this.SecondVariantLabel.Size = new System.Drawing.Size(56, 39);
            this.SecondVariantLabel.TabIndex = 104;
            this.SecondVariantLabel.Text = "Вариант\r\nвторой\r\nчасти:";
            this.SecondVariantLabel.Visible = false;
            // 
            // EditGraduateF
            // 
            this.AcceptButton = this.OK_b;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_b;
            this.ClientSize = new System.Drawing.Size(506, 225);
            this.Controls.Add(this.SecondVariantLabel);
            this.Controls.Add(this.SecondVariantList);
            this.Controls.Add(this.MarkLabel);
            this.Controls.Add(this.MarkList);
            this.Controls.Add(this.OK_b);
            this.Controls.Add(this.Cancel_b);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ExamList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.VariantsList);
            this.Controls.Add(this.StudentsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "EditGraduateF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditGraduate_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
