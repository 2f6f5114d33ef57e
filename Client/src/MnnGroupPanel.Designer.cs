using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    partial class MnnGroupPanel
    {
        private void InitializeComponent()
        {
            this._drugNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._dosageFormBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._byteRefBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._packingNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._nameButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._mnnLookUpEdit = NewLookUp(this._drugNameBindingSource, "Name", "Id");
            this._dosageFormLookUpEdit = NewLookUp(this._dosageFormBindingSource, "Name", "Id");
            this._dosageTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._packingNameLookUpEdit = NewLookUp(this._packingNameBindingSource, "Name", "Id");
            this._bindingSource.DataSource = typeof(DrugGroup);
            this._drugNameBindingSource.DataSource = typeof(DrugName);
            this._dosageFormBindingSource.DataSource = typeof(DosageForm);
            this._byteRefBindingSource.DataSource = typeof(ByteRef);
            this._packingNameBindingSource.DataSource = typeof(PackingName);
            // 
            // _nameButtonEdit
            // 
            this._nameButtonEdit.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this._nameButtonEdit.Properties.Buttons[0].Caption = "Составить";
            this._nameButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._nameButtonEdit_ButtonClick);
            AddField("МНН", this._mnnLookUpEdit, "MnnId");
            AddField("Лекарственная форма", this._dosageFormLookUpEdit, "DosageFormID");
            AddField("Дозировка", this._dosageTextEdit, "Dosage");
            AddField("Фасовка", this._packingTextEdit, "Packing");
            AddField("Наименование упаковки", this._packingNameLookUpEdit, "MeasureUnitId");
            AddField("Наименование для закупок", this._nameButtonEdit, "Name");
            AddField("Список", NewLookUp(this._byteRefBindingSource, "Value", "Id"), "ByteBudget");
            AddField("ЖВНЛС", new DevExpress.XtraEditors.CheckEdit(), "IsEssential");
            this.Name = "MnnGroupPanel";
        }

        private System.Windows.Forms.BindingSource _drugNameBindingSource;
        private System.Windows.Forms.BindingSource _dosageFormBindingSource;
        private System.Windows.Forms.BindingSource _byteRefBindingSource;
        private System.Windows.Forms.BindingSource _packingNameBindingSource;
        private DevExpress.XtraEditors.ButtonEdit _nameButtonEdit;
        private DevExpress.XtraEditors.LookUpEdit _mnnLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _dosageFormLookUpEdit;
        private DevExpress.XtraEditors.TextEdit _dosageTextEdit;
        private DevExpress.XtraEditors.TextEdit _packingTextEdit;
        private DevExpress.XtraEditors.LookUpEdit _packingNameLookUpEdit;
    }
}
