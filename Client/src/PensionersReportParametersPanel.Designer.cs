namespace Client
{
    partial class PensionersReportParameters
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
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this._writeOutInterval = new Controls.IntervalDateTime();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(382, 9);
            this._searchButton.LookAndFeel.SkinName = "Lilian";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(106, 23);
            this._searchButton.TabIndex = 35;
            this._searchButton.Text = "Построить отчет";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Период";
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = true;
            this._writeOutInterval.IsInterval = true;
            this._writeOutInterval.Location = new System.Drawing.Point(58, 6);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 38;
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // PensionersReportParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._searchButton);
            this.Name = "PensionersReportParameters";
            this.Size = new System.Drawing.Size(496, 36);
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private System.Windows.Forms.Label label1;
        private Controls.IntervalDateTime _writeOutInterval;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
    }
}
