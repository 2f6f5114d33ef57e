/*
 * Builds a filter for drug stock items from a budget and division panel, a date editor and a check
 * box, then hands it to subscribers of SearchBegin. The search button, Search() and the Enter key
 * in the lookups or the date editor all reach the same click handler. That handler fills a new
 * SearchEventArgs through CreateConditions and raises the event. Setting WarehouseDivisionID
 * pushes the division into the embedded panel, and a list change on the division binding source
 * resets the date and budget editors. PrintHeader writes title, budget and division lines into a
 * composite print link.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using Controls.DocsParamenerPanel;
using Controls.PrintingLinks;
using Microsoft.Practices.EnterpriseLibrary.Logging;
namespace Client
{
	/// <summary>
	/// Search panel for drug stock. It turns its editors into conditions on the event arguments and
	/// raises SearchBegin. Enter in any editor triggers the search.
	/// </summary>
	public class DrugItemSearchPanel : UserControl, IEntitySearch
	{
		private System.ComponentModel.IContainer components;
		private SimpleButton simpleButton1;
		private MaskDateEdit dateEdit;
		private Label label2;
		private BindingSource warehouseDivisionBindingSource;
		private BindingSource _budgetBindingSource;
		private CheckEdit _isEssentialCheckEdit;
		private BudgetDivisionPanel budgetDivisionPanel1;

		private System.Nullable<int> _warehouseDivisionID = null;
		public DrugItemSearchPanel()
		{
			InitializeComponent();
			// 
			// _budgetLookUpEdit
			//
			this.budgetDivisionPanel1.BudgetLookUp.KeyUp += new KeyEventHandler(_budgetLookUpEdit_KeyUp);
			// The date editor's Enter handler is attached in InitializeComponent, so only the two
			// lookups are wired here.
			budgetDivisionPanel1.DivisionLookUp.KeyUp += new KeyEventHandler(lookUpEdit_KeyUp);
		}
		#region IEntitySearch Members
		/// <summary>
		/// The getter returns the last value assigned here, not what the division editor shows now,
		/// so the two can differ after the user picks another division.
		/// </summary>
		public Int32? WarehouseDivisionID
		{
			get { return _warehouseDivisionID; }
			set 
            { 
                // A null value clears the division editor but leaves the panel's previous division
                // default in place.
                budgetDivisionPanel1.DivisionLookUp.EditValue = value; 
                _warehouseDivisionID = value;
                if (_warehouseDivisionID.HasValue)
                {
                    this.budgetDivisionPanel1.NeedToSetDivisionDefault = (int)_warehouseDivisionID.Value;
                }
            }
		}
		public event SearchEventHandler SearchBegin;
		#endregion
		private void _searchButton_Click(object sender, EventArgs e)
		{
			// With no subscribers, no conditions are built and the click does nothing.
			if (SearchBegin != null)
			{
				// Conditions are added to the event arguments before any subscriber runs, so every
				// handler sees the complete filter.
				SearchEventArgs sea = new SearchEventArgs();
				CreateConditions(sea.Condition);
				SearchBegin(sea);
			}
		}

        public void Search()
        {
            // The click handler ignores its EventArgs, so passing null is allowed.
            _searchButton_Click(this, null);
        }

		/// <summary>
		/// Appends to the given operation and never removes anything from it. For example, division
		/// 5, no date, budget 2 and the box unchecked give four conditions: organization, division
		/// 5, state in {0, 7} and budget 2.
		/// </summary>
		private void CreateConditions(LogicalOperation condition)
		{
			// The warehouse organization condition is always added, whatever the editors hold.
			condition.Conditions.Add(new Condition(
				"_organizationId",
				Comparison.Equal,
				ConstDirectory.Inst.WarehouseId));
            if (budgetDivisionPanel1.DivisionLookUp.EditValue != null)
            {
                // The division value is passed exactly as the editor holds it, with no cast or
                // conversion.
                condition.Conditions.Add(new Condition(
				    "_warehouseDivision_ID",
				    Comparison.Equal,
					budgetDivisionPanel1.DivisionLookUp.EditValue));
            }

            // LT leaves out items whose invoice was created on the chosen date itself.
            if (dateEdit.EditValue != null)
            {
                condition.Conditions.Add(new Condition(
                    "_invoiceCreatedDate",
                    Comparison.Less,
                    dateEdit.EditValue));
            }

            // The state filter is always applied. Only states 0 and 7 pass.
            List<Byte> states = new List<Byte>();
            states.Add((byte)0);
            states.Add((byte)7);
			condition.Conditions.Add(
				new Condition("_drugItemState", Comparison.In, states));
			// EditValue must be a boxed byte, or the unboxing cast throws. A budget of 0 adds no
			// budget condition.
			if (budgetDivisionPanel1.BudgetLookUp.EditValue != null 
                && (Byte)budgetDivisionPanel1.BudgetLookUp.EditValue != 0)
			{
				condition.Conditions.Add(
					new Condition(
					"_budget",
					Comparison.Equal,
					budgetDivisionPanel1.BudgetLookUp.EditValue));
			}

            // Unchecked means no filter on the flag, not a match on false.
            if (_isEssentialCheckEdit.Checked)
            {
                condition.Conditions.Add(
                    new Condition(
                    "_isEssential",
                    Comparison.Equal,
                    true)
                   );
            }
		}
		/// <summary>
		/// Replacing this source's DataSource raises ListChanged, which runs the reset handler
		/// below when the new source is a List&lt;WarehouseDivision&gt;.
		/// </summary>
		public BindingSource WarehouseDivisionBindingSource
		{
			get
			{
				return warehouseDivisionBindingSource;
			}
		}
		/// <summary>
		/// Three header links are added in order: title, budget, division. The blank second entry
		/// in each spaces them apart.
		/// </summary>
		public void PrintHeader(CompositeLink CompositeLink)
		{
			// Each link renders its document into the composite link's PrintingSystem before it is
			// added, and the links print in the order they are added.
			WrappedStringListHeaderLink link = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14F));
			link.List = new string[2];
			link.List[0] = "Журнал ЛС";
			link.List[1] = " ";
			link.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(link);

			WrappedStringListHeaderLink linkBudget = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F));
			linkBudget.List = new string[2];
			// The lookup's display text is used, so an empty budget prints only the label.
			linkBudget.List[0] = "Бюджет: " + budgetDivisionPanel1.BudgetLookUp.Text;
			linkBudget.List[1] = " ";
			linkBudget.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(linkBudget);

            WrappedStringListHeaderLink linkDivision = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F));
			linkDivision.List = new string[2];
			// Unlike the budget line, the division line carries no label, only the editor text.
			linkDivision.List[0] = budgetDivisionPanel1.DivisionLookUp.Text;
			linkDivision.List[1] = " ";
			linkDivision.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(linkDivision);
		}
		/// <summary>
		/// PerformClick goes through _searchButton_Click, so pressing Enter searches exactly as a
		/// mouse click does. Because the handler fires on KeyUp, the search runs when the key is
		/// released.
		/// </summary>
		private void _budgetLookUpEdit_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				simpleButton1.PerformClick();
			}
		}
		private void dateEdit_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				simpleButton1.PerformClick();
			}
		}
		private void lookUpEdit_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				simpleButton1.PerformClick();
			}
		}

		/// <summary>
		/// Runs on every list change while the source is a List&lt;WarehouseDivision&gt;. It clears
		/// the date and puts the budget back to 1, overwriting the user's choice.
		/// </summary>
		private void warehouseDivisionBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			// The designer sets DataSource to the WarehouseDivision type itself, so list changes
			// during initialization fail this check and leave the editors alone.
			if (warehouseDivisionBindingSource.DataSource is List<WarehouseDivision>)
			{
				dateEdit.EditValue = null;
				_budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource; 
				// The value is boxed as a byte because CreateConditions unboxes the budget value
				// with a Byte cast.
				budgetDivisionPanel1.BudgetLookUp.EditValue = (byte)1;
			}
		}

		/// <summary>
		/// The designer container owns both binding sources, so disposing it releases them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The date editor and its label are created hidden. Its mask accepts day/month followed by
		/// a two- or four-digit year, and null input is allowed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.warehouseDivisionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._isEssentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.budgetDivisionPanel1 = new Controls.DocsParamenerPanel.BudgetDivisionPanel();
			this.dateEdit = new Controls.MaskDateEdit();
			((System.ComponentModel.ISupportInitialize)(this.warehouseDivisionBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton1
			// 
			this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton1.Location = new System.Drawing.Point(460, 52);
			this.simpleButton1.LookAndFeel.SkinName = "Blue";
			this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 19;
			this.simpleButton1.Text = "Найти";
			this.simpleButton1.Click += new System.EventHandler(this._searchButton_Click);
			// 
			// warehouseDivisionBindingSource
			// 
			this.warehouseDivisionBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision);
			this.warehouseDivisionBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.warehouseDivisionBindingSource_ListChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(305, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Дата";
			this.label2.Visible = false;
			// 
			// _budgetBindingSource
			// 
			this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
			// 
			// _isEssentialCheckEdit
			// 
			this._isEssentialCheckEdit.Location = new System.Drawing.Point(307, 33);
			this._isEssentialCheckEdit.Name = "_isEssentialCheckEdit";
			this._isEssentialCheckEdit.Properties.Caption = "ЖВНЛС";
			this._isEssentialCheckEdit.Size = new System.Drawing.Size(75, 19);
			this._isEssentialCheckEdit.TabIndex = 32;
			// 
			// budgetDivisionPanel1
			// 
			this.budgetDivisionPanel1.BudgetCaption = "Бюджет";
			this.budgetDivisionPanel1.BudgetLookUpValue = null;
			this.budgetDivisionPanel1.BudgetSource = this._budgetBindingSource;
			this.budgetDivisionPanel1.BudgetWidth = 309;
			this.budgetDivisionPanel1.DivisionCaption = "Отдел";
			this.budgetDivisionPanel1.DivisionLookUpValue = null;
			this.budgetDivisionPanel1.DivisionWidth = 409;
			this.budgetDivisionPanel1.EnableReference = true;
			this.budgetDivisionPanel1.Location = new System.Drawing.Point(-10, 2);
			this.budgetDivisionPanel1.Name = "budgetDivisionPanel1";
			this.budgetDivisionPanel1.ReadOnlyBudget = false;
			this.budgetDivisionPanel1.ReadOnlyDivision = false;
			this.budgetDivisionPanel1.SelectAllDivision = false;
			this.budgetDivisionPanel1.ShowSelectAllCheckBox = false;
			this.budgetDivisionPanel1.Size = new System.Drawing.Size(314, 50);
			this.budgetDivisionPanel1.TabIndex = 43;
			this.budgetDivisionPanel1.WarehouseSource = this.warehouseDivisionBindingSource;
			// 
			// dateEdit
			// 
			this.dateEdit.EditValue = null;
			this.dateEdit.Location = new System.Drawing.Point(344, 3);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit.Properties.Mask.BeepOnError = true;
			this.dateEdit.Properties.Mask.EditMask = "(0[1-9]|[12][0-9]|3[01])/(0[1-9]|1[012])/([012][0-9])?[0-9][0-9]";
			this.dateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateEdit.Size = new System.Drawing.Size(100, 20);
			this.dateEdit.TabIndex = 22;
			this.dateEdit.Visible = false;
			this.dateEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dateEdit_KeyUp);
			// 
			// DrugItemSearchPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.budgetDivisionPanel1);
			this.Controls.Add(this._isEssentialCheckEdit);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dateEdit);
			this.Controls.Add(this.simpleButton1);
			this.Name = "DrugItemSearchPanel";
			this.Size = new System.Drawing.Size(538, 80);
			((System.ComponentModel.ISupportInitialize)(this.warehouseDivisionBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._isEssentialCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
