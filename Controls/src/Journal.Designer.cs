namespace Controls
{
    partial class Journal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Journal));
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._journalDataNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this._journalBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this._deleteButton = new System.Windows.Forms.ToolStripButton();
            this._journalPrintToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._memoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this._journalPrintingSystem = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this._tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._journalDataNavigator)).BeginInit();
            this._journalDataNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._journalBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._journalPrintingSystem)).BeginInit();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._journalDataNavigator, 0, 1);
            this._tableLayoutPanel.Controls.Add(this.panel1, 0, 2);
            this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 3;
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(716, 324);
            this._tableLayoutPanel.TabIndex = 0;
            // 
            // _journalDataNavigator
            // 
            this._journalDataNavigator.AddNewItem = null;
            this._journalDataNavigator.AutoSize = false;
            this._journalDataNavigator.BindingSource = this._journalBindingSource;
            this._journalDataNavigator.CountItem = this.bindingNavigatorCountItem;
            this._journalDataNavigator.CountItemFormat = "Всего записей {0}";
            this._journalDataNavigator.DeleteItem = null;
            this._journalDataNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this._journalDataNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator2,
            this._addToolStripButton,
            this._deleteButton,
            this._journalPrintToolStripButton});
            this._journalDataNavigator.Location = new System.Drawing.Point(0, 0);
            this._journalDataNavigator.MoveFirstItem = null;
            this._journalDataNavigator.MoveLastItem = null;
            this._journalDataNavigator.MoveNextItem = null;
            this._journalDataNavigator.MovePreviousItem = null;
            this._journalDataNavigator.Name = "_journalDataNavigator";
            this._journalDataNavigator.PositionItem = null;
            this._journalDataNavigator.Size = new System.Drawing.Size(716, 25);
            this._journalDataNavigator.TabIndex = 1;
            this._journalDataNavigator.Text = "bindingNavigator1";
            // 
            // _journalBindingSource
            // 
            this._journalBindingSource.PositionChanged += new System.EventHandler(this._journalBindingSource_PositionChanged);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size(97, 22);
            this.bindingNavigatorCountItem.Text = "Всего записей {0}";
            this.bindingNavigatorCountItem.ToolTipText = "Общее количество";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // _addToolStripButton
            // 
            this._addToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._addToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("_addToolStripButton.Image")));
            this._addToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._addToolStripButton.Name = "_addToolStripButton";
            this._addToolStripButton.Size = new System.Drawing.Size(23, 22);
            this._addToolStripButton.ToolTipText = "Добавить";
            this._addToolStripButton.Click += new System.EventHandler(this._addToolStripButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("_deleteButton.Image")));
            this._deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(23, 22);
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Visible = false;
            this._deleteButton.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // _journalPrintToolStripButton
            // 
            this._journalPrintToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._journalPrintToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("_journalPrintToolStripButton.Image")));
            this._journalPrintToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._journalPrintToolStripButton.Name = "_journalPrintToolStripButton";
            this._journalPrintToolStripButton.Size = new System.Drawing.Size(23, 22);
            this._journalPrintToolStripButton.Text = "Печать";
            this._journalPrintToolStripButton.Click += new System.EventHandler(this._journalPrintToolStripButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._gridControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(710, 293);
            this.panel1.TabIndex = 2;
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._journalBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.EmbeddedNavigator.Name = "";
            this._gridControl.Location = new System.Drawing.Point(0, 0);
            this._gridControl.MainView = this.gridView1;
            this._gridControl.Margin = new System.Windows.Forms.Padding(0);
            this._gridControl.Name = "_gridControl";
            this._gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._memoEdit});
            this._gridControl.ShowOnlyPredefinedDetails = true;
            this._gridControl.Size = new System.Drawing.Size(710, 293);
            this._gridControl.TabIndex = 2;
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this._gridControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this._gridControl_MouseClick);
            this._gridControl.DoubleClick += new System.EventHandler(this._gridControl_DoubleClick);
            this._gridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this._gridControl_KeyDown);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.Appearance.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AppearancePrint.FilterPanel.BackColor = System.Drawing.Color.White;
            this.gridView1.AppearancePrint.FilterPanel.ForeColor = System.Drawing.Color.Black;
            this.gridView1.AppearancePrint.FilterPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.FilterPanel.Options.UseForeColor = true;
            this.gridView1.AppearancePrint.FooterPanel.BackColor = System.Drawing.Color.White;
            this.gridView1.AppearancePrint.FooterPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.GroupFooter.BackColor = System.Drawing.Color.White;
            this.gridView1.AppearancePrint.GroupFooter.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.GroupRow.BackColor = System.Drawing.Color.White;
            this.gridView1.AppearancePrint.GroupRow.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.AppearancePrint.HeaderPanel.Options.UseTextOptions = true;
            this.gridView1.AppearancePrint.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.AppearancePrint.HeaderPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.gridView1.AppearancePrint.Lines.BackColor = System.Drawing.Color.Black;
            this.gridView1.AppearancePrint.Lines.Options.UseBackColor = true;
            this.gridView1.ColumnPanelRowHeight = 40;
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this._gridControl;
            this.gridView1.GroupFormat = "  {0}:{1} {2}";
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsPrint.ExpandAllGroups = false;
            this.gridView1.OptionsPrint.UsePrintStyles = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.InvertSelection = true;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            this.gridView1.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gridView1_FocusedColumnChanged);
            this.gridView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView1_KeyPress);
            this.gridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyUp);
            // 
            // _memoEdit
            // 
            this._memoEdit.Appearance.Options.UseTextOptions = true;
            this._memoEdit.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._memoEdit.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._memoEdit.Name = "_memoEdit";
            // 
            // _journalPrintingSystem
            // 
            this._journalPrintingSystem.ExportOptions.Html.Title = "Журнал";
            this._journalPrintingSystem.ExportOptions.Mht.Title = "Журнал";
            this._journalPrintingSystem.ExportOptions.Pdf.DocumentOptions.Application = "Журнал";
            this._journalPrintingSystem.ExportOptions.Pdf.DocumentOptions.Title = "Журнал";
            this._journalPrintingSystem.ExportOptions.PrintPreview.ActionAfterExport = DevExpress.XtraPrinting.ActionAfterExport.AskUser;
            this._journalPrintingSystem.ExportOptions.PrintPreview.DefaultFileName = "Журнал";
            this._journalPrintingSystem.ExportOptions.Xls.SheetName = "Лист1";
            this._journalPrintingSystem.ShowMarginsWarning = false;
            // 
            // Journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "Journal";
            this.Size = new System.Drawing.Size(716, 324);
            this._tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._journalDataNavigator)).EndInit();
            this._journalDataNavigator.ResumeLayout(false);
            this._journalDataNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._journalBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._memoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._journalPrintingSystem)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private System.Windows.Forms.BindingNavigator _journalDataNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.BindingSource _journalBindingSource;
        private System.Windows.Forms.ToolStripButton _addToolStripButton;
        private DevExpress.XtraGrid.GridControl _gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.ToolStripButton _journalPrintToolStripButton;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit _memoEdit;
        private DevExpress.XtraPrinting.PrintingSystem _journalPrintingSystem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton _deleteButton;
    }
}
