/*
 * A user control with one button whose click raises SearchBegin with a condition that leaves
 * deleted entries out, and a PrintHeader method that adds a two-line title to a composite print
 * link. The click handler builds a new Controls.SearchEventArgs, fills its Condition through
 * CreateConditions, then passes it to the subscribers. PrintHeader does not depend on the search
 * and can be called on its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using GALBERIX.DrugBenefit.Entities;
using DevExpress.XtraPrintingLinks;
using Controls.PrintingLinks;

namespace Client
{
    public class DrugSearchPanel : UserControl, Controls.IEntitySearch
    {
        private IContainer components;
        private SimpleButton _searchButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();

            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(3, 3);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 20;
            this._searchButton.Text = "Обновить";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);

            // DrugSearchPanel
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._searchButton);
            this.Name = "DrugSearchPanel";
            this.Size = new System.Drawing.Size(81, 29);
            this.ResumeLayout(false);

        }


        public DrugSearchPanel()
        {
            InitializeComponent();
        }

        private void CreateConditions(LogicalOperation condition)
        {
            // Only entries whose _deleted is true are left out of the directory.
            condition.Conditions.Add(new Condition("_deleted", Comparison.NotEqual, true));
        }

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (SearchBegin != null)
            {
                // A new argument object is built on each click, so conditions from an earlier
                // search never carry over into the next one.
                Controls.SearchEventArgs conditions = new Controls.SearchEventArgs();

                CreateConditions(conditions.Condition);

                SearchBegin(conditions);
            }
        }

        public event Controls.SearchEventHandler SearchBegin;

        /// <summary>
        /// Adds the header to the end of the link's Links collection, so it follows any links added
        /// before this call.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
            // The header has two entries, the title and a single-space second line.
            WrappedStringListHeaderLink Header = new WrappedStringListHeaderLink(new Font("Arial", 14));
            Header.List = new string[2];
            Header.List[0] = "Cправочник ЛС";
            Header.List[1] = " ";
            // The document is created against the composite link's printing system before the
            // header joins its links.
            Header.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(Header);
        }
    }
}
