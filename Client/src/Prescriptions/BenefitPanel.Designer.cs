using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    public partial class BenefitPanel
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
            this._benefitBindingSource = new BindingSource(this.components);
            this._doctorsBindingSource = new BindingSource(this.components);
            this._benefitDocumentTypeBindingSource = new BindingSource(this.components);
            this._benefitCategoryBindingSource = new BindingSource(this.components);
            this._benefitCancelReasonBindingSource = new BindingSource(this.components);
            this._fieldsPanel = new TableLayoutPanel();
            this._patientControl = new Controls.PatientControl();
            this._categoryLookUpEdit = new LookUpEdit();
            this._diagnose = new Client.Diagnose();
            this._setupDateEdit = new Controls.MaskDateEdit();
            this._setupDoctorLookUpEdit = new LookUpEdit();
            this._documentTypeLookUpEdit = new LookUpEdit();
            this._documentSeriesTextEdit = new TextEdit();
            this._documentNumberTextEdit = new TextEdit();
            this._issueDateEdit = new Controls.MaskDateEdit();
            this._issuerTextEdit = new TextEdit();
            this._cancelDateEdit = new Controls.MaskDateEdit();
            this._cancelReasonLookUpEdit = new LookUpEdit();
            this._cancelDoctorLookUpEdit = new LookUpEdit();
            this._buttonsPanel = new FlowLayoutPanel();
            this._closeButton = new SimpleButton();
            this._saveButton = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._benefitBindingSource)).BeginInit();
            this._fieldsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _benefitBindingSource
            // 
            this._benefitBindingSource.DataSourceChanged += new System.EventHandler(this.BenefitBindingSource_DataSourceChanged);
            // 
            // _patientControl
            // 
            this._patientControl.Name = "_patientControl";
            this._patientControl.ValueChanged += new System.EventHandler(this.PatientControl_ValueChanged);
            // 
            // lookups
            // 
            SetLookUp(this._categoryLookUpEdit, this._benefitCategoryBindingSource, "CodeAndName", new LookUpColumnInfo("Code", 50, "Код"), new LookUpColumnInfo("Name", 250, "Категория"));
            SetLookUp(this._setupDoctorLookUpEdit, this._doctorsBindingSource, "PersonFio", new LookUpColumnInfo("PersonFio", 200, "Врач"), new LookUpColumnInfo("JobName", 150, "Должность"));
            SetLookUp(this._documentTypeLookUpEdit, this._benefitDocumentTypeBindingSource, "Name", new LookUpColumnInfo("Name", "Документ"));
            SetLookUp(this._cancelReasonLookUpEdit, this._benefitCancelReasonBindingSource, "Name", new LookUpColumnInfo("Name", "Причина"));
            SetLookUp(this._cancelDoctorLookUpEdit, this._doctorsBindingSource, "PersonFio", new LookUpColumnInfo("PersonFio", 200, "Врач"), new LookUpColumnInfo("JobName", 150, "Должность"));
            this._cancelDateEdit.Properties.ReadOnly = this._cancelReasonLookUpEdit.Properties.ReadOnly = this._cancelDoctorLookUpEdit.Properties.ReadOnly = true;
            // 
            // bindings
            // 
            Bind(this._categoryLookUpEdit, "EditValue", this._benefitBindingSource, "BenefitCategoryId");
            Bind(this._diagnose, "DiseaseId", this._benefitBindingSource, "DiseaseId");
            Bind(this._setupDateEdit, "EditValue", this._benefitBindingSource, "SetupDate");
            Bind(this._setupDoctorLookUpEdit, "EditValue", this._benefitBindingSource, "SetupDoctorId");
            Bind(this._documentTypeLookUpEdit, "EditValue", this._benefitBindingSource, "DocumentTypeId");
            Bind(this._documentSeriesTextEdit, "Text", this._benefitBindingSource, "DocumentSeries");
            Bind(this._documentNumberTextEdit, "Text", this._benefitBindingSource, "DocumentNumber");
            Bind(this._issueDateEdit, "EditValue", this._benefitBindingSource, "IssueDate");
            Bind(this._issuerTextEdit, "Text", this._benefitBindingSource, "Issuer");
            Bind(this._cancelDateEdit, "EditValue", this._benefitBindingSource, "CancelDate");
            Bind(this._cancelReasonLookUpEdit, "EditValue", this._benefitBindingSource, "CancelReasonId");
            Bind(this._cancelDoctorLookUpEdit, "EditValue", this._benefitBindingSource, "CancelDoctorId");
            // 
            // _fieldsPanel
            // 
            this._fieldsPanel.ColumnCount = 2;
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._fieldsPanel.Dock = DockStyle.Fill;
            this._fieldsPanel.Name = "_fieldsPanel";
            this._fieldsPanel.Padding = new Padding(4);
            AddField(this._fieldsPanel, "Пациент", this._patientControl);
            AddField(this._fieldsPanel, "Категория льготы", this._categoryLookUpEdit);
            AddField(this._fieldsPanel, "Диагноз", this._diagnose);
            AddField(this._fieldsPanel, "Дата постановки", this._setupDateEdit);
            AddField(this._fieldsPanel, "Врач", this._setupDoctorLookUpEdit);
            AddField(this._fieldsPanel, "Документ", this._documentTypeLookUpEdit);
            AddField(this._fieldsPanel, "Серия документа", this._documentSeriesTextEdit);
            AddField(this._fieldsPanel, "Номер документа", this._documentNumberTextEdit);
            AddField(this._fieldsPanel, "Дата выдачи", this._issueDateEdit);
            AddField(this._fieldsPanel, "Кем выдан", this._issuerTextEdit);
            AddField(this._fieldsPanel, "Дата снятия", this._cancelDateEdit);
            AddField(this._fieldsPanel, "Причина снятия", this._cancelReasonLookUpEdit);
            AddField(this._fieldsPanel, "Снял с учета", this._cancelDoctorLookUpEdit);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Controls.Add(this._saveButton);
            this._buttonsPanel.Dock = DockStyle.Bottom;
            this._buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            this._buttonsPanel.Height = 32;
            this._buttonsPanel.Name = "_buttonsPanel";
            // 
            // _closeButton
            // 
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(89, 23);
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // _saveButton
            // 
            this._saveButton.Name = "_saveButton";
            this._saveButton.Size = new System.Drawing.Size(130, 23);
            this._saveButton.Text = "Поставить на учет";
            this._saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // BenefitPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._fieldsPanel);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "BenefitPanel";
            this.Size = new System.Drawing.Size(520, 420);
            ((System.ComponentModel.ISupportInitialize)(this._benefitBindingSource)).EndInit();
            this._fieldsPanel.ResumeLayout(false);
            this._fieldsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        internal static void SetLookUp(LookUpEdit edit, BindingSource source, string displayMember, params LookUpColumnInfo[] columns)
        {
            edit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            edit.Properties.Columns.AddRange(columns);
            edit.Properties.DataSource = source;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = "Id";
            edit.Properties.NullText = "";
        }

        internal static void Bind(Control control, string property, BindingSource source, string member)
        {
            // Editor values pass unformatted (formatting would hand them over as text and null as DBNull);
            // string members are bound through Text.
            Binding binding = new Binding(property, source, member, property == "Text", DataSourceUpdateMode.OnValidation, property == "Text" ? "" : null);
            binding.DataSourceNullValue = null;
            control.DataBindings.Add(binding);
        }

        internal static void AddField(TableLayoutPanel panel, string caption, Control editor)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            editor.Dock = DockStyle.Fill;
            panel.Controls.Add(label);
            panel.Controls.Add(editor);
        }

        private BindingSource _benefitBindingSource;
        private BindingSource _doctorsBindingSource;
        private BindingSource _benefitDocumentTypeBindingSource;
        private BindingSource _benefitCategoryBindingSource;
        private BindingSource _benefitCancelReasonBindingSource;
        private TableLayoutPanel _fieldsPanel;
        private Controls.PatientControl _patientControl;
        private LookUpEdit _categoryLookUpEdit;
        private Diagnose _diagnose;
        private Controls.MaskDateEdit _setupDateEdit;
        private LookUpEdit _setupDoctorLookUpEdit;
        private LookUpEdit _documentTypeLookUpEdit;
        private TextEdit _documentSeriesTextEdit;
        private TextEdit _documentNumberTextEdit;
        private Controls.MaskDateEdit _issueDateEdit;
        private TextEdit _issuerTextEdit;
        private Controls.MaskDateEdit _cancelDateEdit;
        private LookUpEdit _cancelReasonLookUpEdit;
        private LookUpEdit _cancelDoctorLookUpEdit;
        private FlowLayoutPanel _buttonsPanel;
        private SimpleButton _closeButton;
        private SimpleButton _saveButton;
    }
}
