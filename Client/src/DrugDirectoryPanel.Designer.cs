namespace Client
{
    partial class DrugDirectoryPanel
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
            this._captionLabel = new System.Windows.Forms.Label();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._drugGlobalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmTerGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colLatinName = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colMnn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._colPharmTerGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this._mnnLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._pharmTerGroupLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._editButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            this._bindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugName);
            this._drugTypeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._drugGlobalBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugName);
            this._pharmTerGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PharmTerGroup);
            // 
            // _captionLabel
            // 
            this._captionLabel.AutoSize = true;
            this._captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this._captionLabel.Location = new System.Drawing.Point(10, 12);
            this._captionLabel.Name = "_captionLabel";
            this._captionLabel.Text = "Справочник торговых наименований ЛС";
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gridControl.DataSource = this._bindingSource;
            this._gridControl.Location = new System.Drawing.Point(0, 78);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._mnnLookUp,
            this._pharmTerGroupLookUp});
            this._gridControl.Size = new System.Drawing.Size(640, 425);
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colName,
            this._colLatinName,
            this._colMnn,
            this._colPharmTerGroup});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.DoubleClick += new System.EventHandler(this._editButton_Click);
            this._colName.Caption = "Наименование";
            this._colName.FieldName = "Name";
            this._colName.Visible = true;
            this._colName.VisibleIndex = 0;
            this._colName.Width = 200;
            this._colLatinName.Caption = "Латинское наименование";
            this._colLatinName.FieldName = "LatinName";
            this._colLatinName.Visible = true;
            this._colLatinName.VisibleIndex = 1;
            this._colLatinName.Width = 150;
            this._colMnn.Caption = "МНН";
            this._colMnn.ColumnEdit = this._mnnLookUp;
            this._colMnn.FieldName = "MnnId";
            this._colMnn.Visible = true;
            this._colMnn.VisibleIndex = 2;
            this._colMnn.Width = 150;
            this._colPharmTerGroup.Caption = "Фармакотерапевтическая группа";
            this._colPharmTerGroup.ColumnEdit = this._pharmTerGroupLookUp;
            this._colPharmTerGroup.FieldName = "PharmTerGroupId";
            this._colPharmTerGroup.Visible = true;
            this._colPharmTerGroup.VisibleIndex = 3;
            this._colPharmTerGroup.Width = 150;
            this._mnnLookUp.DataSource = this._drugGlobalBindingSource;
            this._mnnLookUp.DisplayMember = "Name";
            this._mnnLookUp.ValueMember = "Id";
            this._mnnLookUp.NullText = "";
            this._pharmTerGroupLookUp.DataSource = this._pharmTerGroupBindingSource;
            this._pharmTerGroupLookUp.DisplayMember = "Name";
            this._pharmTerGroupLookUp.ValueMember = "Id";
            this._pharmTerGroupLookUp.NullText = "";
            // 
            // buttons
            // 
            this._addButton.Location = new System.Drawing.Point(10, 48);
            this._addButton.Size = new System.Drawing.Size(85, 23);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            this._editButton.Location = new System.Drawing.Point(100, 48);
            this._editButton.Size = new System.Drawing.Size(85, 23);
            this._editButton.Text = "Изменить";
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            this._deleteButton.Location = new System.Drawing.Point(190, 48);
            this._deleteButton.Size = new System.Drawing.Size(85, 23);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this._deleteButton_Click);
            this._closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._closeButton.Location = new System.Drawing.Point(561, 512);
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // DrugDirectoryPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._addButton);
            this.Controls.Add(this._editButton);
            this.Controls.Add(this._deleteButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._captionLabel);
            this.Name = "DrugDirectoryPanel";
            this.Size = new System.Drawing.Size(640, 540);
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _captionLabel;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingSource _drugTypeBindingSource;
        private System.Windows.Forms.BindingSource _drugGlobalBindingSource;
        private System.Windows.Forms.BindingSource _pharmTerGroupBindingSource;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colName;
        private DevExpress.XtraGrid.Columns.GridColumn _colLatinName;
        private DevExpress.XtraGrid.Columns.GridColumn _colMnn;
        private DevExpress.XtraGrid.Columns.GridColumn _colPharmTerGroup;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _mnnLookUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit _pharmTerGroupLookUp;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _editButton;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
