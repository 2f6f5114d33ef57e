using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    public partial class PatientPanel
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientPanel));
            this.storageElementBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.colDateRecipient = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateProvided = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateWarning = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrugName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDoctorFIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStampSeries = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStampNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMedicalSupply = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvalid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateProvidedHide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateWarningHide = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this._benefitsJournal = new Client.BenefitsJournal();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.patientPanelDetailControl = new Client.PatientPanelDetailControl();
            this.patientPanelButtonPanelControl = new Client.PatientPanelButtonPanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.storageElementBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipController1
            // 
            this.toolTipController1.AllowHtmlText = true;
            this.toolTipController1.Appearance.Options.UseTextOptions = true;
            this.toolTipController1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // 
            // colDateRecipient
            // 
            this.colDateRecipient.AppearanceCell.Options.UseTextOptions = true;
            this.colDateRecipient.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateRecipient.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDateRecipient.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateRecipient.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateRecipient.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDateRecipient.Caption = "Дата обращения";
            this.colDateRecipient.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colDateRecipient.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateRecipient.FieldName = "DateReceipt";
            this.colDateRecipient.Name = "colDateRecipient";
            this.colDateRecipient.OptionsColumn.FixedWidth = true;
            this.colDateRecipient.Visible = true;
            this.colDateRecipient.VisibleIndex = 0;
            this.colDateRecipient.Width = 100;
            // 
            // colDateProvided
            // 
            this.colDateProvided.AppearanceCell.Options.UseTextOptions = true;
            this.colDateProvided.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDateProvided.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateProvided.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateProvided.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDateProvided.Caption = "Дата выдачи";
            this.colDateProvided.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateProvided.FieldName = "DateReceiptPrint";
            this.colDateProvided.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
            this.colDateProvided.Name = "colDateProvided";
            this.colDateProvided.OptionsColumn.FixedWidth = true;
            this.colDateProvided.Visible = true;
            this.colDateProvided.VisibleIndex = 1;
            this.colDateProvided.Width = 125;
            // 
            // colDateWarning
            // 
            this.colDateWarning.AppearanceHeader.Options.UseTextOptions = true;
            this.colDateWarning.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDateWarning.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDateWarning.Caption = "Действителен по";
            this.colDateWarning.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colDateWarning.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateWarning.FieldName = "DateLiving";
            this.colDateWarning.Name = "colDateWarning";
            this.colDateWarning.OptionsColumn.FixedWidth = true;
            this.colDateWarning.Visible = true;
            this.colDateWarning.VisibleIndex = 2;
            this.colDateWarning.Width = 120;
            // 
            // colDrugName
            // 
            this.colDrugName.AppearanceCell.Options.UseTextOptions = true;
            this.colDrugName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDrugName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDrugName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDrugName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDrugName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDrugName.Caption = "Препарат";
            this.colDrugName.FieldName = "Drug.Name";
            this.colDrugName.Name = "colDrugName";
            this.colDrugName.OptionsColumn.AllowEdit = false;
            this.colDrugName.Visible = true;
            this.colDrugName.VisibleIndex = 3;
            this.colDrugName.Width = 100;
            // 
            // colDoctorFIO
            // 
            this.colDoctorFIO.AppearanceHeader.Options.UseTextOptions = true;
            this.colDoctorFIO.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDoctorFIO.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colDoctorFIO.Caption = "Врач";
            this.colDoctorFIO.FieldName = "DoctorFio";
            this.colDoctorFIO.Name = "colDoctorFIO";
            this.colDoctorFIO.OptionsColumn.AllowEdit = false;
            this.colDoctorFIO.Visible = true;
            this.colDoctorFIO.VisibleIndex = 4;
            this.colDoctorFIO.Width = 100;
            // 
            // colStampSeries
            // 
            this.colStampSeries.AppearanceCell.Options.UseTextOptions = true;
            this.colStampSeries.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStampSeries.AppearanceHeader.Options.UseTextOptions = true;
            this.colStampSeries.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStampSeries.Caption = "Серия бланка";
            this.colStampSeries.FieldName = "StampSeries";
            this.colStampSeries.Name = "colStampSeries";
            this.colStampSeries.OptionsColumn.AllowEdit = false;
            this.colStampSeries.OptionsColumn.FixedWidth = true;
            this.colStampSeries.Visible = true;
            this.colStampSeries.VisibleIndex = 5;
            this.colStampSeries.Width = 110;
            // 
            // colStampNumber
            // 
            this.colStampNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colStampNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStampNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colStampNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colStampNumber.Caption = "Номер бланка";
            this.colStampNumber.FieldName = "StampNumber";
            this.colStampNumber.Name = "colStampNumber";
            this.colStampNumber.OptionsColumn.AllowEdit = false;
            this.colStampNumber.OptionsColumn.FixedWidth = true;
            this.colStampNumber.Visible = true;
            this.colStampNumber.VisibleIndex = 6;
            this.colStampNumber.Width = 110;
            // 
            // colMedicalSupply
            // 
            this.colMedicalSupply.Caption = "Лекарственное обеспечение";
            this.colMedicalSupply.FieldName = "MedicalSupply.Name";
            this.colMedicalSupply.Name = "colMedicalSupply";
            this.colMedicalSupply.OptionsColumn.AllowEdit = false;
            // 
            // colInvalid
            // 
            this.colInvalid.Caption = "Признак недействительности";
            this.colInvalid.FieldName = "InvalidTypeItemName";
            this.colInvalid.Name = "colInvalid";
            this.colInvalid.OptionsColumn.AllowEdit = false;
            // 
            // colDateProvidedHide
            // 
            this.colDateProvidedHide.DisplayFormat.FormatString = "dd.MM.yyyy hh:mm:ss";
            this.colDateProvidedHide.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateProvidedHide.FieldName = "DateReceiptPrint";
            this.colDateProvidedHide.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateMonth;
            this.colDateProvidedHide.Name = "colDateProvidedHide";
            this.colDateProvidedHide.OptionsColumn.ShowInCustomizationForm = false;
            this.colDateProvidedHide.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // colDateWarningHide
            // 
            this.colDateWarningHide.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.colDateWarningHide.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDateWarningHide.FieldName = "DateLiving";
            this.colDateWarningHide.Name = "colDateWarningHide";
            this.colDateWarningHide.OptionsColumn.AllowEdit = false;
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitContainerControl1.LookAndFeel.SkinName = "Blue";
            this.splitContainerControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.splitContainerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainerControl1.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.patientPanelDetailControl);
            this.splitContainerControl1.Panel1.MinSize = 125;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.MinSize = 5;
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(788, 280);
            this.splitContainerControl1.SplitterPosition = 125;
            this.splitContainerControl1.TabIndex = 3;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.LookAndFeel.SkinName = "Blue";
            this.xtraTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 28);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(790, 334);
            this.xtraTabControl1.TabIndex = 8;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitContainerControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(788, 280);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // _benefitsJournal
            // 
            this._benefitsJournal.BestFitOnStartup = true;
            this._benefitsJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._benefitsJournal.ExceptionMessage = null;
            this._benefitsJournal.Location = new System.Drawing.Point(0, 0);
            this._benefitsJournal.MinimumSize = new System.Drawing.Size(0, 60);
            this._benefitsJournal.Name = "_benefitsJournal";
            this._benefitsJournal.Size = new System.Drawing.Size(788, 280);
            this._benefitsJournal.TabIndex = 3;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this._benefitsJournal);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(788, 280);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // patientPanelDetailControl
            // 
            this.patientPanelDetailControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.patientPanelDetailControl.Location = new System.Drawing.Point(0, 0);
            this.patientPanelDetailControl.Name = "patientPanelDetailControl";
            this.patientPanelDetailControl.ReadOnly = false;
            this.patientPanelDetailControl.Size = new System.Drawing.Size(788, 121);
            this.patientPanelDetailControl.TabIndex = 0;
            // 
            // patientPanelButtonPanelControl
            // 
            this.patientPanelButtonPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.patientPanelButtonPanelControl.Location = new System.Drawing.Point(0, 0);
            this.patientPanelButtonPanelControl.Name = "patientPanelButtonPanelControl";
            this.patientPanelButtonPanelControl.Size = new System.Drawing.Size(790, 28);
            this.patientPanelButtonPanelControl.TabIndex = 7;
            // 
            // PatientPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.patientPanelButtonPanelControl);
            this.Name = "PatientPanel";
            this.Size = new System.Drawing.Size(790, 362);
            ((System.ComponentModel.ISupportInitialize)(this.storageElementBindingSource)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource storageElementBindingSource;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn colDateRecipient;
        private DevExpress.XtraGrid.Columns.GridColumn colDateProvided;
        private DevExpress.XtraGrid.Columns.GridColumn colDateWarning;
        private DevExpress.XtraGrid.Columns.GridColumn colDrugName;
        private DevExpress.XtraGrid.Columns.GridColumn colDoctorFIO;
        private DevExpress.XtraGrid.Columns.GridColumn colStampSeries;
        private DevExpress.XtraGrid.Columns.GridColumn colStampNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colMedicalSupply;
        private DevExpress.XtraGrid.Columns.GridColumn colInvalid;
        private DevExpress.XtraGrid.Columns.GridColumn colDateProvidedHide;
        private DevExpress.XtraGrid.Columns.GridColumn colDateWarningHide;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private BenefitsJournal _benefitsJournal;
        private PatientPanelDetailControl patientPanelDetailControl;
        private PatientPanelButtonPanelControl patientPanelButtonPanelControl;
    } 
}
