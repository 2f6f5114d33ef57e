namespace Client {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarItem _createRegPrescriptionItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem5;
        private DevExpress.XtraNavBar.NavBarItem navBarItem6;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
        private DevExpress.XtraNavBar.NavBarGroup _warwhouseGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItem7;
        private DevExpress.XtraNavBar.NavBarItem navBarItem8;
        private DevExpress.XtraNavBar.NavBarItem navBarItem9;
        private DevExpress.XtraNavBar.NavBarItem navBarItem10;
        private DevExpress.XtraNavBar.NavBarItem navBarItem11;
        private DevExpress.XtraNavBar.NavBarItem navBarItem12;
        private DevExpress.XtraNavBar.NavBarGroup _adminGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItem13;
        private DevExpress.XtraNavBar.NavBarItem navBarItem14;
        private DevExpress.XtraNavBar.NavBarItem navBarItem16;
        private DevExpress.XtraNavBar.NavBarItem navBarItem15;
        private DevExpress.XtraNavBar.NavBarGroup _patientGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItem17;
        private DevExpress.XtraNavBar.NavBarItem _039PUItem;
        private DevExpress.XtraNavBar.NavBarItem _039RUItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem _userRoleManagement;
        private DevExpress.XtraNavBar.NavBarItem navBarItem2;
        private DevExpress.XtraNavBar.NavBarItem navBarItem18;
        private DevExpress.XtraNavBar.NavBarItem navBarItem19;
        private DevExpress.XtraNavBar.NavBarGroup _orderGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItem20;
        private DevExpress.XtraNavBar.NavBarItem navBarItem21;
        private DevExpress.XtraNavBar.NavBarItem navBarItem22;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem23;
        private DevExpress.XtraNavBar.NavBarItem navBarItem24;
        private DevExpress.XtraNavBar.NavBarItem navBarItem25;
        private DevExpress.XtraNavBar.NavBarItem navBarItem26;
        private DevExpress.XtraNavBar.NavBarItem navBarItem27;
        private DevExpress.XtraNavBar.NavBarItem _productsMovingReportItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem28;
        private DevExpress.XtraNavBar.NavBarItem navBarItem29;
        private DevExpress.XtraNavBar.NavBarItem navBarItem30;
        private DevExpress.XtraNavBar.NavBarItem navBarItem31;
        private DevExpress.XtraNavBar.NavBarItem navBarItem32;
        private DevExpress.XtraNavBar.NavBarItem _productsMovingAndRemains;
        private DevExpress.XtraNavBar.NavBarItem navBarItem33;
        private DevExpress.XtraNavBar.NavBarItem _addBenefitLink;
        private DevExpress.XtraNavBar.NavBarItem _removeBenefitLink;
        private DevExpress.XtraNavBar.NavBarItem navBarItem34;
        private DevExpress.XtraNavBar.NavBarItem navBarItem35;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel _organizationNameStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel _employeeNameStatus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel _subDivisionNameLabel;
        private DevExpress.XtraNavBar.NavBarItem navBarItem3;
        private DevExpress.XtraNavBar.NavBarItem navBarItem36;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
        private DevExpress.XtraNavBar.NavBarItem navBarItem37;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraNavBar.NavBarItem navBarItem38;
        private DevExpress.XtraNavBar.NavBarItem navBarItem39;
        private DevExpress.XtraNavBar.NavBarItem navBarItem40;
        private DevExpress.XtraNavBar.NavBarItem navBarItem41;
        private DevExpress.XtraNavBar.NavBarItem navBarItem42;
        private DevExpress.XtraNavBar.NavBarItem navBarItem43;
        private DevExpress.XtraNavBar.NavBarItem navBarItem44;
        private DevExpress.XtraNavBar.NavBarItem navBarItem45;
        private DevExpress.XtraNavBar.NavBarItem navBarItem46;
        private DevExpress.XtraNavBar.NavBarItem navBarItem47;
        private DevExpress.XtraNavBar.NavBarItem navBarItem48;
        private DevExpress.XtraNavBar.NavBarGroup _infoGroup;
        private DevExpress.XtraNavBar.NavBarItem navBarItem49;
        private DevExpress.XtraNavBar.NavBarItem navBarItem50;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFomsImport;
        private DevExpress.XtraNavBar.NavBarItem navBarItemPfrImport;
        private DevExpress.XtraNavBar.NavBarItem navBarItemFederalDoctorLicenseImport;
        private DevExpress.XtraNavBar.NavBarItem _customRemainsReport;
        private DevExpress.XtraNavBar.NavBarItem _customPrescriptionsReport;
        private DevExpress.XtraNavBar.NavBarItem _createFedPrescriptionItem;
        private DevExpress.XtraNavBar.NavBarItem _importPrescriptionNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _createSevenNosPrescriptionItem;
        private DevExpress.XtraNavBar.NavBarItem _stampNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _notImportedPrescBarItem;
        private DevExpress.XtraNavBar.NavBarItem _benefitsNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _prMonitoringNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _prCountNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _prCountByNosologyNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem51;
        private DevExpress.XtraNavBar.NavBarItem navBarItem52;
        private DevExpress.XtraNavBar.NavBarItem navBarItem53;
        private DevExpress.XtraNavBar.NavBarItem navBarItem54;
        private DevExpress.XtraNavBar.NavBarItem navBarItem55;
        private DevExpress.XtraNavBar.NavBarItem _diseaseDirectoryNavBarItem;
        private DevExpress.XtraNavBar.NavBarItem _mergePatientsBarItem;
        private DevExpress.XtraNavBar.NavBarItem _pharmGroupItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem56;
        private DevExpress.XtraNavBar.NavBarItem _purchaseTypeItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem57;
        private DevExpress.XtraNavBar.NavBarItem navBarItem58;
    
        // <summary>
        // Clean up any resources being used.
        // </summary>
        // <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private DevExpress.XtraNavBar.NavBarItem _onlsReportBarItem;
        private DevExpress.XtraNavBar.NavBarItem _pensionersReportBarItem;
        private DevExpress.XtraNavBar.NavBarItem _disabledReportBarItem;
        private DevExpress.XtraNavBar.NavBarItem navBarItem59;
        private DevExpress.XtraNavBar.NavBarItem navBarItem60;
        private DevExpress.XtraNavBar.NavBarItem navBarItem61;

        // <summary>
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this._infoGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem49 = new DevExpress.XtraNavBar.NavBarItem();
            this._patientGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this._createRegPrescriptionItem = new DevExpress.XtraNavBar.NavBarItem();
            this._addBenefitLink = new DevExpress.XtraNavBar.NavBarItem();
            this._removeBenefitLink = new DevExpress.XtraNavBar.NavBarItem();
            this._stampNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._createFedPrescriptionItem = new DevExpress.XtraNavBar.NavBarItem();
            this._createSevenNosPrescriptionItem = new DevExpress.XtraNavBar.NavBarItem();
            this._warwhouseGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem32 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem31 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem30 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem28 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem26 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem12 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem14 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem9 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem8 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem7 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem47 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem48 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem41 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem39 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem36 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem3 = new DevExpress.XtraNavBar.NavBarItem();
            this._039PUItem = new DevExpress.XtraNavBar.NavBarItem();
            this._039RUItem = new DevExpress.XtraNavBar.NavBarItem();
            this._benefitsNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._prMonitoringNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._prCountNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._prCountByNosologyNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._onlsReportBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._pensionersReportBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._disabledReportBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem59 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem2 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem35 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem34 = new DevExpress.XtraNavBar.NavBarItem();
            this._productsMovingAndRemains = new DevExpress.XtraNavBar.NavBarItem();
            this._productsMovingReportItem = new DevExpress.XtraNavBar.NavBarItem();
            this._customRemainsReport = new DevExpress.XtraNavBar.NavBarItem();
            this._customPrescriptionsReport = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem43 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem4 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem15 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem16 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem17 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem50 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem5 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem42 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem29 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem6 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem45 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem44 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem21 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem40 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem37 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem56 = new DevExpress.XtraNavBar.NavBarItem();
            this._adminGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem33 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem18 = new DevExpress.XtraNavBar.NavBarItem();
            this._userRoleManagement = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem13 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFomsImport = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemPfrImport = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemFederalDoctorLicenseImport = new DevExpress.XtraNavBar.NavBarItem();
            this._importPrescriptionNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._notImportedPrescBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._mergePatientsBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem60 = new DevExpress.XtraNavBar.NavBarItem();
            this._orderGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem27 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem25 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem24 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem57 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItem22 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem38 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem23 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem46 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem51 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem52 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem53 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem54 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem55 = new DevExpress.XtraNavBar.NavBarItem();
            this._diseaseDirectoryNavBarItem = new DevExpress.XtraNavBar.NavBarItem();
            this._pharmGroupItem = new DevExpress.XtraNavBar.NavBarItem();
            this._purchaseTypeItem = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem58 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem10 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem11 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem19 = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem20 = new DevExpress.XtraNavBar.NavBarItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this._organizationNameStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this._employeeNameStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this._subDivisionNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarItem61 = new DevExpress.XtraNavBar.NavBarItem();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this._infoGroup;
            this.navBarControl.AllowDrop = false;
            this.navBarControl.Appearance.Background.BackColor = System.Drawing.Color.Fuchsia;
            this.navBarControl.Appearance.Background.Options.UseBackColor = true;
            this.navBarControl.Appearance.GroupHeader.Options.UseTextOptions = true;
            this.navBarControl.Appearance.GroupHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarControl.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.navBarControl.ContentButtonHint = null;
            this.navBarControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[]
            {
                this._infoGroup,
                this._patientGroup,
                this._warwhouseGroup,
                this.navBarGroup2,
                this.navBarGroup4,
                this.navBarGroup3,
                this._adminGroup,
                this._orderGroup,
                this.navBarGroup1
            });
            this.navBarControl.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[]
            {
                this._createRegPrescriptionItem,
                this.navBarItem4,
                this.navBarItem5,
                this.navBarItem6,
                this.navBarItem7,
                this.navBarItem8,
                this.navBarItem9,
                this.navBarItem10,
                this.navBarItem11,
                this.navBarItem12,
                this.navBarItem13,
                this.navBarItem14,
                this.navBarItem15,
                this.navBarItem16,
                this.navBarItem17,
                this._039RUItem,
                this._039PUItem,
                this.navBarItem1,
                this._userRoleManagement,
                this.navBarItem2,
                this.navBarItem18,
                this.navBarItem19,
                this.navBarItem20,
                this.navBarItem21,
                this.navBarItem22,
                this.navBarItem23,
                this.navBarItem24,
                this.navBarItem25,
                this.navBarItem26,
                this.navBarItem27,
                this._productsMovingReportItem,
                this.navBarItem28,
                this.navBarItem29,
                this.navBarItem30,
                this.navBarItem31,
                this.navBarItem32,
                this._productsMovingAndRemains,
                this.navBarItem33,
                this._addBenefitLink,
                this._removeBenefitLink,
                this.navBarItem34,
                this.navBarItem35,
                this.navBarItem3,
                this.navBarItem36,
                this.navBarItem37,
                this.navBarItem38,
                this.navBarItem39,
                this.navBarItem40,
                this.navBarItem41,
                this.navBarItem42,
                this.navBarItem43,
                this.navBarItem44,
                this.navBarItem45,
                this.navBarItem46,
                this.navBarItem47,
                this.navBarItem48,
                this.navBarItem49,
                this.navBarItem50,
                this.navBarItemFomsImport,
                this.navBarItemPfrImport,
                this.navBarItemFederalDoctorLicenseImport,
                this._customRemainsReport,
                this._customPrescriptionsReport,
                this._createFedPrescriptionItem,
                this._importPrescriptionNavBarItem,
                this._createSevenNosPrescriptionItem,
                this._stampNavBarItem,
                this._notImportedPrescBarItem,
                this._benefitsNavBarItem,
                this._prMonitoringNavBarItem,
                this._prCountNavBarItem,
                this._prCountByNosologyNavBarItem,
                this.navBarItem51,
                this.navBarItem52,
                this.navBarItem53,
                this.navBarItem54,
                this.navBarItem55,
                this._diseaseDirectoryNavBarItem,
                this._mergePatientsBarItem,
                this._pharmGroupItem,
                this.navBarItem56,
                this._purchaseTypeItem,
                this.navBarItem57,
                this.navBarItem58,
                this._onlsReportBarItem,
                this._pensionersReportBarItem,
                this._disabledReportBarItem,
                this.navBarItem59,
                this.navBarItem60,
                this.navBarItem61
            });
            this.navBarControl.Location = new System.Drawing.Point(0, 0);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.navBarControl.OptionsNavPane.ExpandedWidth = 200;
            this.navBarControl.Size = new System.Drawing.Size(219, 649);
            this.navBarControl.TabIndex = 3;
            this.navBarControl.Tag = "Warehouse";
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.View = new DevExpress.XtraNavBar.ViewInfo.SkinExplorerBarViewInfoRegistrator();
            // 
            // _infoGroup
            // 
            this._infoGroup.Caption = "Информация";
            this._infoGroup.Expanded = true;
            this._infoGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem49)});
            this._infoGroup.Name = "_infoGroup";
            // 
            // navBarItem49
            // 
            this.navBarItem49.Caption = "Информация о версиях";
            this.navBarItem49.Name = "navBarItem49";
            this.navBarItem49.Tag = "*all*";
            this.navBarItem49.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem49_LinkClicked);
            // 
            // _patientGroup
            // 
            this._patientGroup.Caption = "Документы";
            this._patientGroup.Expanded = true;
            this._patientGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this._createRegPrescriptionItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._addBenefitLink),
            new DevExpress.XtraNavBar.NavBarItemLink(this._removeBenefitLink),
            new DevExpress.XtraNavBar.NavBarItemLink(this._stampNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._createFedPrescriptionItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._createSevenNosPrescriptionItem)});
            this._patientGroup.Name = "_patientGroup";
            this._patientGroup.SmallImage = global::Client.Properties.Resources.Документы;
            this._patientGroup.Tag = "Lpu";
            // 
            // _createRegPrescriptionItem
            // 
            this._createRegPrescriptionItem.Caption = "Выписать рецепт (рег. льгота)";
            this._createRegPrescriptionItem.Name = "_createRegPrescriptionItem";
            this._createRegPrescriptionItem.Tag = "WriteOutPrescription";
            this._createRegPrescriptionItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem2_LinkClicked);
            // 
            // _addBenefitLink
            // 
            this._addBenefitLink.Caption = "Поставить льготника на учет";
            this._addBenefitLink.Name = "_addBenefitLink";
            this._addBenefitLink.Tag = "AddBenefit AddFedBenefitToAnotherTownPatient";
            this._addBenefitLink.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._addBenefitLink_LinkClicked);
            // 
            // _removeBenefitLink
            // 
            this._removeBenefitLink.Caption = "Снять льготника с учета";
            this._removeBenefitLink.Name = "_removeBenefitLink";
            this._removeBenefitLink.Tag = "RemoveBenefit";
            this._removeBenefitLink.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._removeBenefitLink_LinkClicked);
            // 
            // _stampNavBarItem
            // 
            this._stampNavBarItem.Caption = "Штамп";
            this._stampNavBarItem.Name = "_stampNavBarItem";
            this._stampNavBarItem.Tag = "WriteOutPrescription";
            this._stampNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.StampNavBarItem_LinkClicked);
            // 
            // _createFedPrescriptionItem
            // 
            this._createFedPrescriptionItem.Caption = "Выписать рецепт (фед. льгота)";
            this._createFedPrescriptionItem.Name = "_createFedPrescriptionItem";
            this._createFedPrescriptionItem.Tag = "WriteOutPrescription";
            this._createFedPrescriptionItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.СreateFedPrescriptionItem_LinkClicked);
            // 
            // _createSevenNosPrescriptionItem
            // 
            this._createSevenNosPrescriptionItem.Caption = "Выписать рецепт (7 ноз.)";
            this._createSevenNosPrescriptionItem.Name = "_createSevenNosPrescriptionItem";
            this._createSevenNosPrescriptionItem.Tag = "WriteOutPrescription";
            this._createSevenNosPrescriptionItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.CreateSevenNosPrescriptionItem_LinkClicked);
            // 
            // _warwhouseGroup
            // 
            this._warwhouseGroup.Caption = "Документы";
            this._warwhouseGroup.Expanded = true;
            this._warwhouseGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem32),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem31),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem30),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem28),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem26),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem12),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem14),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem9),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem8),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem7),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem47),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem48)});
            this._warwhouseGroup.Name = "_warwhouseGroup";
            this._warwhouseGroup.SmallImage = global::Client.Properties.Resources.Документы;
            this._warwhouseGroup.Tag = "Warehouse";
            // 
            // navBarItem32
            // 
            this.navBarItem32.Caption = "Возврат поставщику";
            this.navBarItem32.Name = "navBarItem32";
            this.navBarItem32.Tag = "Warehouse";
            this.navBarItem32.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem32_LinkClicked);
            // 
            // navBarItem31
            // 
            this.navBarItem31.Appearance.Options.UseTextOptions = true;
            this.navBarItem31.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem31.Caption = "Перемещение аптека - аптека";
            this.navBarItem31.Name = "navBarItem31";
            this.navBarItem31.Tag = "WarehousePharmacy";
            this.navBarItem31.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem31_LinkClicked);
            // 
            // navBarItem30
            // 
            this.navBarItem30.Caption = "Возврат из аптеки на склад";
            this.navBarItem30.Name = "navBarItem30";
            this.navBarItem30.Tag = "WarehousePharmacy";
            this.navBarItem30.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem30_LinkClicked);
            // 
            // navBarItem28
            // 
            this.navBarItem28.Caption = "Перемещение ЛС в аптеку";
            this.navBarItem28.Name = "navBarItem28";
            this.navBarItem28.Tag = "Warehouse";
            this.navBarItem28.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem28_LinkClicked);
            // 
            // navBarItem26
            // 
            this.navBarItem26.Caption = "Списание ЛС";
            this.navBarItem26.Name = "navBarItem26";
            this.navBarItem26.Tag = "Warehouse";
            this.navBarItem26.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem26_LinkClicked);
            // 
            // navBarItem12
            // 
            this.navBarItem12.Caption = "Поступление ЛС";
            this.navBarItem12.Name = "navBarItem12";
            this.navBarItem12.Tag = "EditInvoiceInDistributionDepartment EditInvoiceCW";
            this.navBarItem12.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem12_LinkClicked);
            // 
            // navBarItem14
            // 
            this.navBarItem14.Caption = "Перемещение ЛС";
            this.navBarItem14.Name = "navBarItem14";
            this.navBarItem14.Tag = "Warehouse";
            this.navBarItem14.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem14_LinkClicked);
            // 
            // navBarItem9
            // 
            this.navBarItem9.Caption = "Расчетный счет";
            this.navBarItem9.Name = "navBarItem9";
            this.navBarItem9.Tag = "";
            this.navBarItem9.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem9_LinkClicked);
            // 
            // navBarItem8
            // 
            this.navBarItem8.Caption = "Договор";
            this.navBarItem8.Name = "navBarItem8";
            this.navBarItem8.Tag = "";
            this.navBarItem8.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem8_LinkClicked);
            // 
            // navBarItem7
            // 
            this.navBarItem7.Caption = "Банк";
            this.navBarItem7.Name = "navBarItem7";
            this.navBarItem7.Tag = "";
            this.navBarItem7.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem7_LinkClicked);
            // 
            // navBarItem47
            // 
            this.navBarItem47.Caption = "Ввод первичных остатков";
            this.navBarItem47.Name = "navBarItem47";
            this.navBarItem47.Tag = "InputOldDrugs";
            this.navBarItem47.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem47_LinkClicked);
            // 
            // navBarItem48
            // 
            this.navBarItem48.Caption = "Ввод закупок";
            this.navBarItem48.Name = "navBarItem48";
            this.navBarItem48.Tag = "EditPurchase";
            this.navBarItem48.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem48_LinkClicked);
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Отчетность";
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem41),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem39),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem36),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem3),
            new DevExpress.XtraNavBar.NavBarItemLink(this._039PUItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._039RUItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._benefitsNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._prMonitoringNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._prCountNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._prCountByNosologyNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._onlsReportBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._pensionersReportBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._disabledReportBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem59)});
            this.navBarGroup2.Name = "navBarGroup2";
            this.navBarGroup2.SmallImage = global::Client.Properties.Resources.Отчетность;
            this.navBarGroup2.Tag = "PharmacyWarehouse";
            // 
            // navBarItem41
            // 
            this.navBarItem41.Appearance.Options.UseTextOptions = true;
            this.navBarItem41.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem41.Caption = "Справочник врачей и фельдшеров";
            this.navBarItem41.Name = "navBarItem41";
            this.navBarItem41.Tag = "ShowUzoReports";
            this.navBarItem41.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem41_LinkClicked);
            // 
            // navBarItem39
            // 
            this.navBarItem39.Caption = "Перечень ЛПУ";
            this.navBarItem39.Name = "navBarItem39";
            this.navBarItem39.Tag = "ShowUzoReports";
            this.navBarItem39.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem39_LinkClicked);
            // 
            // navBarItem36
            // 
            this.navBarItem36.Appearance.Options.UseTextOptions = true;
            this.navBarItem36.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem36.Caption = "Приложение 4 к закону ФОМС от 30.12.2004 №92";
            this.navBarItem36.Name = "navBarItem36";
            this.navBarItem36.Tag = "ShowUzoReports";
            this.navBarItem36.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem36_LinkClicked);
            // 
            // navBarItem3
            // 
            this.navBarItem3.Appearance.Options.UseTextOptions = true;
            this.navBarItem3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem3.Caption = "Приложение 2 к закону ФОМС от 30.12.2004 №92";
            this.navBarItem3.Name = "navBarItem3";
            this.navBarItem3.Tag = "ShowUzoReports";
            this.navBarItem3.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem3_LinkClicked_1);
            // 
            // _039PUItem
            // 
            this._039PUItem.Caption = "Форма 039-ПУ";
            this._039PUItem.Name = "_039PUItem";
            this._039PUItem.Tag = "ShowLPUReport";
            this._039PUItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._039PUItem_LinkClicked);
            // 
            // _039RUItem
            // 
            this._039RUItem.Caption = "Форма 039-РУ";
            this._039RUItem.Name = "_039RUItem";
            this._039RUItem.Tag = "ShowPharmacyReports";
            this._039RUItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._039RUItem_LinkClicked);
            // 
            // _benefitsNavBarItem
            // 
            this._benefitsNavBarItem.Caption = "Список льготников";
            this._benefitsNavBarItem.Name = "_benefitsNavBarItem";
            this._benefitsNavBarItem.Tag = "ShowLPUReport";
            this._benefitsNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.BenefitsNavBarItem_LinkClicked);
            // 
            // _prMonitoringNavBarItem
            // 
            this._prMonitoringNavBarItem.Caption = "Контроль выписки рецептов";
            this._prMonitoringNavBarItem.Name = "_prMonitoringNavBarItem";
            this._prMonitoringNavBarItem.Tag = "ShowLPUReport";
            this._prMonitoringNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.PrMonitoringNavBarItem_LinkClicked);
            // 
            // _prCountNavBarItem
            // 
            this._prCountNavBarItem.Caption = "Сведения о количестве рецептов";
            this._prCountNavBarItem.Name = "_prCountNavBarItem";
            this._prCountNavBarItem.Tag = "ShowLPUReport";
            this._prCountNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.PrCountNavBarItem_LinkClicked);
            // 
            // _prCountByNosologyNavBarItem
            // 
            this._prCountByNosologyNavBarItem.Appearance.Options.UseTextOptions = true;
            this._prCountByNosologyNavBarItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._prCountByNosologyNavBarItem.Caption = "Сведения о количестве рецептов по нозологиям";
            this._prCountByNosologyNavBarItem.Name = "_prCountByNosologyNavBarItem";
            this._prCountByNosologyNavBarItem.Tag = "ShowLPUReport";
            this._prCountByNosologyNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.PrCountByNosologyNavBarItem_LinkClicked);
            // 
            // _onlsReportBarItem
            // 
            this._onlsReportBarItem.Appearance.Options.UseTextOptions = true;
            this._onlsReportBarItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._onlsReportBarItem.Caption = "Отчет ОНЛС (для Росздравнадзора)";
            this._onlsReportBarItem.Name = "_onlsReportBarItem";
            this._onlsReportBarItem.Tag = "ShowUzoReports";
            this._onlsReportBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.OnlsReportBarItem_LinkClicked);
            // 
            // _pensionersReportBarItem
            // 
            this._pensionersReportBarItem.Caption = "Пенсионеры";
            this._pensionersReportBarItem.Name = "_pensionersReportBarItem";
            this._pensionersReportBarItem.Tag = "ShowUzoReports";
            this._pensionersReportBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._pensionersReportBarItem_LinkClicked);
            // 
            // _disabledReportBarItem
            // 
            this._disabledReportBarItem.Caption = "Инвалиды";
            this._disabledReportBarItem.Name = "_disabledReportBarItem";
            this._disabledReportBarItem.Tag = "ShowUzoReports";
            this._disabledReportBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._disabledReportBarItem_LinkClicked);
            // 
            // navBarItem59
            // 
            this.navBarItem59.Appearance.Options.UseTextOptions = true;
            this.navBarItem59.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem59.Caption = "Сведения о количестве рецептов по категориям";
            this.navBarItem59.Name = "navBarItem59";
            this.navBarItem59.Tag = "ShowLPUReport";
            this.navBarItem59.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem59_LinkClicked);
            // 
            // navBarGroup4
            // 
            this.navBarGroup4.Caption = "Товарные отчеты";
            this.navBarGroup4.Expanded = true;
            this.navBarGroup4.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem2),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem35),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem34),
            new DevExpress.XtraNavBar.NavBarItemLink(this._productsMovingAndRemains),
            new DevExpress.XtraNavBar.NavBarItemLink(this._productsMovingReportItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._customRemainsReport),
            new DevExpress.XtraNavBar.NavBarItemLink(this._customPrescriptionsReport)});
            this.navBarGroup4.Name = "navBarGroup4";
            this.navBarGroup4.SmallImage = global::Client.Properties.Resources.Отчетность;
            // 
            // navBarItem2
            // 
            this.navBarItem2.Caption = "Остаток на складе";
            this.navBarItem2.Name = "navBarItem2";
            this.navBarItem2.Tag = "ShowWarehouseReports";
            this.navBarItem2.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem2_LinkClicked_1);
            // 
            // navBarItem35
            // 
            this.navBarItem35.Caption = "Инвентаризация";
            this.navBarItem35.Name = "navBarItem35";
            this.navBarItem35.Tag = "ShowWarehouseReports ";
            this.navBarItem35.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem35_LinkClicked);
            // 
            // navBarItem34
            // 
            this.navBarItem34.Caption = "Карточка товара";
            this.navBarItem34.Name = "navBarItem34";
            this.navBarItem34.Tag = "ShowWarehouseReports";
            this.navBarItem34.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem34_LinkClicked);
            // 
            // _productsMovingAndRemains
            // 
            this._productsMovingAndRemains.Caption = "Ведомость движения товаров";
            this._productsMovingAndRemains.Name = "_productsMovingAndRemains";
            this._productsMovingAndRemains.Tag = "ShowWarehouseReports ";
            this._productsMovingAndRemains.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._productsMovingAndRemains_LinkClicked);
            // 
            // _productsMovingReportItem
            // 
            this._productsMovingReportItem.Caption = "Движение товаров";
            this._productsMovingReportItem.Name = "_productsMovingReportItem";
            this._productsMovingReportItem.Tag = "ShowWarehouseReports";
            this._productsMovingReportItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._productsMovingReportItem_LinkClicked);
            // 
            // _customRemainsReport
            // 
            this._customRemainsReport.Caption = "Остатки и движение товара";
            this._customRemainsReport.Name = "_customRemainsReport";
            this._customRemainsReport.Tag = "ShowWarehouseReports ";
            this._customRemainsReport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.СustomRemainsReport_LinkClicked);

            // 
            // _customPrescriptionsReport
            // 
            this._customPrescriptionsReport.Caption = "Реестр рецептов";
            this._customPrescriptionsReport.Name = "_customPrescriptionsReport";
            this._customPrescriptionsReport.Tag = "ShowWarehouseReports ShowLPUReport";
            this._customPrescriptionsReport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.CustomPrescriptionsReport_LinkClicked);
            // 
            // navBarGroup3
            // 
            this.navBarGroup3.AppearanceBackground.Font = new System.Drawing.Font("Tahoma", 10F);
            this.navBarGroup3.AppearanceBackground.Options.UseFont = true;
            this.navBarGroup3.Caption = "Журналы";
            this.navBarGroup3.Expanded = true;
            this.navBarGroup3.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem43),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem4),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem15),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem16),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem17),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem50),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem5),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem1),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem42),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem29),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem6),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem45),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem44),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem21),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem40),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem37),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem56)});
            this.navBarGroup3.Name = "navBarGroup3";
            this.navBarGroup3.SmallImage = global::Client.Properties.Resources.Журналы;
            this.navBarGroup3.Tag = "LpuPharmacyWarehouseAdmin";
            // 
            // navBarItem43
            // 
            this.navBarItem43.Caption = "Журнал закупок";
            this.navBarItem43.Name = "navBarItem43";
            this.navBarItem43.Tag = "ShowPurchaseJournal";
            this.navBarItem43.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem43_LinkClicked);
            // 
            // navBarItem4
            // 
            this.navBarItem4.Caption = "Журнал рецептов";
            this.navBarItem4.Name = "navBarItem4";
            this.navBarItem4.Tag = "ShowPrescriptionJournal";
            this.navBarItem4.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem4_LinkClicked);
            // 
            // navBarItem15
            // 
            this.navBarItem15.Caption = "Выписанные рецепты";
            this.navBarItem15.Name = "navBarItem15";
            this.navBarItem15.Tag = "ShowWriteOutPrescriptionJournal";
            this.navBarItem15.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem15_LinkClicked);
            // 
            // navBarItem16
            // 
            this.navBarItem16.Caption = "Отпущенные рецепты";
            this.navBarItem16.Name = "navBarItem16";
            this.navBarItem16.Tag = "ShowReleasePrescriptionJournal ShowAllOrgsReleasePrescriptionJournal";
            this.navBarItem16.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem16_LinkClicked);
            // 
            // navBarItem17
            // 
            this.navBarItem17.Caption = "Отсроченные рецепты";
            this.navBarItem17.Name = "navBarItem17";
            this.navBarItem17.Tag = "ShowDeferPrescriptionJournal";
            this.navBarItem17.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem17_LinkClicked);
            // 
            // navBarItem50
            // 
            this.navBarItem50.Caption = "Удаленные рецепты";
            this.navBarItem50.Name = "navBarItem50";
            this.navBarItem50.Tag = "ShowWriteOutPrescriptionJournal";
            this.navBarItem50.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem50_LinkClicked);
            // 
            // navBarItem5
            // 
            this.navBarItem5.Caption = "Журнал пациентов";
            this.navBarItem5.Name = "navBarItem5";
            this.navBarItem5.Tag = "ShowPatientJournal";
            this.navBarItem5.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem5_LinkClicked);
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "Журнал документов";
            this.navBarItem1.Name = "navBarItem1";
            this.navBarItem1.Tag = "ShowDocumentJournal";
            this.navBarItem1.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem1_LinkClicked_1);
            // 
            // navBarItem42
            // 
            this.navBarItem42.Caption = "Реестр документов";
            this.navBarItem42.Name = "navBarItem42";
            this.navBarItem42.Tag = "ShowWarehouseReports";
            this.navBarItem42.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem42_LinkClicked);
            // 
            // navBarItem29
            // 
            this.navBarItem29.Caption = "Журнал ЛС (аптека)";
            this.navBarItem29.Name = "navBarItem29";
            this.navBarItem29.Tag = "ShowPharmacyDrugJournal";
            this.navBarItem29.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem29_LinkClicked);
            // 
            // navBarItem6
            // 
            this.navBarItem6.Caption = "Журнал ЛС";
            this.navBarItem6.Name = "navBarItem6";
            this.navBarItem6.Tag = "ShowWarehouseDrugJournal";
            this.navBarItem6.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem6_LinkClicked);
            // 
            // navBarItem45
            // 
            this.navBarItem45.Caption = "Список поступлений";
            this.navBarItem45.Name = "navBarItem45";
            this.navBarItem45.Tag = "ShowWarehouseReports";
            this.navBarItem45.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem45_LinkClicked);
            // 
            // navBarItem44
            // 
            this.navBarItem44.Appearance.Options.UseTextOptions = true;
            this.navBarItem44.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem44.Caption = "Неоприходованный товар";
            this.navBarItem44.Name = "navBarItem44";
            this.navBarItem44.Tag = "ShowWarehouseDrugJournal";
            this.navBarItem44.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem44_LinkClicked);
            // 
            // navBarItem21
            // 
            this.navBarItem21.Caption = "Журнал деклараций";
            this.navBarItem21.Name = "navBarItem21";
            this.navBarItem21.Tag = "ShowCertificateJournal";
            this.navBarItem21.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem21_LinkClicked);
            // 
            // navBarItem40
            // 
            this.navBarItem40.Caption = "Журнал врачей";
            this.navBarItem40.Name = "navBarItem40";
            this.navBarItem40.Tag = "ShowDoctorJournal";
            this.navBarItem40.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem40_LinkClicked);
            // 
            // navBarItem37
            // 
            this.navBarItem37.Caption = "Журнал льгот";
            this.navBarItem37.Name = "navBarItem37";
            this.navBarItem37.Tag = "ShowBenefitJournal";
            this.navBarItem37.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem37_LinkClicked);
            // 
            // navBarItem56
            // 
            this.navBarItem56.Caption = "Журнал заявок от ЛПУ";
            this.navBarItem56.Name = "navBarItem56";
            this.navBarItem56.Tag = "ShowAllOrders";
            this.navBarItem56.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem56_LinkClicked);
            // 
            // _adminGroup
            // 
            this._adminGroup.Caption = "Администрирование";
            this._adminGroup.Expanded = true;
            this._adminGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem33),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem18),
            new DevExpress.XtraNavBar.NavBarItemLink(this._userRoleManagement),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem13),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFomsImport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemPfrImport),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemFederalDoctorLicenseImport),
            new DevExpress.XtraNavBar.NavBarItemLink(this._importPrescriptionNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._notImportedPrescBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._mergePatientsBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem60),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem61)});
            this._adminGroup.Name = "_adminGroup";
            this._adminGroup.SmallImage = global::Client.Properties.Resources.Консоль_администратора;
            this._adminGroup.Tag = "Admin";
            // 
            // navBarItem33
            // 
            this.navBarItem33.Appearance.Options.UseTextOptions = true;
            this.navBarItem33.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem33.Caption = "Добавление ролей работникам";
            this.navBarItem33.Name = "navBarItem33";
            this.navBarItem33.Tag = "EditUse1r AddUserRole1s RemoveUserRole1s";
            this.navBarItem33.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem33_LinkClicked);
            // 
            // navBarItem18
            // 
            this.navBarItem18.Caption = "Управление пользователями";
            this.navBarItem18.Name = "navBarItem18";
            this.navBarItem18.Tag = "EditUser AddUserRoles RemoveUserRoles";
            this.navBarItem18.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem18_LinkClicked);
            // 
            // _userRoleManagement
            // 
            this._userRoleManagement.Appearance.Options.UseTextOptions = true;
            this._userRoleManagement.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._userRoleManagement.Caption = "Управление ролями";
            this._userRoleManagement.Name = "_userRoleManagement";
            this._userRoleManagement.Tag = "EditUser AddUserRoles RemoveUserRoles";
            this._userRoleManagement.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._userRoleManagement_ItemChanged);
            // 
            // navBarItem13
            // 
            this.navBarItem13.Caption = "Добавление файлов";
            this.navBarItem13.Name = "navBarItem13";
            this.navBarItem13.Tag = "AddFilesToServer";
            this.navBarItem13.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem13_LinkClicked);
            // 
            // navBarItemFomsImport
            // 
            this.navBarItemFomsImport.Caption = "Импорт базы ФОМС";
            this.navBarItemFomsImport.Name = "navBarItemFomsImport";
            this.navBarItemFomsImport.Tag = "FomsImport";
            this.navBarItemFomsImport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFomsImport_LinkClicked);
            // 
            // navBarItemPfrImport
            // 
            this.navBarItemPfrImport.Caption = "Импорт базы ПФР";
            this.navBarItemPfrImport.Name = "navBarItemPfrImport";
            this.navBarItemPfrImport.Tag = "PfrImport";
            this.navBarItemPfrImport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemPfrImport_LinkClicked);
            // 
            // navBarItemFederalDoctorLicenseImport
            // 
            this.navBarItemFederalDoctorLicenseImport.Caption = "Импорт прав врачей";
            this.navBarItemFederalDoctorLicenseImport.Name = "navBarItemFederalDoctorLicenseImport";
            this.navBarItemFederalDoctorLicenseImport.Tag = "FederalDoctorCertificateImport";
            this.navBarItemFederalDoctorLicenseImport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItemFederalDoctorLicenseImport_LinkClicked);
            // 
            // _importPrescriptionNavBarItem
            // 
            this._importPrescriptionNavBarItem.Caption = "Импорт рецептов";
            this._importPrescriptionNavBarItem.Name = "_importPrescriptionNavBarItem";
            this._importPrescriptionNavBarItem.Tag = "EfarmaPrescriptionImport";
            this._importPrescriptionNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.ImportPrescriptionNavBarItem_LinkClicked);
            // 
            // _notImportedPrescBarItem
            // 
            this._notImportedPrescBarItem.Caption = "Неимпортированные рецепты";
            this._notImportedPrescBarItem.Name = "_notImportedPrescBarItem";
            this._notImportedPrescBarItem.Tag = "ManageAllOrganizations";
            this._notImportedPrescBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.NotImportedPrescBarItem_LinkClicked);
            // 
            // _mergePatientsBarItem
            // 
            this._mergePatientsBarItem.Caption = "Удаление двойников";
            this._mergePatientsBarItem.Name = "_mergePatientsBarItem";
            this._mergePatientsBarItem.Tag = "ManageAllOrganizations";
            this._mergePatientsBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.MergePatientsBarItem_LinkClicked);
            // 
            // navBarItem60
            // 
            this.navBarItem60.Caption = "Импорт (7 нозологий)";
            this.navBarItem60.Name = "navBarItem60";
            this.navBarItem60.Tag = "PfrImport";
            this.navBarItem60.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem60_LinkClicked);
            // 
            // _orderGroup
            // 
            this._orderGroup.Caption = "Заявка на закупку ЛС";
            this._orderGroup.Expanded = true;
            this._orderGroup.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem27),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem25),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem24),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem57)});
            this._orderGroup.Name = "_orderGroup";
            this._orderGroup.SmallImage = global::Client.Properties.Resources.Разнарядка;
            this._orderGroup.Tag = "LpuWarehouse";
            // 
            // navBarItem27
            // 
            this.navBarItem27.Caption = "Заявка на закупку ЛС [склад]";
            this.navBarItem27.Name = "navBarItem27";
            this.navBarItem27.Tag = "";
            this.navBarItem27.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem27_LinkClicked);
            // 
            // navBarItem25
            // 
            this.navBarItem25.Caption = "Создать заявку на закупку";
            this.navBarItem25.Name = "navBarItem25";
            this.navBarItem25.Tag = "CreateAndEditOrder";
            this.navBarItem25.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem25_LinkClicked);
            // 
            // navBarItem24
            // 
            this.navBarItem24.Caption = "Сводная заявка на закупки";
            this.navBarItem24.Name = "navBarItem24";
            this.navBarItem24.Tag = "CreateAndEditSummaryOrder";
            this.navBarItem24.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem24_LinkClicked);
            // 
            // navBarItem57
            // 
            this.navBarItem57.Caption = "Шаблон заявки";
            this.navBarItem57.Name = "navBarItem57";
            this.navBarItem57.Tag = "CreateAndEditSummaryOrder";
            this.navBarItem57.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem57_LinkClicked);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Caption = "Справочники";
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem22),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem38),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem23),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem46),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem51),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem52),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem53),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem54),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem55),
            new DevExpress.XtraNavBar.NavBarItemLink(this._diseaseDirectoryNavBarItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._pharmGroupItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this._purchaseTypeItem),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem58)});
            this.navBarGroup1.Name = "navBarGroup1";
            this.navBarGroup1.SmallImage = global::Client.Properties.Resources.Справочники;
            this.navBarGroup1.Tag = "Warehouse";
            // 
            // navBarItem22
            // 
            this.navBarItem22.Caption = "Организации";
            this.navBarItem22.Name = "navBarItem22";
            this.navBarItem22.Tag = "ShowOrganizationDictionary";
            this.navBarItem22.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem22_LinkClicked);
            // 
            // navBarItem38
            // 
            this.navBarItem38.Caption = "Справочник МнН ЛС";
            this.navBarItem38.Name = "navBarItem38";
            this.navBarItem38.Tag = "ShowDrugsDictionary";
            this.navBarItem38.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem38_LinkClicked);
            // 
            // navBarItem23
            // 
            this.navBarItem23.Caption = "Справочник ТрН ЛС";
            this.navBarItem23.Name = "navBarItem23";
            this.navBarItem23.Tag = "ShowDrugsDictionary";
            this.navBarItem23.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem23_LinkClicked);
            // 
            // navBarItem46
            // 
            this.navBarItem46.Caption = "Справочник ЛС";
            this.navBarItem46.Name = "navBarItem46";
            this.navBarItem46.Tag = "ShowDrugsDictionary";
            this.navBarItem46.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem46_LinkClicked);
            // 
            // navBarItem51
            // 
            this.navBarItem51.Appearance.Options.UseTextOptions = true;
            this.navBarItem51.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem51.Caption = "Справочник льготные категории";
            this.navBarItem51.Name = "navBarItem51";
            this.navBarItem51.Tag = "EditDirectory";
            this.navBarItem51.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem51_LinkClicked);
            // 
            // navBarItem52
            // 
            this.navBarItem52.Caption = "Справочник фармгрупп";
            this.navBarItem52.Name = "navBarItem52";
            this.navBarItem52.Tag = "EditDirectory";
            this.navBarItem52.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem52_LinkClicked);
            // 
            // navBarItem53
            // 
            this.navBarItem53.Caption = "Справочник лек. форм";
            this.navBarItem53.Name = "navBarItem53";
            this.navBarItem53.Tag = "EditDirectory";
            this.navBarItem53.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem53_LinkClicked);
            // 
            // navBarItem54
            // 
            this.navBarItem54.Appearance.Options.UseTextOptions = true;
            this.navBarItem54.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem54.Caption = "Справочник единиц измерения";
            this.navBarItem54.Name = "navBarItem54";
            this.navBarItem54.Tag = "EditDirectory";
            this.navBarItem54.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem54_LinkClicked);
            // 
            // navBarItem55
            // 
            this.navBarItem55.Appearance.Options.UseTextOptions = true;
            this.navBarItem55.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem55.Caption = "Справочник наим. упаковок";
            this.navBarItem55.Name = "navBarItem55";
            this.navBarItem55.Tag = "EditDirectory";
            this.navBarItem55.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem55_LinkClicked);
            // 
            // _diseaseDirectoryNavBarItem
            // 
            this._diseaseDirectoryNavBarItem.Caption = "МКБ";
            this._diseaseDirectoryNavBarItem.Name = "_diseaseDirectoryNavBarItem";
            this._diseaseDirectoryNavBarItem.Tag = "ViewMKB";
            this._diseaseDirectoryNavBarItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.DiseaseDirectoryNavBarItem_LinkClicked);
            // 
            // _pharmGroupItem
            // 
            this._pharmGroupItem.Caption = "Справочник фармгрупп (665)";
            this._pharmGroupItem.Name = "_pharmGroupItem";
            this._pharmGroupItem.Tag = "EditDirectory";
            this._pharmGroupItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.PharmGroupItem_LinkClicked);
            // 
            // _purchaseTypeItem
            // 
            this._purchaseTypeItem.Caption = "Справочник методов закупки";
            this._purchaseTypeItem.Name = "_purchaseTypeItem";
            this._purchaseTypeItem.Tag = "EditDirectory";
            this._purchaseTypeItem.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this._purchaseTypeItem_LinkClicked);
            // 
            // navBarItem58
            // 
            this.navBarItem58.Caption = "Справочник МНН (закупки)";
            this.navBarItem58.Name = "navBarItem58";
            this.navBarItem58.Tag = "CreateAndEditSummaryOrder";
            this.navBarItem58.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem58_LinkClicked);
            // 
            // navBarItem10
            // 
            this.navBarItem10.Caption = "Контрагент";
            this.navBarItem10.Name = "navBarItem10";
            this.navBarItem10.Tag = "Warehouse";
            this.navBarItem10.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem10_LinkClicked);
            // 
            // navBarItem11
            // 
            this.navBarItem11.Caption = "Журнал контрагентов";
            this.navBarItem11.Name = "navBarItem11";
            this.navBarItem11.Tag = "Admin";
            this.navBarItem11.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem11_LinkClicked);
            // 
            // navBarItem19
            // 
            this.navBarItem19.Caption = "Сертификат";
            this.navBarItem19.Name = "navBarItem19";
            this.navBarItem19.Tag = "Warehouse";
            this.navBarItem19.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem19_LinkClicked);
            // 
            // navBarItem20
            // 
            this.navBarItem20.Caption = "Разнарядка для ЛПУ";
            this.navBarItem20.Name = "navBarItem20";
            this.navBarItem20.Tag = "Lpu";
            this.navBarItem20.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem20_LinkClicked);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtraTabControl1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageHeader;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(803, 649);
            this.xtraTabControl1.TabIndex = 4;

            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this._organizationNameStatus,
            this.toolStripStatusLabel2,
            this._employeeNameStatus,
            this.toolStripStatusLabel3,
            this._subDivisionNameLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 652);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1028, 35);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(80, 30);
            this.toolStripStatusLabel1.Text = "Организация: ";
            // 
            // _organizationNameStatus
            // 
            this._organizationNameStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this._organizationNameStatus.Name = "_organizationNameStatus";
            this._organizationNameStatus.Size = new System.Drawing.Size(92, 30);
            this._organizationNameStatus.Text = "<неизвестно>";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(65, 30);
            this.toolStripStatusLabel2.Text = "  Работник:";
            // 
            // _employeeNameStatus
            // 
            this._employeeNameStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this._employeeNameStatus.Name = "_employeeNameStatus";
            this._employeeNameStatus.Size = new System.Drawing.Size(92, 30);
            this._employeeNameStatus.Text = "<неизвестно>";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(94, 30);
            this.toolStripStatusLabel3.Text = " Подразделение:";
            // 
            // _subDivisionNameLabel
            // 
            this._subDivisionNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this._subDivisionNameLabel.Name = "_subDivisionNameLabel";
            this._subDivisionNameLabel.Size = new System.Drawing.Size(92, 30);
            this._subDivisionNameLabel.Text = "<неизвестно>";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.navBarControl);
            this.splitContainerControl1.Panel1.MinSize = 200;
            this.splitContainerControl1.Panel1.Text = "L";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.Panel2.MinSize = 790;
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1028, 649);
            this.splitContainerControl1.SplitterPosition = 219;
            this.splitContainerControl1.TabIndex = 7;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // navBarItem61
            // 
            this.navBarItem61.Appearance.Options.UseTextOptions = true;
            this.navBarItem61.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.navBarItem61.Caption = "Отменить признак \"отказник\" у всех льготников";
            this.navBarItem61.Name = "navBarItem61";
            this.navBarItem61.Tag = "PfrImport";
            this.navBarItem61.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem61_LinkClicked);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 687);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(895, 682);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Льгота 2.3. Пользователь: ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

}
