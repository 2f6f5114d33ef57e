namespace Client
{
    partial class RoleActionManagementPanel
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
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this._roleJournal = new Controls.Journal();
            this._tabControl = new DevExpress.XtraTab.XtraTabControl();
            this._actionsPage = new DevExpress.XtraTab.XtraTabPage();
            this._actionsJournal = new Controls.Journal();
            this._applyButton = new DevExpress.XtraEditors.SimpleButton();
            this._actionInRolesPage = new DevExpress.XtraTab.XtraTabPage();
            this._actionInRolesJournal = new Controls.Journal();
            this._summaryPage = new DevExpress.XtraTab.XtraTabPage();
            this._summaryGrid = new System.Windows.Forms.DataGridView();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGrid)).BeginInit();
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.Panel2.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this._tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _splitContainer
            // 
            this._splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._splitContainer.Location = new System.Drawing.Point(3, 3);
            this._splitContainer.Name = "_splitContainer";
            this._splitContainer.Panel1.Controls.Add(this._roleJournal);
            this._splitContainer.Panel2.Controls.Add(this._tabControl);
            this._splitContainer.Size = new System.Drawing.Size(864, 555);
            this._splitContainer.SplitterDistance = 300;
            this._splitContainer.TabIndex = 0;
            // 
            // _roleJournal
            // 
            this._roleJournal.CanAddJournalElement = true;
            this._roleJournal.DeleteVisible = false;
            this._roleJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._roleJournal.Name = "_roleJournal";
            this._roleJournal.ShowGroupPanel = false;
            this._roleJournal.TabIndex = 0;
            // 
            // _tabControl
            // 
            this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedTabPage = this._actionsPage;
            this._tabControl.TabIndex = 0;
            this._tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this._actionsPage,
            this._actionInRolesPage,
            this._summaryPage});
            // 
            // _actionsPage
            // 
            this._actionsPage.Controls.Add(this._actionsJournal);
            this._actionsPage.Controls.Add(this._applyButton);
            this._actionsPage.Name = "_actionsPage";
            this._actionsPage.Text = "Действия роли";
            // 
            // _actionsJournal
            // 
            this._actionsJournal.CanAddJournalElement = false;
            this._actionsJournal.DeleteVisible = false;
            this._actionsJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._actionsJournal.Name = "_actionsJournal";
            this._actionsJournal.TabIndex = 0;
            this._actionsJournal.ElementPositionChanged += new System.EventHandler(this._actionsJournal_ElementPositionChanged);
            // 
            // _applyButton
            // 
            this._applyButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._applyButton.Name = "_applyButton";
            this._applyButton.Size = new System.Drawing.Size(75, 23);
            this._applyButton.TabIndex = 1;
            this._applyButton.Text = "Применить действия к роли";
            this._applyButton.Click += new System.EventHandler(this._applyButton_Click);
            // 
            // _actionInRolesPage
            // 
            this._actionInRolesPage.Controls.Add(this._actionInRolesJournal);
            this._actionInRolesPage.Name = "_actionInRolesPage";
            this._actionInRolesPage.Text = "Роли с выбранным действием";
            // 
            // _actionInRolesJournal
            // 
            this._actionInRolesJournal.CanAddJournalElement = false;
            this._actionInRolesJournal.DeleteVisible = false;
            this._actionInRolesJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this._actionInRolesJournal.Name = "_actionInRolesJournal";
            this._actionInRolesJournal.ShowGroupPanel = false;
            this._actionInRolesJournal.TabIndex = 0;
            // 
            // _summaryPage
            // 
            this._summaryPage.Controls.Add(this._summaryGrid);
            this._summaryPage.Name = "_summaryPage";
            this._summaryPage.Text = "Сводная таблица";
            // 
            // _summaryGrid
            // 
            this._summaryGrid.AllowUserToAddRows = false;
            this._summaryGrid.AllowUserToDeleteRows = false;
            this._summaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._summaryGrid.Name = "_summaryGrid";
            this._summaryGrid.ReadOnly = true;
            this._summaryGrid.TabIndex = 0;
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.Location = new System.Drawing.Point(792, 564);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(75, 23);
            this._closeButton.TabIndex = 1;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // RoleActionManagementPanel
            // 
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this._closeButton);
            this.Name = "RoleActionManagementPanel";
            this.Size = new System.Drawing.Size(870, 590);
            ((System.ComponentModel.ISupportInitialize)(this._tabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._summaryGrid)).EndInit();
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.Panel2.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            this._tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer _splitContainer;
        private Controls.Journal _roleJournal;
        private DevExpress.XtraTab.XtraTabControl _tabControl;
        private DevExpress.XtraTab.XtraTabPage _actionsPage;
        private Controls.Journal _actionsJournal;
        private DevExpress.XtraEditors.SimpleButton _applyButton;
        private DevExpress.XtraTab.XtraTabPage _actionInRolesPage;
        private Controls.Journal _actionInRolesJournal;
        private DevExpress.XtraTab.XtraTabPage _summaryPage;
        private System.Windows.Forms.DataGridView _summaryGrid;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
    }
}
