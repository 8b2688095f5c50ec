namespace SchoolClient2
{
    partial class AuthorisationF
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
            this.label1 = new System.Windows.Forms.Label();
            this.Code = new System.Windows.Forms.TextBox();
            this.Pwd = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Cancel_b = new System.Windows.Forms.Button();
            this.OK_b = new System.Windows.Forms.Button();
            this.ChangeMonitoring = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.MonitoringInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Код АТЕ/ОО:";

            this.Code.Location = new System.Drawing.Point(92, 52);
            this.Code.MaxLength = 10;
            this.Code.Name = "Code";
            this.Code.Size = new System.Drawing.Size(141, 20);
            this.Code.TabIndex = 1;

            this.Pwd.Location = new System.Drawing.Point(92, 78);
            this.Pwd.MaxLength = 50;
            this.Pwd.Name = "Pwd";
            this.Pwd.PasswordChar = '*';
            this.Pwd.Size = new System.Drawing.Size(141, 20);
            this.Pwd.TabIndex = 3;

            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Пароль:";

            this.Cancel_b.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_b.Location = new System.Drawing.Point(158, 104);
            this.Cancel_b.Name = "Cancel_b";
            this.Cancel_b.Size = new System.Drawing.Size(75, 23);
            this.Cancel_b.TabIndex = 5;
            this.Cancel_b.Text = "Отмена";
            this.Cancel_b.UseVisualStyleBackColor = true;
            this.Cancel_b.Click += new System.EventHandler(this.Cancel_b_Click);

            this.OK_b.Location = new System.Drawing.Point(77, 103);
            this.OK_b.Name = "OK_b";
            this.OK_b.Size = new System.Drawing.Size(75, 23);
            this.OK_b.TabIndex = 4;
            this.OK_b.Text = "ОК";
            this.OK_b.UseVisualStyleBackColor = true;
            this.OK_b.Click += new System.EventHandler(this.OK_b_Click);

            this.ChangeMonitoring.AutoSize = true;
            this.ChangeMonitoring.Location = new System.Drawing.Point(89, 9);
            this.ChangeMonitoring.Name = "ChangeMonitoring";
            this.ChangeMonitoring.Size = new System.Drawing.Size(62, 13);
            this.ChangeMonitoring.TabIndex = 9;
            this.ChangeMonitoring.TabStop = true;
            this.ChangeMonitoring.Text = "(сменить?)";
            this.ChangeMonitoring.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ChangeMonitoring_LinkClicked);

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Мониторинг:";

            this.MonitoringInfo.AutoSize = true;
            this.MonitoringInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MonitoringInfo.Location = new System.Drawing.Point(12, 22);
            this.MonitoringInfo.Name = "MonitoringInfo";
            this.MonitoringInfo.Size = new System.Drawing.Size(176, 13);
            this.MonitoringInfo.TabIndex = 8;
            this.MonitoringInfo.Text = "Наименование мониторинга";

            this.AcceptButton = this.OK_b;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_b;
            this.ClientSize = new System.Drawing.Size(245, 140);
            this.Controls.Add(this.ChangeMonitoring);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MonitoringInfo);
            this.Controls.Add(this.OK_b);
            this.Controls.Add(this.Cancel_b);
            this.Controls.Add(this.Pwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Code);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthorisationF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Авторизация";
            this.Load += new System.EventHandler(this.AuthorisationF_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AuthorisationF_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Code;
        private System.Windows.Forms.TextBox Pwd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button Cancel_b;
        private System.Windows.Forms.Button OK_b;
        private System.Windows.Forms.LinkLabel ChangeMonitoring;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label MonitoringInfo;

        #endregion
    }
}
