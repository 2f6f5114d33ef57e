namespace Client
{
    partial class SummaryOrderSelector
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label halfYearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            this._halfYearComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            halfYearLabel.AutoSize = true;
            halfYearLabel.Location = new System.Drawing.Point(12, 15);
            halfYearLabel.Text = "Полугодие:";
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(12, 41);
            yearLabel.Text = "Год:";
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(12, 67);
            budgetLabel.Text = "Бюджет:";
            // 
            // _halfYearComboBoxEdit
            // 
            this._halfYearComboBoxEdit.Location = new System.Drawing.Point(90, 12);
            this._halfYearComboBoxEdit.Name = "_halfYearComboBoxEdit";
            this._halfYearComboBoxEdit.Properties.Items.AddRange(new object[] { "1", "2" });
            this._halfYearComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this._halfYearComboBoxEdit.Size = new System.Drawing.Size(60, 20);
            this._halfYearComboBoxEdit.TabIndex = 0;
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(90, 38);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._yearTextEdit.Size = new System.Drawing.Size(60, 20);
            this._yearTextEdit.TabIndex = 1;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(90, 64);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(180, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(114, 100);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 3;
            this._okButton.Text = "ОК";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(195, 100);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.TabIndex = 4;
            this._cancelButton.Text = "Отмена";
            // 
            // SummaryOrderSelector
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 135);
            this.Controls.Add(halfYearLabel);
            this.Controls.Add(yearLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(this._halfYearComboBoxEdit);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SummaryOrderSelector";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Период и бюджет";
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ComboBoxEdit _halfYearComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
    }
}
