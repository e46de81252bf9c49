namespace trmanage
{
    partial class FormChangePasswords
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textPassword1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textConfirm1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textPassword2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textConfirm2 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Пароль ограниченного доступа:";
            // 
            // textPassword1
            // 
            this.textPassword1.Location = new System.Drawing.Point(190, 12);
            this.textPassword1.MaxLength = 31;
            this.textPassword1.Name = "textPassword1";
            this.textPassword1.Size = new System.Drawing.Size(150, 20);
            this.textPassword1.TabIndex = 1;
            this.textPassword1.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Подтверждение:";
            // 
            // textConfirm1
            // 
            this.textConfirm1.Location = new System.Drawing.Point(190, 42);
            this.textConfirm1.MaxLength = 31;
            this.textConfirm1.Name = "textConfirm1";
            this.textConfirm1.Size = new System.Drawing.Size(150, 20);
            this.textConfirm1.TabIndex = 3;
            this.textConfirm1.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Пароль полного доступа:";
            // 
            // textPassword2
            // 
            this.textPassword2.Location = new System.Drawing.Point(190, 72);
            this.textPassword2.MaxLength = 31;
            this.textPassword2.Name = "textPassword2";
            this.textPassword2.Size = new System.Drawing.Size(150, 20);
            this.textPassword2.TabIndex = 5;
            this.textPassword2.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Подтверждение:";
            // 
            // textConfirm2
            // 
            this.textConfirm2.Location = new System.Drawing.Point(190, 102);
            this.textConfirm2.MaxLength = 31;
            this.textConfirm2.Name = "textConfirm2";
            this.textConfirm2.Size = new System.Drawing.Size(150, 20);
            this.textConfirm2.TabIndex = 7;
            this.textConfirm2.UseSystemPasswordChar = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(184, 135);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 135);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormChangePasswords
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textPassword1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textConfirm1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textPassword2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textConfirm2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePasswords";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Смена паролей";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChangePasswords_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textPassword1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textConfirm1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox textPassword2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox textConfirm2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
