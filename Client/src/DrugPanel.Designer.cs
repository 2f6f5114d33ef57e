using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    partial class DrugPanel
    {
        private void InitializeComponent()
        {
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._packingNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmacologicalGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._dosageFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._measureUnitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._countryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._byteRefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmGroup665BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nameButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._drugNameLookUpEdit = NewLookUp(this._drugNameBindingSource, "Name", "Id");
            this._dosageFormLookUpEdit = NewLookUp(this._dosageFormBindingSource, "Name", "Id");
            this._dosageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._bindingSource.DataSource = typeof(Drug);
            this._drugNameBindingSource.DataSource = typeof(DrugName);
            this._packingNameBindingSource.DataSource = typeof(PackingName);
            this._pharmacologicalGroupBindingSource.DataSource = typeof(PharmacologicalGroup);
            this._dosageFormBindingSource.DataSource = typeof(DosageForm);
            this._measureUnitBindingSource.DataSource = typeof(MeasureUnit);
            this._countryBindingSource.DataSource = typeof(Country);
            this._organizationViewBindingSource.DataSource = typeof(OrganizationView);
            this._byteRefBindingSource.DataSource = typeof(ByteRef);
            this._pharmGroup665BindingSource.DataSource = typeof(PharmacologicalGroup665);
            // 
            // _nameButtonEdit
            // 
            this._nameButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this._nameButtonEdit.Properties.Buttons[0].Caption = "Составить";
            this._nameButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._nameButtonEdit_ButtonClick);
            AddField("Торговое наименование", this._drugNameLookUpEdit, "NameId");
            AddField("Лекарственная форма", this._dosageFormLookUpEdit, "DosageFormID");
            AddField("Дозировка", this._dosageTextEdit, "Dosage");
            AddField("Фасовка", this._packingTextEdit, "Packing");
            AddField("Наименование упаковки", NewLookUp(this._packingNameBindingSource, "Name", "Id"), "PackingNameId");
            AddField("Кол-во частей", new DevExpress.XtraEditors.TextEdit(), "PartCount");
            AddField("Наименование ЛС", this._nameButtonEdit, "Name");
            AddField("Код", new DevExpress.XtraEditors.TextEdit(), "Code");
            AddField("Фармгруппа", NewLookUp(this._pharmacologicalGroupBindingSource, "Name", "Id"), "PharmacologicalGroupId");
            AddField("Фармгруппа (665)", NewLookUp(this._pharmGroup665BindingSource, "Name", "Id"), "PharmGroup665Id");
            AddField("Производитель", NewLookUp(this._organizationViewBindingSource, "FullName", "Id"), "ProducerId");
            AddField("Страна", NewLookUp(this._countryBindingSource, "Name", "Id"), "CountryId");
            AddField("Список", NewLookUp(this._byteRefBindingSource, "Value", "Id"), "Type");
            AddField("ЖВНЛС", new DevExpress.XtraEditors.CheckEdit(), "IsEssential");
            this.Name = "DrugPanel";
        }

        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _packingNameBindingSource;
        private System.Windows.Forms.BindingSource _pharmacologicalGroupBindingSource;
        private System.Windows.Forms.BindingSource _dosageFormBindingSource;
        private System.Windows.Forms.BindingSource _measureUnitBindingSource;
        private System.Windows.Forms.BindingSource _countryBindingSource;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _byteRefBindingSource;
        private System.Windows.Forms.BindingSource _pharmGroup665BindingSource;
        private DevExpress.XtraEditors.ButtonEdit _nameButtonEdit;
        private DevExpress.XtraEditors.LookUpEdit _drugNameLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _dosageFormLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _dosageTextEdit;
        private DevExpress.XtraEditors.TextEdit _packingTextEdit;
    }
}
