namespace SchoolClient2
{
    partial class MainF
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Сгенерированный код Windows Form Designer

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ExamList = new System.Windows.Forms.ComboBox();
            this.GraduatesList = new System.Windows.Forms.DataGridView();
            this.StudentInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreateGraduate_b = new System.Windows.Forms.Button();
            this.EditGraduate_b = new System.Windows.Forms.Button();
            this.CreateGraduates_b = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GraduatesList)).BeginInit();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Экзамен:";

            this.ExamList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ExamList.DisplayMember = "ExamName";
            this.ExamList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExamList.FormattingEnabled = true;
            this.ExamList.Location = new System.Drawing.Point(73, 12);
            this.ExamList.Name = "ExamList";
            this.ExamList.Size = new System.Drawing.Size(499, 21);
            this.ExamList.TabIndex = 1;
            this.ExamList.ValueMember = "ID";
            this.ExamList.SelectedIndexChanged += new System.EventHandler(this.ExamList_SelectedIndexChanged);

            this.GraduatesList.AllowUserToAddRows = false;
            this.GraduatesList.AllowUserToDeleteRows = false;
            this.GraduatesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GraduatesList.AutoGenerateColumns = false;
            this.GraduatesList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GraduatesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StudentInfo});
            this.GraduatesList.Location = new System.Drawing.Point(12, 39);
            this.GraduatesList.MultiSelect = false;
            this.GraduatesList.Name = "GraduatesList";
            this.GraduatesList.ReadOnly = true;
            this.GraduatesList.RowHeadersVisible = false;
            this.GraduatesList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GraduatesList.Size = new System.Drawing.Size(560, 381);
            this.GraduatesList.TabIndex = 2;

            this.StudentInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StudentInfo.DataPropertyName = "StudentInfo";
            this.StudentInfo.HeaderText = "ФИО обучающегося";
            this.StudentInfo.Name = "StudentInfo";
            this.StudentInfo.ReadOnly = true;

            this.CreateGraduate_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CreateGraduate_b.Location = new System.Drawing.Point(12, 426);
            this.CreateGraduate_b.Name = "CreateGraduate_b";
            this.CreateGraduate_b.Size = new System.Drawing.Size(120, 23);
            this.CreateGraduate_b.TabIndex = 3;
            this.CreateGraduate_b.Text = "Добавить";
            this.CreateGraduate_b.UseVisualStyleBackColor = true;
            this.CreateGraduate_b.Click += new System.EventHandler(this.CreateGraduate_b_Click);

            this.EditGraduate_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EditGraduate_b.Location = new System.Drawing.Point(138, 426);
            this.EditGraduate_b.Name = "EditGraduate_b";
            this.EditGraduate_b.Size = new System.Drawing.Size(120, 23);
            this.EditGraduate_b.TabIndex = 4;
            this.EditGraduate_b.Text = "Изменить";
            this.EditGraduate_b.UseVisualStyleBackColor = true;
            this.EditGraduate_b.Click += new System.EventHandler(this.EditGraduate_b_Click);

            this.CreateGraduates_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CreateGraduates_b.Location = new System.Drawing.Point(264, 426);
            this.CreateGraduates_b.Name = "CreateGraduates_b";
            this.CreateGraduates_b.Size = new System.Drawing.Size(150, 23);
            this.CreateGraduates_b.TabIndex = 5;
            this.CreateGraduates_b.Text = "Назначить группу";
            this.CreateGraduates_b.UseVisualStyleBackColor = true;
            this.CreateGraduates_b.Click += new System.EventHandler(this.CreateGraduates_b_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.CreateGraduates_b);
            this.Controls.Add(this.EditGraduate_b);
            this.Controls.Add(this.CreateGraduate_b);
            this.Controls.Add(this.GraduatesList);
            this.Controls.Add(this.ExamList);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(450, 300);
            this.Name = "MainF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ввод результатов";
            ((System.ComponentModel.ISupportInitialize)(this.GraduatesList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ExamList;
        private System.Windows.Forms.DataGridView GraduatesList;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudentInfo;
        private System.Windows.Forms.Button CreateGraduate_b;
        private System.Windows.Forms.Button EditGraduate_b;
        private System.Windows.Forms.Button CreateGraduates_b;

        #endregion
    }
}
