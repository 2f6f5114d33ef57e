namespace Client
{
    partial class AuthenticationForm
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
            this.label2 = new System.Windows.Forms.Label();
            this._loginEdit = new DevExpress.XtraEditors.TextEdit();
            this._passwordEdit = new DevExpress.XtraEditors.TextEdit();
            this._addressButton = new DevExpress.XtraEditors.SimpleButton();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._loginEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Пользователь:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Пароль:";
            // 
            // _loginEdit
            // 
            this._loginEdit.Location = new System.Drawing.Point(104, 12);
            this._loginEdit.Name = "_loginEdit";
            this._loginEdit.Size = new System.Drawing.Size(200, 20);
            this._loginEdit.TabIndex = 0;
            // 
            // _passwordEdit
            // 
            this._passwordEdit.Location = new System.Drawing.Point(104, 40);
            this._passwordEdit.Name = "_passwordEdit";
            this._passwordEdit.Properties.PasswordChar = '*';
            this._passwordEdit.Size = new System.Drawing.Size(200, 20);
            this._passwordEdit.TabIndex = 1;
            // 
            // _addressButton
            // 
            this._addressButton.Location = new System.Drawing.Point(12, 72);
            this._addressButton.LookAndFeel.SkinName = "Blue";
            this._addressButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._addressButton.Name = "_addressButton";
            this._addressButton.Size = new System.Drawing.Size(75, 23);
            this._addressButton.TabIndex = 4;
            this._addressButton.Text = "Адрес...";
            this._addressButton.Click += new System.EventHandler(this._addressButton_Click);
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(148, 72);
            this._okButton.LookAndFeel.SkinName = "Blue";
            this._okButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 2;
            this._okButton.Text = "Войти";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(229, 72);
            this._cancelButton.LookAndFeel.SkinName = "Blue";
            this._cancelButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 3;
            this._cancelButton.Text = "Отмена";
            // 
            // AuthenticationForm
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 107);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._addressButton);
            this.Controls.Add(this._passwordEdit);
            this.Controls.Add(this._loginEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuthenticationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Льгота: вход в программу";
            ((System.ComponentModel.ISupportInitialize)(this._loginEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit _loginEdit;
        private DevExpress.XtraEditors.TextEdit _passwordEdit;
        private DevExpress.XtraEditors.SimpleButton _addressButton;
        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
    }
}
