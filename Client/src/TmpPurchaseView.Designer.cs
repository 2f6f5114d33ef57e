namespace Client
{
    partial class TmpPurchaseView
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
            System.Windows.Forms.Label yearLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label periodLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label budgetLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label auctionNumberLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label totalSummLabel = new System.Windows.Forms.Label();
            this._purchaseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._purchasePeriodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._auctionNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._totalSummTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._saveButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._purchaseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._auctionNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._totalSummTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labels
            // 
            yearLabel.AutoSize = true;
            yearLabel.Location = new System.Drawing.Point(8, 11);
            yearLabel.Text = "Год:";
            periodLabel.AutoSize = true;
            periodLabel.Location = new System.Drawing.Point(8, 37);
            periodLabel.Text = "Период:";
            budgetLabel.AutoSize = true;
            budgetLabel.Location = new System.Drawing.Point(8, 63);
            budgetLabel.Text = "Бюджет:";
            auctionNumberLabel.AutoSize = true;
            auctionNumberLabel.Location = new System.Drawing.Point(8, 89);
            auctionNumberLabel.Text = "№ протокола:";
            totalSummLabel.AutoSize = true;
            totalSummLabel.Location = new System.Drawing.Point(8, 115);
            totalSummLabel.Text = "Сумма закупки:";
            // 
            // binding sources
            // 
            this._purchaseBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Purchase);
            this._purchasePeriodBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Year", true));
            this._yearTextEdit.Location = new System.Drawing.Point(105, 8);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.DisplayFormat.FormatString = "yyyy";
            this._yearTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._yearTextEdit.Properties.Mask.EditMask = "yyyy";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this._yearTextEdit.Size = new System.Drawing.Size(60, 20);
            this._yearTextEdit.TabIndex = 0;
            // 
            // _periodLookUpEdit
            // 
            this._periodLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Quarter", true));
            this._periodLookUpEdit.Location = new System.Drawing.Point(105, 34);
            this._periodLookUpEdit.Name = "_periodLookUpEdit";
            this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._periodLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._periodLookUpEdit.Properties.DataSource = this._purchasePeriodBindingSource;
            this._periodLookUpEdit.Properties.DisplayMember = "Value";
            this._periodLookUpEdit.Properties.ValueMember = "Id";
            this._periodLookUpEdit.Properties.NullText = "";
            this._periodLookUpEdit.Properties.ShowHeader = false;
            this._periodLookUpEdit.Properties.ShowFooter = false;
            this._periodLookUpEdit.Size = new System.Drawing.Size(180, 20);
            this._periodLookUpEdit.TabIndex = 1;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "Budget", true));
            this._budgetLookUpEdit.Location = new System.Drawing.Point(105, 60);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Size = new System.Drawing.Size(180, 20);
            this._budgetLookUpEdit.TabIndex = 2;
            // 
            // _auctionNumberTextEdit
            // 
            this._auctionNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "AuctionNumber", true));
            this._auctionNumberTextEdit.Location = new System.Drawing.Point(105, 86);
            this._auctionNumberTextEdit.Name = "_auctionNumberTextEdit";
            this._auctionNumberTextEdit.Size = new System.Drawing.Size(180, 20);
            this._auctionNumberTextEdit.TabIndex = 3;
            // 
            // _totalSummTextEdit
            // 
            this._totalSummTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this._purchaseBindingSource, "TotalSumm", true));
            this._totalSummTextEdit.Location = new System.Drawing.Point(105, 112);
            this._totalSummTextEdit.Name = "_totalSummTextEdit";
            this._totalSummTextEdit.Properties.Mask.EditMask = "n2";
            this._totalSummTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this._totalSummTextEdit.Size = new System.Drawing.Size(180, 20);
            this._totalSummTextEdit.TabIndex = 4;
            // 
            // _saveButton
            // 
            this._saveButton.Location = new System.Drawing.Point(8, 145);
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(75, 23);
            this._saveButton.TabIndex = 5;
            this._saveButton.Text = "Сохранить";
            this._saveButton.Click += new System.EventHandler(this._saveButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(210, 145);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 6;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // TmpPurchaseView
            // 
            this.Controls.Add(yearLabel);
            this.Controls.Add(periodLabel);
            this.Controls.Add(budgetLabel);
            this.Controls.Add(auctionNumberLabel);
            this.Controls.Add(totalSummLabel);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(this._periodLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this._auctionNumberTextEdit);
            this.Controls.Add(this._totalSummTextEdit);
            this.Controls.Add(this._saveButton);
            this.Controls.Add(this._closeButton);
            this.Name = "TmpPurchaseView";
            this.Size = new System.Drawing.Size(295, 176);
            ((System.ComponentModel.ISupportInitialize)(this._purchaseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._purchasePeriodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._auctionNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._totalSummTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource _purchaseBindingSource;
        private System.Windows.Forms.BindingSource _purchasePeriodBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _periodLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _auctionNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit _totalSummTextEdit;
        private DevExpress.XtraEditors.SimpleButton _saveButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
