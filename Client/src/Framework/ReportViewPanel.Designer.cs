using Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
namespace Client
{
    partial class ReportViewPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this._entityReportViewer = new Controls.EntityReportViewer();
            this._tableLayoutPanel = new TableLayoutPanel();
            this._tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            // button1
            this.button1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(946, 740);
            this.button1.LookAndFeel.SkinName = "Blue";
            this.button1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Закрыть";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // _entityReportViewer
            // 
            this._entityReportViewer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this._entityReportViewer.Location = new System.Drawing.Point(3, 3);
            this._entityReportViewer.Name = "_entityReportViewer";
            this._entityReportViewer.ReportParametersControl = null;
            this._entityReportViewer.ReportPath = null;
            this._entityReportViewer.Size = new System.Drawing.Size(1012, 725);
            this._entityReportViewer.TabIndex = 0;
            // 
            // _tableLayoutPanel
            // 
            this._tableLayoutPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this._tableLayoutPanel.ColumnCount = 1;
            this._tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this._tableLayoutPanel.Controls.Add(this._entityReportViewer, 0, 1);
            this._tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            this._tableLayoutPanel.RowCount = 2;
            this._tableLayoutPanel.RowStyles.Add(new RowStyle());
            this._tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this._tableLayoutPanel.Size = new System.Drawing.Size(1018, 731);
            this._tableLayoutPanel.TabIndex = 3;
            // 
            // ReportViewPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayoutPanel);
            this.Controls.Add(this.button1);
            this.Name = "ReportViewPanel";
            this.Size = new System.Drawing.Size(1024, 768);
            this._tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private EntityReportViewer _entityReportViewer;
        private DevExpress.XtraEditors.SimpleButton button1;
        private TableLayoutPanel _tableLayoutPanel;
    }
}
