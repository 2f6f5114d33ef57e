namespace Client
{
    partial class ImportPanel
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
            this._paramsPanel = new System.Windows.Forms.Panel();
            this._pathLabel = new System.Windows.Forms.Label();
            this._pathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this._buttonsPanel = new System.Windows.Forms.Panel();
            this._startButton = new DevExpress.XtraEditors.SimpleButton();
            this._cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this._closeButton = new DevExpress.XtraEditors.SimpleButton();
            this._statisticsLabel = new System.Windows.Forms.Label();
            this._gridControl = new DevExpress.XtraGrid.GridControl();
            this._gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this._badRecordsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._pathButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._badRecordsBindingSource)).BeginInit();
            this._paramsPanel.SuspendLayout();
            this._buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _paramsPanel
            // 
            this._paramsPanel.Controls.Add(this._pathLabel);
            this._paramsPanel.Controls.Add(this._pathButtonEdit);
            this._paramsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._paramsPanel.Name = "_paramsPanel";
            this._paramsPanel.Size = new System.Drawing.Size(640, 88);
            // 
            // _pathLabel
            // 
            this._pathLabel.AutoSize = true;
            this._pathLabel.Location = new System.Drawing.Point(8, 11);
            this._pathLabel.Name = "_pathLabel";
            this._pathLabel.Text = "Файл:";
            // 
            // _pathButtonEdit
            // 
            this._pathButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._pathButtonEdit.Location = new System.Drawing.Point(160, 8);
            this._pathButtonEdit.Name = "_pathButtonEdit";
            this._pathButtonEdit.Size = new System.Drawing.Size(470, 20);
            this._pathButtonEdit.TabIndex = 0;
            this._pathButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.PathButtonEdit_ButtonClick);
            // 
            // _buttonsPanel
            // 
            this._buttonsPanel.Controls.Add(this._startButton);
            this._buttonsPanel.Controls.Add(this._cancelButton);
            this._buttonsPanel.Controls.Add(this._closeButton);
            this._buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._buttonsPanel.Name = "_buttonsPanel";
            this._buttonsPanel.Size = new System.Drawing.Size(640, 32);
            // 
            // _startButton
            // 
            this._startButton.Location = new System.Drawing.Point(8, 4);
            this._startButton.Name = "_startButton";
            this._startButton.Size = new System.Drawing.Size(120, 23);
            this._startButton.TabIndex = 1;
            this._startButton.Text = "Начать импорт";
            this._startButton.Click += new System.EventHandler(this._startButton_Click);
            // 
            // _cancelButton
            // 
            this._cancelButton.Enabled = false;
            this._cancelButton.Location = new System.Drawing.Point(134, 4);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(120, 23);
            this._cancelButton.TabIndex = 2;
            this._cancelButton.Text = "Прервать";
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Location = new System.Drawing.Point(260, 4);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(120, 23);
            this._closeButton.TabIndex = 3;
            this._closeButton.Text = "Закрыть";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _statisticsLabel
            // 
            this._statisticsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this._statisticsLabel.Name = "_statisticsLabel";
            this._statisticsLabel.Padding = new System.Windows.Forms.Padding(8, 4, 8, 4);
            this._statisticsLabel.Size = new System.Drawing.Size(640, 110);
            // 
            // _gridControl
            // 
            this._gridControl.DataSource = this._badRecordsBindingSource;
            this._gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridControl.MainView = this._gridView;
            this._gridControl.Name = "_gridControl";
            this._gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.GridControl = this._gridControl;
            this._gridView.Name = "_gridView";
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            // 
            // ImportPanel
            // 
            this.Controls.Add(this._gridControl);
            this.Controls.Add(this._statisticsLabel);
            this.Controls.Add(this._buttonsPanel);
            this.Controls.Add(this._paramsPanel);
            this.Name = "ImportPanel";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this._pathButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._badRecordsBindingSource)).EndInit();
            this._paramsPanel.ResumeLayout(false);
            this._paramsPanel.PerformLayout();
            this._buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel _paramsPanel;
        protected System.Windows.Forms.Label _pathLabel;
        private DevExpress.XtraEditors.ButtonEdit _pathButtonEdit;
        private System.Windows.Forms.Panel _buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton _startButton;
        private DevExpress.XtraEditors.SimpleButton _cancelButton;
        private DevExpress.XtraEditors.SimpleButton _closeButton;
        private System.Windows.Forms.Label _statisticsLabel;
        protected DevExpress.XtraGrid.GridControl _gridControl;
        protected DevExpress.XtraGrid.Views.Grid.GridView _gridView;
        protected System.Windows.Forms.BindingSource _badRecordsBindingSource;
    }
}
