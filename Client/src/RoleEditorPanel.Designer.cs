namespace Client
{
    partial class RoleEditorPanel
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
            System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
            this._roleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            nameLabel.AutoSize = true;
            nameLabel.Location = new System.Drawing.Point(8, 11);
            nameLabel.Text = "Наименование роли:";
            // 
            // _roleBindingSource
            // 
            this._roleBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Role);
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._roleBindingSource, "Name", true));
            this._nameTextEdit.Location = new System.Drawing.Point(130, 8);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this._nameTextEdit.TabIndex = 0;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(8, 40);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 1;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(305, 40);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 2;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // RoleEditorPanel
            // 
            this.Controls.Add(nameLabel);
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Name = "RoleEditorPanel";
            this.Size = new System.Drawing.Size(390, 72);
            ((System.ComponentModel.ISupportInitialize)(this._roleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _roleBindingSource;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
