namespace Client
{
    partial class DiseaseDirectoryPanel
    {
        private void InitializeComponent()
        {
            this._codeLabel = new System.Windows.Forms.Label();
            this._codeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._nameLabel = new System.Windows.Forms.Label();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this._captionLabel.Text = "Справочник МКБ";
            AddColumn("Code", "Код", 80);
            AddColumn("Name", "Наименование", 450);
            // 
            // search strip above the grid
            // 
            this._codeLabel.AutoSize = true;
            this._codeLabel.Location = new System.Drawing.Point(10, 53);
            this._codeLabel.Text = "Код";
            this._codeTextEdit.Location = new System.Drawing.Point(40, 50);
            this._codeTextEdit.Size = new System.Drawing.Size(80, 20);
            this._nameLabel.AutoSize = true;
            this._nameLabel.Location = new System.Drawing.Point(130, 53);
            this._nameLabel.Text = "Наименование";
            this._nameTextEdit.Location = new System.Drawing.Point(220, 50);
            this._nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this._searchButton.Location = new System.Drawing.Point(480, 48);
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            this._gridControl.Location = new System.Drawing.Point(0, 78);
            this._gridControl.Height -= 30;
            this.Controls.Add(this._codeLabel);
            this.Controls.Add(this._codeTextEdit);
            this.Controls.Add(this._nameLabel);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "DiseaseDirectoryPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _codeLabel;
        private DevExpress.XtraEditors.TextEdit _codeTextEdit;
        private System.Windows.Forms.Label _nameLabel;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
