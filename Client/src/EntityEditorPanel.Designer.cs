namespace Client
{
    partial class EntityEditorPanel
    {
        protected System.ComponentModel.IContainer components = null;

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
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._saveButton.Location = new System.Drawing.Point(10, 72);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._closeButton.Location = new System.Drawing.Point(415, 72);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // EntityEditorPanel
            // 
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Name = "EntityEditorPanel";
            this.Size = new System.Drawing.Size(500, 100);
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.BindingSource _bindingSource;
        protected DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
