/*
 * Patient detail form built in code: each Add call appends a caption label and an editor to a
 * six-column table and binds the editor to a field of PatientBindingSource. The insurance lookup
 * takes its list from OrganizationBindingSource and stores the selected Id. ReadOnly walks the
 * table and switches every editor at once.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Controls;

namespace Client
{
    /// <summary>
    /// Данные пациента карточки: ФИО, дата рождения, пол, СНИЛС, полис, адреса и признаки.
    /// </summary>
    public class PatientPanelDetailControl : UserControl
    {
        internal readonly BindingSource PatientBindingSource = new BindingSource();
        internal readonly BindingSource OrganizationBindingSource = new BindingSource();
        internal readonly CheckEdit FromAnotherTownCheckEdit = new CheckEdit();
        internal readonly CheckEdit SevenNosologyCheckEdit = new CheckEdit();
        private readonly TableLayoutPanel _table = new TableLayoutPanel();
        private readonly LookUpEdit _insuranceLookUpEdit = new LookUpEdit();
        private readonly ComboBoxEdit _sexComboBoxEdit = new ComboBoxEdit();
        private readonly CheckEdit _recusantCheckEdit = new CheckEdit();
        private bool _readOnly;

        public PatientPanelDetailControl()
        {
            _table.Dock = DockStyle.Fill;
            _table.ColumnCount = 6;
            // Each pass adds an auto-sized label column and an editor column at 33 percent, so the
            // three editor columns share the leftover width evenly.
            for (int i = 0; i < 3; i++)
            {
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
            }
            _sexComboBoxEdit.Properties.Items.AddRange(new object[] { "М", "Ж" });
            _insuranceLookUpEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            _insuranceLookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("FullName", "Наименование"));
            _insuranceLookUpEdit.Properties.DataSource = OrganizationBindingSource;
            _insuranceLookUpEdit.Properties.DisplayMember = "FullName";
            _insuranceLookUpEdit.Properties.ValueMember = "Id";
            // An empty NullText shows a blank box when InsuranceCompanyId matches no organization.
            _insuranceLookUpEdit.Properties.NullText = "";
            MaskDateEdit birthDate = new MaskDateEdit();

            Add("Фамилия", new TextEdit(), "LastName");
            Add("Имя", new TextEdit(), "FirstName");
            Add("Отчество", new TextEdit(), "SecondName");
            Add("Дата рождения", birthDate, "PersonBirthDate");
            Add("Пол", _sexComboBoxEdit, "Sex");
            Add("СНИЛС", new TextEdit(), "PersonSnils");
            Add("Страховая компания", _insuranceLookUpEdit, "InsuranceCompanyId");
            Add("Серия полиса", new TextEdit(), "PolicySeries");
            Add("Номер полиса", new TextEdit(), "PolicyNumber");
            Add("Адрес регистрации", new TextEdit(), "RegistrationAddress");
            Add("Фактический адрес", new TextEdit(), "ActualAddress");
            Add("№ карты", new TextEdit(), "CardNumber");
            // Checkboxes get an empty label and carry their caption inside the CheckEdit, which
            // keeps the label/editor pairing in the table.
            Add("", FromAnotherTownCheckEdit, "FromAnotherTown", "Иногородний");
            Add("", SevenNosologyCheckEdit, "SevenNosology", "7 нозологий");
            Add("", _recusantCheckEdit, "Recusant", "Отказ от льгот");
            Controls.Add(_table);
        }

        private void Add(string caption, BaseEdit edit, string field, string checkCaption = null)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            edit.Dock = DockStyle.Fill;
            // Any call that passes a checkCaption must pass a CheckEdit, or the cast throws
            // InvalidCastException.
            if (checkCaption != null)
                ((CheckEdit)edit).Properties.Caption = checkCaption;
            // Plain text editors and the sex combo bind Text; other editors bind EditValue. For
            // example, LookUpEdit is a PopupBaseEdit, so InsuranceCompanyId binds EditValue (the
            // Id). ComboBoxEdit is also a PopupBaseEdit, which is why _sexComboBoxEdit is named
            // explicitly.
            BenefitPanel.Bind(edit, edit is TextEdit && !(edit is PopupBaseEdit) || edit == _sexComboBoxEdit ? "Text" : "EditValue", PatientBindingSource, field);
            // Label first, then editor: with six columns, each row holds three pairs and the
            // fourth pair wraps to the next row.
            _table.Controls.Add(label);
            _table.Controls.Add(edit);
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // Only BaseEdit children change and the labels are skipped; the value is also
                // stored for the getter.
                foreach (Control control in _table.Controls)
                    if (control is BaseEdit)
                        ((BaseEdit)control).Properties.ReadOnly = value;
            }
        }
    }
}
