namespace Client
{
    partial class DrugGroupDirectoryPanel
    {
        private void InitializeComponent()
        {
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._addButton = new DevExpress.XtraEditors.SimpleButton();
            this._editButton = new DevExpress.XtraEditors.SimpleButton();
            this._copyButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this._captionLabel.Text = "Справочник наименований ЛС для закупок";
            this._gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            this._gridView.DoubleClick += new System.EventHandler(this._editButton_Click);
            AddColumn("Name", "МНН, фасовка, дозировка", 250).OptionsColumn.AllowEdit = false;
            AddColumn("MNN", "МНН", 150).OptionsColumn.AllowEdit = false;
            AddColumn("DosageFormName", "Лек. форма", 100).OptionsColumn.AllowEdit = false;
            AddColumn("Dosage", "Дозировка", 80).OptionsColumn.AllowEdit = false;
            AddColumn("Packing", "Фасовка", 60).OptionsColumn.AllowEdit = false;
            AddColumn("MeasureUnit", "Упаковка", 80).OptionsColumn.AllowEdit = false;
            AddColumn("BudgetStr", "Источник финансирования", 120).OptionsColumn.AllowEdit = false;
            AddColumn("IsEssential", "ЖВНЛС", 60);
            // 
            // search and card buttons above the grid
            // 
            this._nameTextEdit.Location = new System.Drawing.Point(10, 50);
            this._nameTextEdit.Size = new System.Drawing.Size(250, 20);
            this._searchButton.Location = new System.Drawing.Point(265, 48);
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            this._addButton.Location = new System.Drawing.Point(360, 48);
            this._addButton.Size = new System.Drawing.Size(85, 23);
            this._addButton.Text = "Добавить";
            this._addButton.Click += new System.EventHandler(this._addButton_Click);
            this._editButton.Location = new System.Drawing.Point(450, 48);
            this._editButton.Size = new System.Drawing.Size(85, 23);
            this._editButton.Text = "Изменить";
            this._editButton.Click += new System.EventHandler(this._editButton_Click);
            this._copyButton.Location = new System.Drawing.Point(540, 48);
            this._copyButton.Size = new System.Drawing.Size(85, 23);
            this._copyButton.Text = "Копировать";
            this._copyButton.Click += new System.EventHandler(this._copyButton_Click);
            this._gridControl.Location = new System.Drawing.Point(0, 78);
            this._gridControl.Height -= 30;
            this.Controls.Add(this._nameTextEdit);
            this.Controls.Add(this._searchButton);
            this.Controls.Add(this._addButton);
            this.Controls.Add(this._editButton);
            this.Controls.Add(this._copyButton);
            this.Name = "DrugGroupDirectoryPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.SimpleButton _addButton;
        private DevExpress.XtraEditors.SimpleButton _editButton;
        private DevExpress.XtraEditors.SimpleButton _copyButton;
    }
}
