namespace Client
{
    partial class DeductionActParams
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
            this._headerComLabel = new System.Windows.Forms.Label();
            this._headerComTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._publicManLabel = new System.Windows.Forms.Label();
            this._publicManTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._commisionLabel = new System.Windows.Forms.Label();
            this._commisionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // _headerComLabel
            // 
            this._headerComLabel.Name = "_headerComLabel";
            this._headerComLabel.Location = new System.Drawing.Point(6, 9);
            this._headerComLabel.Size = new System.Drawing.Size(170, 16);
            this._headerComLabel.Text = "Председатель комиссии";
            // 
            // _headerComTextEdit
            // 
            this._headerComTextEdit.Name = "_headerComTextEdit";
            this._headerComTextEdit.Location = new System.Drawing.Point(180, 6);
            this._headerComTextEdit.Size = new System.Drawing.Size(300, 20);
            // 
            // _publicManLabel
            // 
            this._publicManLabel.Name = "_publicManLabel";
            this._publicManLabel.Location = new System.Drawing.Point(6, 35);
            this._publicManLabel.Size = new System.Drawing.Size(170, 16);
            this._publicManLabel.Text = "Материально ответственное лицо";
            // 
            // _publicManTextEdit
            // 
            this._publicManTextEdit.Name = "_publicManTextEdit";
            this._publicManTextEdit.Location = new System.Drawing.Point(180, 32);
            this._publicManTextEdit.Size = new System.Drawing.Size(300, 20);
            // 
            // _commisionLabel
            // 
            this._commisionLabel.Name = "_commisionLabel";
            this._commisionLabel.Location = new System.Drawing.Point(6, 61);
            this._commisionLabel.Size = new System.Drawing.Size(170, 16);
            this._commisionLabel.Text = "Члены комиссии";
            // 
            // _commisionMemoEdit
            // 
            this._commisionMemoEdit.Name = "_commisionMemoEdit";
            this._commisionMemoEdit.Location = new System.Drawing.Point(180, 58);
            this._commisionMemoEdit.Size = new System.Drawing.Size(300, 60);
            // 
            // _searchButton
            // 
            this._searchButton.Name = "_searchButton";
            this._searchButton.Location = new System.Drawing.Point(490, 95);
            this._searchButton.Size = new System.Drawing.Size(110, 23);
            this._searchButton.Text = "Сформировать";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // DeductionActParams
            // 
            this.Controls.Add(this._headerComLabel);
            this.Controls.Add(this._headerComTextEdit);
            this.Controls.Add(this._publicManLabel);
            this.Controls.Add(this._publicManTextEdit);
            this.Controls.Add(this._commisionLabel);
            this.Controls.Add(this._commisionMemoEdit);
            this.Controls.Add(this._searchButton);
            this.Name = "DeductionActParams";
            this.Size = new System.Drawing.Size(610, 124);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _headerComLabel;
        private DevExpress.XtraEditors.TextEdit _headerComTextEdit;
        private System.Windows.Forms.Label _publicManLabel;
        private DevExpress.XtraEditors.TextEdit _publicManTextEdit;
        private System.Windows.Forms.Label _commisionLabel;
        private DevExpress.XtraEditors.MemoEdit _commisionMemoEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
    }
}
