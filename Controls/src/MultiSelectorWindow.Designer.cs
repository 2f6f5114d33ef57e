namespace Controls
{
    partial class MultiSelectorWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraGrid.GridControl _findGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _findGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.GridControl _selectedItemsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView _selectedItemsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn _selectedValueColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
        private System.Windows.Forms.BindingSource _bindingSource;
        private System.Windows.Forms.BindingSource _selectedBindingSource;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private DevExpress.XtraGrid.Columns.GridColumn _valueColumn;
        private DevExpress.XtraEditors.SimpleButton _deleteButton;
        private DevExpress.XtraEditors.SimpleButton _cleanButton;
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._findGrid = new DevExpress.XtraGrid.GridControl();
            this._bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._findGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._valueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this._selectedItemsGrid = new DevExpress.XtraGrid.GridControl();
            this._selectedBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._selectedItemsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._selectedValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            this._deleteButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._cleanButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._findGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._findGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedItemsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedItemsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _findGrid
            // 
            this._findGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._findGrid.DataSource = this._bindingSource;
            // 
            // _findGrid.EmbeddedNavigator
            // 
            this._findGrid.EmbeddedNavigator.Name = "";
            this._findGrid.Location = new System.Drawing.Point(0, 0);
            this._findGrid.MainView = this._findGridView;
            this._findGrid.Name = "_findGrid";
            this._findGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemLookUpEdit1});
            this._findGrid.Size = new System.Drawing.Size(294, 232);
            this._findGrid.TabIndex = 2;
            this._findGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._findGridView});
            // 
            // _findGridView
            // 
            this._findGridView.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._findGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this._findGridView.AppearancePrint.Preview.Options.UseTextOptions = true;
            this._findGridView.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._findGridView.AppearancePrint.Row.Options.UseTextOptions = true;
            this._findGridView.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._findGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._valueColumn});
            this._findGridView.GridControl = this._findGrid;
            this._findGridView.Name = "_findGridView";
            this._findGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this._findGridView.OptionsBehavior.Editable = false;
            this._findGridView.OptionsCustomization.AllowColumnMoving = false;
            this._findGridView.OptionsCustomization.AllowGroup = false;
            this._findGridView.OptionsMenu.EnableColumnMenu = false;
            this._findGridView.OptionsMenu.EnableFooterMenu = false;
            this._findGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._findGridView.OptionsSelection.MultiSelect = true;
            this._findGridView.OptionsView.RowAutoHeight = true;
            this._findGridView.OptionsView.ShowChildrenInGroupPanel = true;
            this._findGridView.OptionsView.ShowGroupPanel = false;
            // 
            // _valueColumn
            // 
            this._valueColumn.Caption = "Наименование";
            this._valueColumn.Name = "_valueColumn";
            this._valueColumn.OptionsColumn.AllowEdit = false;
            this._valueColumn.OptionsColumn.AllowMove = false;
            this._valueColumn.OptionsColumn.ReadOnly = true;
            this._valueColumn.Visible = true;
            this._valueColumn.VisibleIndex = 0;
            this._valueColumn.Width = 328;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            this.repositoryItemLookUpEdit1.ValueMember = "Id";
            // 
            // _selectedItemsGrid
            // 
            this._selectedItemsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._selectedItemsGrid.DataSource = this._selectedBindingSource;
            // 
            // _selectedItemsGrid.EmbeddedNavigator
            // 
            this._selectedItemsGrid.EmbeddedNavigator.Name = "";
            this._selectedItemsGrid.Location = new System.Drawing.Point(0, 0);
            this._selectedItemsGrid.MainView = this._selectedItemsGridView;
            this._selectedItemsGrid.Name = "_selectedItemsGrid";
            this._selectedItemsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit2,
            this.repositoryItemLookUpEdit2});
            this._selectedItemsGrid.Size = new System.Drawing.Size(286, 232);
            this._selectedItemsGrid.TabIndex = 2;
            this._selectedItemsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._selectedItemsGridView});
            // 
            // _selectedItemsGridView
            // 
            this._selectedItemsGridView.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this._selectedItemsGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this._selectedItemsGridView.AppearancePrint.Preview.Options.UseTextOptions = true;
            this._selectedItemsGridView.AppearancePrint.Preview.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._selectedItemsGridView.AppearancePrint.Row.Options.UseTextOptions = true;
            this._selectedItemsGridView.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._selectedItemsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this._selectedValueColumn});
            this._selectedItemsGridView.GridControl = this._selectedItemsGrid;
            this._selectedItemsGridView.Name = "_selectedItemsGridView";
            this._selectedItemsGridView.OptionsBehavior.AllowIncrementalSearch = true;
            this._selectedItemsGridView.OptionsBehavior.Editable = false;
            this._selectedItemsGridView.OptionsCustomization.AllowColumnMoving = false;
            this._selectedItemsGridView.OptionsCustomization.AllowGroup = false;
            this._selectedItemsGridView.OptionsMenu.EnableColumnMenu = false;
            this._selectedItemsGridView.OptionsMenu.EnableFooterMenu = false;
            this._selectedItemsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._selectedItemsGridView.OptionsSelection.MultiSelect = true;
            this._selectedItemsGridView.OptionsView.RowAutoHeight = true;
            this._selectedItemsGridView.OptionsView.ShowChildrenInGroupPanel = true;
            this._selectedItemsGridView.OptionsView.ShowGroupPanel = false;
            this._selectedItemsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this._selectedValueColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // _selectedValueColumn
            // 
            this._selectedValueColumn.Caption = "Выбранные";
            this._selectedValueColumn.Name = "_selectedValueColumn";
            this._selectedValueColumn.OptionsColumn.AllowEdit = false;
            this._selectedValueColumn.OptionsColumn.AllowMove = false;
            this._selectedValueColumn.OptionsColumn.ReadOnly = true;
            this._selectedValueColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this._selectedValueColumn.Visible = true;
            this._selectedValueColumn.VisibleIndex = 0;
            this._selectedValueColumn.Width = 328;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.DisplayMember = "FullName";
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            this.repositoryItemLookUpEdit2.ValueMember = "Id";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this._applyButton);
            this.splitContainerControl1.Panel1.Controls.Add(this._findGrid);
            this.splitContainerControl1.Panel1.MinSize = 300;
            this.splitContainerControl1.Panel1.Text = "L";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this._cleanButton);
            this.splitContainerControl1.Panel2.Controls.Add(this._deleteButton);
            this.splitContainerControl1.Panel2.Controls.Add(this._closeButton);
            this.splitContainerControl1.Panel2.Controls.Add(this._selectedItemsGrid);
            this.splitContainerControl1.Panel2.MinSize = 790;
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(594, 276);
            this.splitContainerControl1.SplitterPosition = 219;
            this.splitContainerControl1.TabIndex = 8;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // _applyButton
            // 
            this._applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._applyButton.Location = new System.Drawing.Point(1, 248);
            this._applyButton.LookAndFeel.SkinName = "Blue";
            this._applyButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(89, 23);
            this._applyButton.TabIndex = 4;
            this._applyButton.Text = "Добавить";
            this._applyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // _deleteButton
            // 
            this._deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._deleteButton.Location = new System.Drawing.Point(4, 248);
            this._deleteButton.LookAndFeel.SkinName = "Blue";
            this._deleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.Size = new System.Drawing.Size(89, 23);
            this._deleteButton.TabIndex = 4;
            this._deleteButton.Text = "Удалить";
            this._deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._closeButton.Location = new System.Drawing.Point(194, 248);
            this._closeButton.LookAndFeel.SkinName = "Blue";
            this._closeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(89, 23);
            this._closeButton.TabIndex = 4;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.СloseButton_Click);
            // 
            // _cleanButton
            // 
            this._cleanButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cleanButton.Location = new System.Drawing.Point(99, 248);
            this._cleanButton.LookAndFeel.SkinName = "Blue";
            this._cleanButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanButton.Name = "_cleanButton";
            this._cleanButton.Size = new System.Drawing.Size(89, 23);
            this._cleanButton.TabIndex = 4;
            this._cleanButton.Text = "Очистить";
            this._cleanButton.Click += new System.EventHandler(this.CleanButton_Click);
            // 
            // MultiSelectorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 276);
            this.Controls.Add(this.splitContainerControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MultiSelectorWindow";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this._findGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._findGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedItemsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._selectedItemsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
