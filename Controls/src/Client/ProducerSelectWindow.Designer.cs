namespace Client
{
    partial class ProducerSelectWindow
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn _nameColumn;
        private DevExpress.XtraGrid.GridControl _findProducerGrid;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearSelection;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this._findProducerGrid = new DevExpress.XtraGrid.GridControl();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClearSelection = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._findProducerGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._nameColumn});
            this.gridView1.GridControl = this._findProducerGrid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._nameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "Производитель";
            this._nameColumn.FieldName = "FullName";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.OptionsColumn.AllowEdit = false;
            this._nameColumn.OptionsColumn.ReadOnly = true;
            this._nameColumn.Visible = true;
            this._nameColumn.VisibleIndex = 0;
            this._nameColumn.Width = 500;
            // 
            // _findProducerGrid
            // 
            this._findProducerGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._findProducerGrid.Location = new System.Drawing.Point(0, 0);
            this._findProducerGrid.MainView = this.gridView1;
            this._findProducerGrid.Name = "_findProducerGrid";
            this._findProducerGrid.Size = new System.Drawing.Size(636, 332);
            this._findProducerGrid.TabIndex = 1;
            this._findProducerGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this._findProducerGrid.DoubleClick += new System.EventHandler(this._findProducerGrid_DoubleClick);
            // 
            // simpleButtonSelectAll
            // 
            this.simpleButtonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(3, 336);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonSelectAll.TabIndex = 2;
            this.simpleButtonSelectAll.Text = "Выделить все";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonApply.Location = new System.Drawing.Point(542, 336);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonApply.TabIndex = 2;
            this.simpleButtonApply.Text = "Выбрать";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // simpleButtonClearSelection
            // 
            this.simpleButtonClearSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButtonClearSelection.Location = new System.Drawing.Point(98, 336);
            this.simpleButtonClearSelection.Name = "simpleButtonClearSelection";
            this.simpleButtonClearSelection.Size = new System.Drawing.Size(110, 23);
            this.simpleButtonClearSelection.TabIndex = 2;
            this.simpleButtonClearSelection.Text = "Снять выделение";
            this.simpleButtonClearSelection.Click += new System.EventHandler(this.simpleButtonClearSelection_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.Location = new System.Drawing.Point(450, 336);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(89, 23);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Закрыть";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // ProducerSelectWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 363);
            this.Controls.Add(this.simpleButtonClearSelection);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonApply);
            this.Controls.Add(this.simpleButtonSelectAll);
            this.Controls.Add(this._findProducerGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ProducerSelectWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Производители";
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._findProducerGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
