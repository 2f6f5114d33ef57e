/*
 * A search panel for certificates, filtering by start date and finish date. Each of two date
 * pickers feeds conditions on one date field into the LogicalOperation carried by SearchEventArgs,
 * and SearchBegin hands those arguments to subscribers. Pressing Enter in either picker runs the
 * same path as the button. PrintHeader writes a title and the chosen date ranges ahead of the
 * printed results.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrinting;
using Controls.PrintingLinks;
using DevExpress.XtraPrintingLinks;
namespace Client
{
	public class CertificateSearchPanel : System.Windows.Forms.UserControl, Controls.IEntitySearch
	{
		
		#region ручной код

		/// <summary>
		/// Raised only from the search button's click, with the built conditions and any collected
		/// validation results; if nobody subscribes, no conditions are built.
		/// </summary>
		public event Controls.SearchEventHandler SearchBegin;


        public void PrintHeader(CompositeLink CompositeLink)
        {
            // The title goes in its own link with a larger font, and a blank entry adds spacing
            // before the period lines. Each link's document is created before the link is added to
            // the composite.
            WrappedStringListHeaderLink hLink = new WrappedStringListHeaderLink(new Font("Arial", 14));
            hLink.List = new String[2];
            hLink.List[0] = "Журнал сертификатов";
            hLink.List[1] = " ";
            hLink.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(hLink);

            WrappedStringListHeaderLink hLink1 = new WrappedStringListHeaderLink(new Font("Arial", 10));
            hLink1.List = new String[3];
            hLink1.List[0] = "Начало действия: " + intervalDateTime1.IntervalString;
            hLink1.List[1] = "Конец действия: " + intervalDateTime2.IntervalString;
            hLink1.List[2] = " ";
            hLink1.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(hLink1);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        /// <summary>
        /// Picker for the start date; CreateConditions maps it to "_startDate".
        /// </summary>
        private Controls.IntervalDateTime intervalDateTime1;
        /// <summary>
        /// Picker for the finish date; CreateConditions maps it to "_finishDate".
        /// </summary>
        private Controls.IntervalDateTime intervalDateTime2;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.intervalDateTime1 = new Controls.IntervalDateTime();
            this.intervalDateTime2 = new Controls.IntervalDateTime();
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;

            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();

            this.SuspendLayout();
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 12);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(97, 13);
            label1.TabIndex = 22;
            label1.Text = "Начало действия:";
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 44);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(91, 13);
            label2.TabIndex = 24;
            label2.Text = "Конец действия:";
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(407, 41);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 20;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new EventHandler(_searchButton_Click);
            // 
            // intervalDateTime1
            // 
            this.intervalDateTime1.Date = new System.Nullable<System.DateTime>();
            this.intervalDateTime1.EndDate = new System.Nullable<System.DateTime>();
            this.intervalDateTime1.FixedState = false;
            this.intervalDateTime1.IsInterval = true;
            this.intervalDateTime1.Location = new System.Drawing.Point(106, 6);
            this.intervalDateTime1.Name = "intervalDateTime1";
            this.intervalDateTime1.Size = new System.Drawing.Size(293, 26);
            this.intervalDateTime1.TabIndex = 21;
            this.intervalDateTime1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.intervalDateTime1_KeyUp);
            // 
            // intervalDateTime2
            // 
            this.intervalDateTime2.Date = new System.Nullable<System.DateTime>();
            this.intervalDateTime2.EndDate = new System.Nullable<System.DateTime>();
            this.intervalDateTime2.FixedState = false;
            this.intervalDateTime2.IsInterval = true;
            this.intervalDateTime2.Location = new System.Drawing.Point(106, 38);
            this.intervalDateTime2.Name = "intervalDateTime2";
            this.intervalDateTime2.Size = new System.Drawing.Size(293, 26);
            this.intervalDateTime2.TabIndex = 23;
            this.intervalDateTime2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.intervalDateTime2_KeyUp);
            // 
            // CertificateSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(label2);
            this.Controls.Add(this.intervalDateTime2);
            this.Controls.Add(label1);
            this.Controls.Add(this.intervalDateTime1);
            this.Controls.Add(this._searchButton);
            this.Name = "CertificateSearchPanel";
            this.Size = new System.Drawing.Size(482, 67);
            this.ResumeLayout(false);
            this.PerformLayout();
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion
		
		public CertificateSearchPanel()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

        private ValidationResults CreateConditions(LogicalOperation condition)
        {

            ValidationResults results = new ValidationResults();

            try
            {
                // In interval mode, one filled bound is enough to add both comparisons. They are
                // strict Greater and Less, so rows exactly on a bound value do not match.
                if (this.intervalDateTime1.IsInterval && (intervalDateTime1.Date.HasValue || intervalDateTime1.EndDate.HasValue))
                {
                    condition.Conditions.Add(new Condition("_startDate", Comparison.Greater, intervalDateTime1.Interval[0]));
                    condition.Conditions.Add(new Condition("_startDate", Comparison.Less, intervalDateTime1.Interval[1]));
                }
                else if (intervalDateTime1.Date.HasValue)
                    condition.Conditions.Add(new Condition("_startDate", Comparison.Equal, DateTime.Parse(intervalDateTime1.Date.Value.ToShortDateString())));
            }
            catch (BusinessLogicException exc) { results.AddAllResults(exc.ValidationResults); }

            try
            {
                if (this.intervalDateTime2.IsInterval && (intervalDateTime2.Date.HasValue || intervalDateTime2.EndDate.HasValue))
                {
                    condition.Conditions.Add(new Condition("_finishDate", Comparison.Greater, intervalDateTime2.Interval[0]));
                    condition.Conditions.Add(new Condition("_finishDate", Comparison.Less, intervalDateTime2.Interval[1]));
                }
                else if (intervalDateTime2.Date.HasValue)
                    condition.Conditions.Add(new Condition("_finishDate", Comparison.Equal, DateTime.Parse(intervalDateTime2.Date.Value.ToShortDateString())));
            }
            catch (BusinessLogicException exc) { results.AddAllResults(exc.ValidationResults); }

            return results;
        }


        private void _searchButton_Click(object sender, EventArgs e)
        {
            if (SearchBegin != null)
            {
                Controls.SearchEventArgs args = new Controls.SearchEventArgs();
                // Conditions are appended to the condition already inside args, and validation
                // failures travel with the event, leaving subscribers to decide whether to search.
                args.ValidationResults.AddAllResults(CreateConditions(args.Condition));
                SearchBegin(args);
            }
        }

        private void intervalDateTime1_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter starts the search through PerformClick, reusing the button's handler.
            if(e.KeyCode==Keys.Enter)
                this._searchButton.PerformClick();
        }

        private void intervalDateTime2_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                this._searchButton.PerformClick();
        }

	}
}
