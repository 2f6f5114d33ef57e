namespace Client
{
    partial class DirectoryJournalPanel<T>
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
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._colDeleted = new DevExpress.XtraGrid.Columns.GridColumn();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._legendPanel = new System.Windows.Forms.Panel();
            this._legendLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _captionLabel
            // 
            this._captionLabel.AutoSize = true;
            this._captionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this._captionLabel.Location = new System.Drawing.Point(10, 12);
            this._captionLabel.Name = "_captionLabel";
            // 
            // _gridControl
            // 
            this._gridControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gridControl.DataSource = this._bindingSource;
            this._gridControl.Location = new System.Drawing.Point(0, 48);
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.Size = new System.Drawing.Size(640, 455);
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _bindingSource
            // 
            this._bindingSource.DataSource = typeof(T);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._colDeleted});
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this._gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this._gridView_CellValueChanged);
            this._gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this._gridView_CustomDrawCell);
            // 
            // _colDeleted
            // 
            this._colDeleted.Caption = "Удалить";
            this._colDeleted.FieldName = "Deleted";
            this._colDeleted.Name = "_colDeleted";
            this._colDeleted.Visible = true;
            this._colDeleted.VisibleIndex = 0;
            this._colDeleted.Width = 60;
            // 
            // _saveButton
            // 
            this._saveButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._saveButton.Enabled = false;
            this._saveButton.Location = new System.Drawing.Point(4, 512);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._closeButton.Location = new System.Drawing.Point(561, 512);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _legendPanel
            // 
            this._legendPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._legendPanel.BackColor = System.Drawing.Color.Yellow;
            this._legendPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._legendPanel.Location = new System.Drawing.Point(95, 516);
            this._legendPanel.Name = "_legendPanel";
            this._legendPanel.Size = new System.Drawing.Size(26, 15);
            // 
            // _legendLabel
            // 
            this._legendLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._legendLabel.AutoSize = true;
            this._legendLabel.Location = new System.Drawing.Point(125, 516);
            this._legendLabel.Name = "_legendLabel";
            this._legendLabel.Text = "- измененные записи";
            // 
            // DirectoryJournalPanel
            // 
            this.Controls.Add(this._legendLabel);
            this.Controls.Add(this._legendPanel);
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._captionLabel);
            this.Name = "DirectoryJournalPanel";
            this.Size = new System.Drawing.Size(640, 540);
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected System.Windows.Forms.Label _captionLabel;
        protected DevExpress.XtraGrid.GridControl _gridControl;
        protected System.Windows.Forms.BindingSource _bindingSource;
        protected DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        private DevExpress.XtraGrid.Columns.GridColumn _colDeleted;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private System.Windows.Forms.Panel _legendPanel;
        private System.Windows.Forms.Label _legendLabel;
    }
}
