namespace Client
{
    partial class BreakUpForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _drugLabel;
        private DevExpress.XtraGrid.GridControl _partsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _partsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _seriesColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _expirationDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn _countColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit _expirationDateEdit;
        private System.Windows.Forms.BindingSource _partsBindingSource;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _removeButton;
        private DevExpress.XtraEditors.SimpleButton _okButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;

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
            this._drugLabel = new System.Windows.Forms.Label();
            this._partsGridControl = new DevExpress.XtraGrid.GridControl();
            this._partsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._seriesColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._expirationDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._countColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._expirationDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this._partsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._removeButton = new DevExpress.XtraEditors.SimpleButton();
            this._okButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._partsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._partsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._partsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _drugLabel
            // 
            this._drugLabel.AutoSize = true;
            this._drugLabel.Location = new System.Drawing.Point(12, 9);
            this._drugLabel.Name = "_drugLabel";
            // 
            // _partsBindingSource
            // 
            this._partsBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.InvoiceCWDrugItem);
            // 
            // _partsGridControl
            // 
            this._partsGridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._partsGridControl.DataSource = this._partsBindingSource;
            this._partsGridControl.Location = new System.Drawing.Point(12, 30);
            this._partsGridControl.MainView = this._partsGridView;
            this._partsGridControl.Name = "_partsGridControl";
            this._partsGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this._expirationDateEdit });
            this._partsGridControl.Size = new System.Drawing.Size(420, 180);
            this._partsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this._partsGridView });
            // 
            // _partsGridView
            // 
            this._partsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this._seriesColumn, this._expirationDateColumn, this._countColumn });
            this._partsGridView.GridControl = this._partsGridControl;
            this._partsGridView.Name = "_partsGridView";
            this._partsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // _seriesColumn
            // 
            this._seriesColumn.Caption = "Серия";
            this._seriesColumn.FieldName = "Series";
            this._seriesColumn.Name = "_seriesColumn";
            this._seriesColumn.Visible = true;
            this._seriesColumn.VisibleIndex = 0;
            this._seriesColumn.Width = 140;
            // 
            // _expirationDateColumn
            // 
            this._expirationDateColumn.Caption = "Годен до";
            this._expirationDateColumn.ColumnEdit = this._expirationDateEdit;
            this._expirationDateColumn.FieldName = "ExpirationDate";
            this._expirationDateColumn.Name = "_expirationDateColumn";
            this._expirationDateColumn.Visible = true;
            this._expirationDateColumn.VisibleIndex = 1;
            this._expirationDateColumn.Width = 120;
            // 
            // _countColumn
            // 
            this._countColumn.Caption = "Кол-во";
            this._countColumn.FieldName = "CountForSurplus";
            this._countColumn.Name = "_countColumn";
            this._countColumn.Visible = true;
            this._countColumn.VisibleIndex = 2;
            this._countColumn.Width = 100;
            // 
            // _expirationDateEdit
            // 
            this._expirationDateEdit.Name = "_expirationDateEdit";
            // 
            // _addButton
            // 
            this._addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._addButton.Location = new System.Drawing.Point(12, 218);
            this._addButton.Name = "_addButton";
            this._addButton.Size = new System.Drawing.Size(75, 23);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            // 
            // _removeButton
            // 
            this._removeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._removeButton.Location = new System.Drawing.Point(93, 218);
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(75, 23);
            this._removeButton.Text = "Удалить";
            this._removeButton.Click += new System.EventHandler(this._removeButton_Click);
            // 
            // _okButton
            // 
            this._okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._okButton.Location = new System.Drawing.Point(276, 218);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.Text = "Разбить";
            this._okButton.Click += new System.EventHandler(this._okButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(357, 218);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            this._cancelButton.Text = "Отмена";
            // 
            // BreakUpForm
            // 
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(444, 250);
            this.Controls.Add(this._drugLabel);
            this.Controls.Add(this._partsGridControl);
            this.Controls.Add(this._addButton);
            this.Controls.Add(this._removeButton);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "BreakUpForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Разбиение позиции";
            ((System.ComponentModel.ISupportInitialize)(this._partsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._partsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._partsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
