/*
 * Wraps a lookup editor that lists non-deleted diseases by Id and shows their code and name; the
 * list is fetched once, when the control loads. DiseaseId maps the editor value to a Guid for data
 * binding, with Guid.Empty standing for no choice. DiseaseIdChanged relays every change of the
 * editor value.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    /// <summary>
    /// Выбор диагноза (МКБ-10) из справочника заболеваний; DiseaseId привязывается к сущности.
    /// </summary>
    public class Diagnose : UserControl
    {
        private readonly LookUpEdit _diseaseLookUpEdit = new LookUpEdit();
        /// <summary>
        /// Filled in OnLoad unless a DataSource was set before that.
        /// </summary>
        private readonly BindingSource _diseaseBindingSource = new BindingSource();

        public Diagnose()
        {
            _diseaseLookUpEdit.Dock = DockStyle.Top;
            _diseaseLookUpEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            _diseaseLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo("Code", 60, "Код"),
                new LookUpColumnInfo("Name", 300, "Наименование")});
            _diseaseLookUpEdit.Properties.DataSource = _diseaseBindingSource;
            _diseaseLookUpEdit.Properties.DisplayMember = "CodePlusName";
            _diseaseLookUpEdit.Properties.ValueMember = "Id";
            _diseaseLookUpEdit.Properties.NullText = "";
            // Any change of the editor value, whether made by the user or through DiseaseId, is
            // relayed as DiseaseIdChanged.
            _diseaseLookUpEdit.EditValueChanged += delegate
            {
                if (DiseaseIdChanged != null)
                    DiseaseIdChanged(this, EventArgs.Empty);
            };
            Controls.Add(_diseaseLookUpEdit);
            Height = _diseaseLookUpEdit.Height;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer and when a list is already set; otherwise the fetch runs on
            // the UI thread during load.
            if (!DesignMode && _diseaseBindingSource.DataSource == null)
                _diseaseBindingSource.DataSource = Directory<Disease>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
        }

        /// <summary>One editor line high, also in auto-sized table rows.</summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            // Keeps the current width and reports the editor's height, so an auto-sized table row
            // stays one line high.
            return new System.Drawing.Size(Width, _diseaseLookUpEdit.Height);
        }

        public event EventHandler DiseaseIdChanged;

        public Guid DiseaseId
        {
            // No selection (null) reads as Guid.Empty, and setting Guid.Empty writes null, so a
            // Benefit whose DiseaseId is empty shows a blank editor.
            get { return _diseaseLookUpEdit.EditValue is Guid ? (Guid)_diseaseLookUpEdit.EditValue : Guid.Empty; }
            set { _diseaseLookUpEdit.EditValue = value == Guid.Empty ? null : (object)value; }
        }

        public Disease Disease
        {
            // The list row whose Id equals the current value; DevExpress returns null when there
            // is no such row.
            get { return (Disease)_diseaseLookUpEdit.Properties.GetDataSourceRowByKeyValue(_diseaseLookUpEdit.EditValue); }
        }

        public bool ReadOnly
        {
            get { return _diseaseLookUpEdit.Properties.ReadOnly; }
            set { _diseaseLookUpEdit.Properties.ReadOnly = value; }
        }
    }
}
