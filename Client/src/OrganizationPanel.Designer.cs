namespace Client
{
    partial class OrganizationPanel
    {
        private void InitializeComponent()
        {
            this._organizationTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._bindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            this._organizationTypeBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.GuidRef);
            AddField("Наименование", new DevExpress.XtraEditors.TextEdit(), "FullName");
            AddField("Код", new DevExpress.XtraEditors.TextEdit(), "Code");
            AddField("Вид организации", NewLookUp(this._organizationTypeBindingSource, "Value", "Id"), "OrganizationType");
            AddField("ИНН", new DevExpress.XtraEditors.TextEdit(), "Inn");
            AddField("КПП", new DevExpress.XtraEditors.TextEdit(), "Kpp");
            AddField("ОГРН", new DevExpress.XtraEditors.TextEdit(), "Ogrn");
            AddField("Телефон", new DevExpress.XtraEditors.TextEdit(), "Phone");
            AddField("Юр. адрес: индекс", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.Index");
            AddField("Юр. адрес: регион", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.Region");
            AddField("Юр. адрес: район", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.District");
            AddField("Юр. адрес: город", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.City");
            AddField("Юр. адрес: населенный пункт", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.PopulationAggregate");
            AddField("Юр. адрес: улица", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.Street");
            AddField("Юр. адрес: дом", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.House");
            AddField("Юр. адрес: корпус", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.Building");
            AddField("Юр. адрес: квартира/офис", new DevExpress.XtraEditors.TextEdit(), "LegalAddress.Flat");
            AddField("Почт. адрес: индекс", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.Index");
            AddField("Почт. адрес: регион", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.Region");
            AddField("Почт. адрес: район", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.District");
            AddField("Почт. адрес: город", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.City");
            AddField("Почт. адрес: населенный пункт", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.PopulationAggregate");
            AddField("Почт. адрес: улица", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.Street");
            AddField("Почт. адрес: дом", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.House");
            AddField("Почт. адрес: корпус", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.Building");
            AddField("Почт. адрес: квартира/офис", new DevExpress.XtraEditors.TextEdit(), "PostalAddress.Flat");
            AddField("Комментарий", new DevExpress.XtraEditors.MemoEdit(), "Comment");
            this.Name = "OrganizationPanel";
        }

        private System.Windows.Forms.BindingSource _organizationTypeBindingSource;
    }
}
