namespace Client
{
    partial class DrugNamePanel
    {
        private void InitializeComponent()
        {
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._pharmTerGroupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._bindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugName);
            this._drugNameBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.DrugName);
            this._pharmTerGroupBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.PharmTerGroup);
            AddField("Русское наименование", new DevExpress.XtraEditors.TextEdit(), "Name");
            AddField("Латинское наименование", new DevExpress.XtraEditors.TextEdit(), "LatinName");
            AddField("МНН", NewLookUp(this._drugNameBindingSource, "Name", "Id"), "MnnId");
            AddField("Фармакотерапевтическая группа", NewLookUp(this._pharmTerGroupBindingSource, "Name", "Id"), "PharmTerGroupId");
            this.Name = "DrugNamePanel";
        }

        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _pharmTerGroupBindingSource;
    }
}
