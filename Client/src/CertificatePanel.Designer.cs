using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    partial class CertificatePanel
    {
        private void InitializeComponent()
        {
            this._declaratorBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._invoiceDrugItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._declaratorLookUpEdit = NewLookUp(this._declaratorBindingSource, "FullName", "Id");
            this._registerOrganizationLookUpEdit = NewLookUp(this._organizationViewBindingSource, "FullName", "Id");
            this._drugsGroupBox = new System.Windows.Forms.GroupBox();
            this._findDrugsButton = new DevExpress.XtraEditors.SimpleButton();
            this._drugsGridControl = new DevExpress.XtraGrid.GridControl();
            this._drugsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._bindingSource.DataSource = typeof(Certificate);
            this._declaratorBindingSource.DataSource = typeof(OrganizationView);
            this._organizationViewBindingSource.DataSource = typeof(OrganizationView);
            this._invoiceDrugItemBindingSource.DataSource = typeof(InvoiceCWDrugItem);
            this.Width = 640;
            // 
            // organisation lookups: "+" adds, "…" edits
            // 
            this._declaratorLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this._declaratorLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._declaratorLookUpEdit_ButtonClick);
            this._registerOrganizationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)});
            this._registerOrganizationLookUpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._registerOrganizationLookUpEdit_ButtonClick);
            AddField("Номер", new DevExpress.XtraEditors.TextEdit(), "Number");
            AddField("Дата начала действия", new DevExpress.XtraEditors.DateEdit(), "StartDate");
            AddField("Дата окончания действия", new DevExpress.XtraEditors.DateEdit(), "FinishDate");
            AddField("Заявитель", this._declaratorLookUpEdit, "DeclaratorId");
            AddField("Рег. удостоверение", new DevExpress.XtraEditors.TextEdit(), "RegistrationCertificate");
            AddField("Орган регистрации", this._registerOrganizationLookUpEdit, "RegisterOrganizationId");
            // 
            // _drugsGroupBox
            // 
            this._drugsGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._drugsGroupBox.Controls.Add(this._drugsGridControl);
            this._drugsGroupBox.Controls.Add(this._findDrugsButton);
            this._drugsGroupBox.Location = new System.Drawing.Point(10, this.Height - 40);
            this._drugsGroupBox.Size = new System.Drawing.Size(620, 220);
            this._drugsGroupBox.Text = "Поступившие ЛС с этим сертификатом";
            this.Height += 230;
            // 
            // _findDrugsButton
            // 
            this._findDrugsButton.Dock = System.Windows.Forms.DockStyle.Top;
            this._findDrugsButton.Text = "Показать";
            this._findDrugsButton.Click += new System.EventHandler(this._findDrugsButton_Click);
            // 
            // _drugsGridControl
            // 
            this._drugsGridControl.DataSource = this._invoiceDrugItemBindingSource;
            this._drugsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._drugsGridControl.MainView = this._drugsGridView;
            this._drugsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._drugsGridView});
            // 
            // _drugsGridView
            // 
            this._drugsGridView.GridControl = this._drugsGridControl;
            this._drugsGridView.OptionsBehavior.Editable = false;
            this._drugsGridView.OptionsView.ShowGroupPanel = false;
            this._drugsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "ЛС", FieldName = "Name", Visible = true, VisibleIndex = 0, Width = 200 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Серия", FieldName = "Series", Visible = true, VisibleIndex = 1 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Документ", FieldName = "DocumentNumber", Visible = true, VisibleIndex = 2 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Дата", FieldName = "DocumentDate", Visible = true, VisibleIndex = 3 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Поставщик", FieldName = "Contractor", Visible = true, VisibleIndex = 4 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Кол-во", FieldName = "Count", Visible = true, VisibleIndex = 5 }});
            this.Controls.Add(this._drugsGroupBox);
            this.Name = "CertificatePanel";
        }

        private System.Windows.Forms.BindingSource _declaratorBindingSource;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _invoiceDrugItemBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _declaratorLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _registerOrganizationLookUpEdit;
        private System.Windows.Forms.GroupBox _drugsGroupBox;
        private DevExpress.XtraEditors.SimpleButton _findDrugsButton;
        private DevExpress.XtraGrid.GridControl _drugsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView _drugsGridView;
    }
}
