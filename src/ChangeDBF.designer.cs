namespace SchoolClient2
{
    partial class ChangeDBF
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        System.ComponentModel.IContainer components = null;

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
            this.DBList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Cancel_b = new System.Windows.Forms.Button();
            this.OK_b = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.DBList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DBList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DBList.FormattingEnabled = true;
            this.DBList.Location = new System.Drawing.Point(12, 25);
            this.DBList.Name = "DBList";
            this.DBList.Size = new System.Drawing.Size(268, 21);
            this.DBList.TabIndex = 0;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Выберите мониторинг:";

            this.Cancel_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_b.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_b.Location = new System.Drawing.Point(205, 52);
            this.Cancel_b.Name = "Cancel_b";
            this.Cancel_b.Size = new System.Drawing.Size(75, 23);
            this.Cancel_b.TabIndex = 2;
            this.Cancel_b.Text = "Отмена";
            this.Cancel_b.UseVisualStyleBackColor = true;
            this.Cancel_b.Click += new System.EventHandler(this.Cancel_b_Click);

            this.OK_b.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_b.Location = new System.Drawing.Point(124, 52);
            this.OK_b.Name = "OK_b";
            this.OK_b.Size = new System.Drawing.Size(75, 23);
            this.OK_b.TabIndex = 2;
            this.OK_b.Text = "OK";
            this.OK_b.UseVisualStyleBackColor = true;
            this.OK_b.Click += new System.EventHandler(this.OK_b_Click);

            this.AcceptButton = this.OK_b;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_b;
            this.ClientSize = new System.Drawing.Size(292, 87);
            this.Controls.Add(this.OK_b);
            this.Controls.Add(this.Cancel_b);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DBList);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 114);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 114);
            this.Name = "ChangeDBF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Смена мониторинга";
            this.Load += new System.EventHandler(this.ChangeDBF_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox DBList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Cancel_b;
        private System.Windows.Forms.Button OK_b;

        #endregion
    }
}
