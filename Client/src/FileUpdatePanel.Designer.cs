namespace Client
{
    partial class FileUpdatePanel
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
            System.Windows.Forms.Label folderLabel = new System.Windows.Forms.Label();
            this._folderButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._uploadButton = new DevExpress.XtraEditors.SimpleButton();
            this._serverFilesJournal = new Controls.Journal();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._folderButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // folderLabel
            // 
            folderLabel.AutoSize = true;
            folderLabel.Location = new System.Drawing.Point(4, 11);
            folderLabel.Text = "Каталог:";
            // 
            // _folderButtonEdit
            // 
            this._folderButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._folderButtonEdit.Location = new System.Drawing.Point(62, 8);
            this._folderButtonEdit.Name = "_folderButtonEdit";
            this._folderButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._folderButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._folderButtonEdit_ButtonClick);
            this._folderButtonEdit.Size = new System.Drawing.Size(590, 20);
            this._folderButtonEdit.TabIndex = 0;
            // 
            // _uploadButton
            // 
            this._uploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._uploadButton.Location = new System.Drawing.Point(658, 6);
            this._uploadButton.Name = "_uploadButton";
            this._uploadButton.Size = new System.Drawing.Size(106, 23);
            this._uploadButton.TabIndex = 1;
            this._uploadButton.Text = "Загрузить";
            this._uploadButton.Click += new System.EventHandler(this._uploadButton_Click);
            // 
            // _serverFilesJournal
            // 
            this._serverFilesJournal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._serverFilesJournal.CanAddJournalElement = false;
            this._serverFilesJournal.DeleteVisible = false;
            this._serverFilesJournal.Location = new System.Drawing.Point(4, 36);
            this._serverFilesJournal.Name = "_serverFilesJournal";
            this._serverFilesJournal.Size = new System.Drawing.Size(760, 524);
            this._serverFilesJournal.TabIndex = 2;
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(689, 566);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 3;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // FileUpdatePanel
            // 
            this.Controls.Add(folderLabel);
            this.Controls.Add(this._folderButtonEdit);
            this.Controls.Add(this._uploadButton);
            this.Controls.Add(this._serverFilesJournal);
            this.Controls.Add(this._closeButton);
            this.Name = "FileUpdatePanel";
            this.Size = new System.Drawing.Size(770, 594);
            ((System.ComponentModel.ISupportInitialize)(this._folderButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.ButtonEdit _folderButtonEdit;
        private DevExpress.XtraEditors.SimpleButton _uploadButton;
        private Controls.Journal _serverFilesJournal;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
