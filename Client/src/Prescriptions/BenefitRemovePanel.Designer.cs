using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Client
{
    public partial class BenefitRemovePanel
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
            this._benefitsBindingSource = new BindingSource(this.components);
            this._benefitBindingSource = new BindingSource(this.components);
            this._benefitCancelReasonBindingSource = new BindingSource(this.components);
            this._doctorsBindingSource = new BindingSource(this.components);
            this._fieldsPanel = new TableLayoutPanel();
            this._patientControl = new Controls.PatientControl();
            this._benefitLookUpEdit = new LookUpEdit();
            this._cancelDateEdit = new Controls.MaskDateEdit();
            this._cancelReasonLookUpEdit = new LookUpEdit();
            this._doctorLookUpEdit = new LookUpEdit();
            this._buttonsPanel = new FlowLayoutPanel();
            this._closeButton = new SimpleButton();
            this._removeButton = new SimpleButton();
            this._fieldsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _patientControl
            // 
            this._patientControl.Name = "_patientControl";
            this._patientControl.ValueChanged += new System.EventHandler(this.PatientControl_ValueChanged);
            // 
            // lookups
            // 
            BenefitPanel.SetLookUp(this._benefitLookUpEdit, this._benefitsBindingSource, "BenefitTextView", new LookUpColumnInfo("BenefitCategoryCode", 50, "Код"), new LookUpColumnInfo("BenefitTextView", 250, "Льгота"), new LookUpColumnInfo("DiseaseCode", 60, "Диагноз"), new LookUpColumnInfo("SetupDate", 80, "Поставлен"));
            BenefitPanel.SetLookUp(this._cancelReasonLookUpEdit, this._benefitCancelReasonBindingSource, "Name", new LookUpColumnInfo("Name", "Причина"));
            BenefitPanel.SetLookUp(this._doctorLookUpEdit, this._doctorsBindingSource, "PersonFio", new LookUpColumnInfo("PersonFio", 200, "Врач"), new LookUpColumnInfo("JobName", 150, "Должность"));
            // 
            // _fieldsPanel
            // 
            this._fieldsPanel.ColumnCount = 2;
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._fieldsPanel.Dock = DockStyle.Fill;
            this._fieldsPanel.Name = "_fieldsPanel";
            this._fieldsPanel.Padding = new Padding(4);
            BenefitPanel.AddField(this._fieldsPanel, "Пациент", this._patientControl);
            BenefitPanel.AddField(this._fieldsPanel, "Льгота", this._benefitLookUpEdit);
            BenefitPanel.AddField(this._fieldsPanel, "Дата снятия", this._cancelDateEdit);
            BenefitPanel.AddField(this._fieldsPanel, "Причина снятия", this._cancelReasonLookUpEdit);
            BenefitPanel.AddField(this._fieldsPanel, "Врач", this._doctorLookUpEdit);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Controls.Add(this._removeButton);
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
            // _removeButton
            // 
            this._removeButton.Name = "_removeButton";
            this._removeButton.Size = new System.Drawing.Size(130, 23);
            this._removeButton.Text = "Снять с учета";
            this._removeButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // BenefitRemovePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._fieldsPanel);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "BenefitRemovePanel";
            this.Size = new System.Drawing.Size(520, 200);
            this._fieldsPanel.ResumeLayout(false);
            this._fieldsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private BindingSource _benefitsBindingSource;
        private BindingSource _benefitBindingSource;
        private BindingSource _benefitCancelReasonBindingSource;
        private BindingSource _doctorsBindingSource;
        private TableLayoutPanel _fieldsPanel;
        private Controls.PatientControl _patientControl;
        private LookUpEdit _benefitLookUpEdit;
        private Controls.MaskDateEdit _cancelDateEdit;
        private LookUpEdit _cancelReasonLookUpEdit;
        private LookUpEdit _doctorLookUpEdit;
        private FlowLayoutPanel _buttonsPanel;
        private SimpleButton _closeButton;
        private SimpleButton _removeButton;
    }
}
