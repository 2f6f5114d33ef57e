using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Client
{
    public partial class MergePatientPanel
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
            this._fieldsPanel = new TableLayoutPanel();
            this._patientControl = new Controls.PatientControl();
            this._delPatientControl = new Controls.PatientControl();
            this._buttonsPanel = new FlowLayoutPanel();
            this._closeButton = new SimpleButton();
            this._mergeButton = new SimpleButton();
            this._fieldsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _fieldsPanel
            // 
            this._fieldsPanel.ColumnCount = 2;
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this._fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._fieldsPanel.Dock = DockStyle.Fill;
            this._fieldsPanel.Name = "_fieldsPanel";
            this._fieldsPanel.Padding = new Padding(4);
            this._patientControl.Name = "_patientControl";
            this._delPatientControl.Name = "_delPatientControl";
            BenefitPanel.AddField(this._fieldsPanel, "Оставить пациента", this._patientControl);
            BenefitPanel.AddField(this._fieldsPanel, "Удалить двойника", this._delPatientControl);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Controls.Add(this._mergeButton);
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
            // _mergeButton
            // 
            this._mergeButton.Name = "_mergeButton";
            this._mergeButton.Size = new System.Drawing.Size(89, 23);
            this._mergeButton.Text = "Объединить";
            this._mergeButton.Click += new System.EventHandler(this.MergeButton_Click);
            // 
            // MergePatientPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._fieldsPanel);
            this.Controls.Add(this._buttonsPanel);
            this.Name = "MergePatientPanel";
            this.Size = new System.Drawing.Size(520, 110);
            this._fieldsPanel.ResumeLayout(false);
            this._fieldsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel _fieldsPanel;
        private Controls.PatientControl _patientControl;
        private Controls.PatientControl _delPatientControl;
        private FlowLayoutPanel _buttonsPanel;
        private SimpleButton _closeButton;
        private SimpleButton _mergeButton;
    }
}
