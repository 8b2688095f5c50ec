namespace SchoolClient2
{
    partial class CreateGraduatesF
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
            this.StudentsList = new System.Windows.Forms.DataGridView();
            this.Cancel_b = new System.Windows.Forms.Button();
            this.OK_b = new System.Windows.Forms.Button();
            this.SelectAll = new System.Windows.Forms.LinkLabel();
            this.DeSelectAll = new System.Windows.Forms.LinkLabel();
            this.StudentID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StudentSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.StudentInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.StudentsList)).BeginInit();
            this.SuspendLayout();

            this.StudentsList.AllowUserToAddRows = false;
            this.StudentsList.AllowUserToDeleteRows = false;
            this.StudentsList.AllowUserToResizeColumns = false;
            this.StudentsList.AllowUserToResizeRows = false;
            this.StudentsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StudentsList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.StudentsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.StudentsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StudentID,
            this.StudentSelected,
            this.StudentInfo});
            this.StudentsList.Location = new System.Drawing.Point(12, 12);
            this.StudentsList.MultiSelect = false;
            this.StudentsList.Name = "StudentsList";
            this.StudentsList.RowHeadersVisible = false;
            this.StudentsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StudentsList.Size = new System.Drawing.Size(368, 418);
            this.StudentsList.TabIndex = 2;

            this.Cancel_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_b.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_b.Location = new System.Drawing.Point(305, 436);
            this.Cancel_b.Name = "Cancel_b";
            this.Cancel_b.Size = new System.Drawing.Size(75, 23);
            this.Cancel_b.TabIndex = 3;
            this.Cancel_b.Text = "Отмена";
            this.Cancel_b.UseVisualStyleBackColor = true;
            this.Cancel_b.Click += new System.EventHandler(this.Cancel_b_Click);

            this.OK_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_b.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_b.Location = new System.Drawing.Point(224, 436);
            this.OK_b.Name = "OK_b";
            this.OK_b.Size = new System.Drawing.Size(75, 23);
            this.OK_b.TabIndex = 3;
            this.OK_b.Text = "ОК";
            this.OK_b.UseVisualStyleBackColor = true;
            this.OK_b.Click += new System.EventHandler(this.OK_b_Click);

            this.SelectAll.AutoSize = true;
            this.SelectAll.Location = new System.Drawing.Point(12, 433);
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Size = new System.Drawing.Size(82, 13);
            this.SelectAll.TabIndex = 4;
            this.SelectAll.TabStop = true;
            this.SelectAll.Text = "Отметить всех";
            this.SelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAll_LinkClicked);

            this.DeSelectAll.AutoSize = true;
            this.DeSelectAll.Location = new System.Drawing.Point(12, 449);
            this.DeSelectAll.Name = "DeSelectAll";
            this.DeSelectAll.Size = new System.Drawing.Size(112, 13);
            this.DeSelectAll.TabIndex = 4;
            this.DeSelectAll.TabStop = true;
            this.DeSelectAll.Text = "Снять метки со всех";
            this.DeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DeSelectAll_LinkClicked);

            this.StudentID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.StudentID.DataPropertyName = "StudentID";
            this.StudentID.HeaderText = "StudentID";
            this.StudentID.Name = "StudentID";
            this.StudentID.ReadOnly = true;
            this.StudentID.Visible = false;
            this.StudentID.Width = 61;

            this.StudentSelected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.StudentSelected.DataPropertyName = "StudentSelected";
            this.StudentSelected.HeaderText = "";
            this.StudentSelected.Name = "StudentSelected";
            this.StudentSelected.Width = 5;

            this.StudentInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StudentInfo.DataPropertyName = "StudentInfo";
            this.StudentInfo.HeaderText = "ФИО обучающегося";
            this.StudentInfo.Name = "StudentInfo";
            this.StudentInfo.ReadOnly = true;
            this.StudentInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            this.AcceptButton = this.OK_b;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_b;
            this.ClientSize = new System.Drawing.Size(392, 471);
            this.Controls.Add(this.DeSelectAll);
            this.Controls.Add(this.SelectAll);
            this.Controls.Add(this.OK_b);
            this.Controls.Add(this.Cancel_b);
            this.Controls.Add(this.StudentsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateGraduatesF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Назначить группу обучающихся";
            this.Load += new System.EventHandler(this.CreateGraduatesF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.StudentsList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView StudentsList;
        private System.Windows.Forms.Button Cancel_b;
        private System.Windows.Forms.Button OK_b;
        private System.Windows.Forms.LinkLabel SelectAll;
        private System.Windows.Forms.LinkLabel DeSelectAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudentID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn StudentSelected;
        private System.Windows.Forms.DataGridViewTextBoxColumn StudentInfo;

        #endregion
    }
}
