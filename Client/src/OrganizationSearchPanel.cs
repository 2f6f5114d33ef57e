/*
 * Builds organization search conditions from a name text box and a type lookup, then passes them
 * to SearchBegin subscribers. The search button and the Enter key in either editor reach the click
 * handler, which fills a new SearchEventArgs through CreateConditions. The constructor binds the
 * type lookup to ConstDirectory's organization types, and the lookup's Delete button clears the
 * selection. PrintHeader writes a title line and the selected type into a composite print link.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;
using System.Text;
using Controls;
using Controls.PrintingLinks;

namespace Client
{
	/// <summary>
	/// Search panel for organizations by name and type. Conditions are built only when SearchBegin
	/// has subscribers.
	/// </summary>
	public class OrganizationSearchPanel : UserControl, IEntitySearch
	{
		/// <summary>
		/// InitializeComponent never assigns this field, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SimpleButton _searchButton;
		private LookUpEdit _orgTypeLookUpEdit;
		private Label label4;
		private TextEdit _orgNameTextEdit;

		public OrganizationSearchPanel()
		{
			InitializeComponent();

			// Set after InitializeComponent so ValueMember "Id" and DisplayMember "Value" are
			// already in place.
			_orgTypeLookUpEdit.Properties.DataSource = ConstDirectory.Inst.OrganizationType;

		}
		private void CreateConditions(LogicalOperation condition)
		{
			if (!string.IsNullOrEmpty(_orgNameTextEdit.Text))
			{
				// For "City Clinic" the steps give "%City Clinic", then "%City%Clinic", then
				// "%%City%Clinic", then "%%City%Clinic%". Whitespace-only text still adds a
				// condition.
				StringBuilder search = new StringBuilder(_orgNameTextEdit.Text);
				search.Insert(0, "%");
				search.Replace(" ", "%");
				search.Insert(0, "%");
				search.Append("%");
				condition.Conditions.Add(
						new Condition("_fullName",
						Comparison.Equal,
						search.ToString()));
			}


			if (_orgTypeLookUpEdit.EditValue != null)
			{
				// EditValue must be a boxed Guid. The condition is added only if the id is found
				// in OrganizationType, and only once.
				foreach (GuidRef item in ConstDirectory.Inst.OrganizationType)
				{
					if (item.Id == (Guid)_orgTypeLookUpEdit.EditValue)
					{
						// Adds item.Id, which is the same Guid the editor holds.
						condition.Conditions.Add(
							new Condition("_organizationTypeId",
							Comparison.Equal,
							item.Id));
						break;
					}
				}
			}
		}
		private void _searchButton_Click(object sender, EventArgs e)
		{
			if (SearchBegin != null)
			{
				SearchEventArgs sea = new SearchEventArgs();
				CreateConditions(sea.Condition);
				SearchBegin(sea);
			}
		}
		#region IEntitySearch Members

		public event SearchEventHandler SearchBegin;

		#endregion
		private void lookUpEdit1_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Buttons[1] is the Delete button added in InitializeComponent. Clearing the value
			// drops the type filter.
			if (e.Button == _orgTypeLookUpEdit.Properties.Buttons[1])
			{
				_orgTypeLookUpEdit.EditValue = null;
			}
		}
		/// <summary>
		/// The title prints in 14pt Arial and the type line in 10pt, and each is followed by a
		/// blank entry for spacing.
		/// </summary>
		public void PrintHeader(CompositeLink CompositeLink)
		{
			WrappedStringListHeaderLink link = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 14F));
			link.List = new string[2];
			link.List[0] = "Журнал организаций";
			link.List[1] = " ";
			link.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(link);

			WrappedStringListHeaderLink columnHeaderlink2 = new WrappedStringListHeaderLink(new System.Drawing.Font("Arial", 10F));
			columnHeaderlink2.List = new string[2];
			// Prints an empty type after the label when nothing is selected.
			columnHeaderlink2.List[0] = "Тип организации: " + _orgTypeLookUpEdit.Text;
			columnHeaderlink2.List[1] = " ";
			columnHeaderlink2.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(columnHeaderlink2);
		}
		/// <summary>
		/// PerformClick runs _searchButton_Click, so pressing Enter does nothing when SearchBegin
		/// has no subscribers.
		/// </summary>
		private void _orgNameTextEdit_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				_searchButton.PerformClick();
			}
		}
		private void _orgTypeLookUpEdit_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				_searchButton.PerformClick();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The type lookup gets a Combo button at index 0 and a Delete button at index 1, which
		/// lookUpEdit1_Properties_ButtonClick relies on. The name label is a local variable, not a
		/// field.
		/// </summary>
		private void InitializeComponent()
		{
			this._searchButton = new DevExpress.XtraEditors.SimpleButton();
			this._orgTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.label4 = new System.Windows.Forms.Label();
			this._orgNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			System.Windows.Forms.Label policyNumberLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._orgTypeLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._orgNameTextEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// policyNumberLabel
			// 
			policyNumberLabel.AutoSize = true;
			policyNumberLabel.Location = new System.Drawing.Point(2, 8);
			policyNumberLabel.Name = "policyNumberLabel";
			policyNumberLabel.Size = new System.Drawing.Size(60, 13);
			policyNumberLabel.TabIndex = 18;
			policyNumberLabel.Text = "Название:";
			// 
			// _searchButton
			// 
			this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._searchButton.Location = new System.Drawing.Point(586, 34);
			this._searchButton.LookAndFeel.SkinName = "Blue";
			this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._searchButton.Name = "_searchButton";
			this._searchButton.Size = new System.Drawing.Size(75, 23);
			this._searchButton.TabIndex = 20;
			this._searchButton.Text = "Найти";
			this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
			// 
			// _orgTypeLookUpEdit
			// 
			this._orgTypeLookUpEdit.Location = new System.Drawing.Point(103, 34);
			this._orgTypeLookUpEdit.Name = "_orgTypeLookUpEdit";
			this._orgTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this._orgTypeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this._orgTypeLookUpEdit.Properties.DisplayMember = "Value";
			this._orgTypeLookUpEdit.Properties.ShowFooter = false;
			this._orgTypeLookUpEdit.Properties.ShowHeader = false;
			this._orgTypeLookUpEdit.Properties.ValueMember = "Id";
			this._orgTypeLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lookUpEdit1_Properties_ButtonClick);
			this._orgTypeLookUpEdit.Size = new System.Drawing.Size(155, 20);
			this._orgTypeLookUpEdit.TabIndex = 22;
			this._orgTypeLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._orgTypeLookUpEdit_KeyUp);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 37);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(94, 13);
			this.label4.TabIndex = 21;
			this.label4.Text = "Тип организации";
			// 
			// _orgNameTextEdit
			// 
			this._orgNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this._orgNameTextEdit.Location = new System.Drawing.Point(103, 8);
			this._orgNameTextEdit.Name = "_orgNameTextEdit";
			this._orgNameTextEdit.Size = new System.Drawing.Size(558, 20);
			this._orgNameTextEdit.TabIndex = 23;
			this._orgNameTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._orgNameTextEdit_KeyUp);
			// 
			// OrganizationSearchPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._orgNameTextEdit);
			this.Controls.Add(this._orgTypeLookUpEdit);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._searchButton);
			this.Controls.Add(policyNumberLabel);
			this.Name = "OrganizationSearchPanel";
			this.Size = new System.Drawing.Size(664, 60);
			((System.ComponentModel.ISupportInitialize)(this._orgTypeLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._orgNameTextEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
