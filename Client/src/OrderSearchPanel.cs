/*
 * A search panel that turns the filters picked in its editors (institution, budget, order state,
 * year and half-year) into equality conditions. It raises SearchBegin with them when the search
 * button is clicked or Enter is pressed in any editor. The host fills the three binding sources
 * through the read-only properties and may preset the institution with CurrentOrganization. Each
 * lookup shows a name but stores the item's Id as its EditValue. PrintHeader reads the same
 * editors to describe the active filter on a printed report, so a filter added to CreateConditions
 * also needs a line there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using GALBERIX.DrugBenefit;
using GALBERIX.DrugBenefit.Entities;
using Controls.PrintingLinks;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;

using Controls;

namespace Client
{
	public class OrderSearchPanel : System.Windows.Forms.UserControl, IEntitySearch
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Typed to ByteRef items; the state lookup shows their Value and keeps their Id as
        /// EditValue.
        /// </summary>
        private BindingSource _orderStateBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _stateLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private Label label9;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        /// <summary>
        /// Typed to Organization; the institution lookup lists FullName sorted ascending and keeps
        /// the Id as EditValue.
        /// </summary>
        private BindingSource _organizationBindingSource;
        /// <summary>
        /// Its EditValue is a DateTime under the "yyyy" mask, or null when empty.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private BindingSource _budgetBindingSource;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.ComboBoxEdit _halfYearComboBox;
        private DevExpress.XtraEditors.SimpleButton _cleanButton;

		public OrderSearchPanel()
		{
			// Must run first, because the permission check below writes to editors that it
			// creates.
			InitializeComponent();

            // Only users with ManageGlobalLpu may change the institution; the others keep the one
            // set through CurrentOrganization.
            if (!User.Instance.Actions.Contains(ActionCode.ManageAllOrganizations))
            {
                _hcuLookUpEdit.Properties.ReadOnly = true;
                // Buttons[1] is the "Все" glyph, which clears the institution and so widens the
                // search to all institutions.
                _hcuLookUpEdit.Properties.Buttons[1].Enabled = false;
            }
       }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label1;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.label4 = new System.Windows.Forms.Label();
            this._orderStateBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._stateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._organizationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this._halfYearComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this._cleanButton = new DevExpress.XtraEditors.SimpleButton();
            label5 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._orderStateBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stateLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 6);
            label5.Name = "label3";
            label5.Size = new System.Drawing.Size(77, 13);
            label5.TabIndex = 48;
            label5.Text = "Организация:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(291, 38);
            label3.Name = "label1";
            label3.Size = new System.Drawing.Size(28, 13);
            label3.TabIndex = 45;
            label3.Text = "Год:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(256, 66);
            label1.Name = "label2";
            label1.Size = new System.Drawing.Size(64, 13);
            label1.TabIndex = 44;
            label1.Text = "Полугодие:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Статус";
            // 
            // _orderStateBindingSource
            // 
            this._orderStateBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _stateLookUpEdit
            // 
            this._stateLookUpEdit.Location = new System.Drawing.Point(93, 63);
            this._stateLookUpEdit.Name = "_stateLookUpEdit";
            this._stateLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._stateLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._stateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._stateLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._stateLookUpEdit.Properties.DataSource = this._orderStateBindingSource;
            this._stateLookUpEdit.Properties.DisplayMember = "Value";
            this._stateLookUpEdit.Properties.DropDownRows = 3;
            this._stateLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._stateLookUpEdit.Properties.NullText = "";
            this._stateLookUpEdit.Properties.ShowFooter = false;
            this._stateLookUpEdit.Properties.ShowHeader = false;
            this._stateLookUpEdit.Properties.ValueMember = "Id";
            this._stateLookUpEdit.Size = new System.Drawing.Size(151, 20);
            this._stateLookUpEdit.TabIndex = 2;
            this._stateLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(93, 35);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Size = new System.Drawing.Size(151, 20);
            this._budgetLookUpEdit.TabIndex = 1;
            this._budgetLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(39, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Бюджет";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(93, 3);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, false)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(547, 20);
            this._hcuLookUpEdit.TabIndex = 0;
            this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _organizationBindingSource
            // 
            this._organizationBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.Organization);
            // 
            // _yearTextEdit
            // 
            this._yearTextEdit.Location = new System.Drawing.Point(326, 35);
            this._yearTextEdit.Name = "_yearTextEdit";
            this._yearTextEdit.Properties.DisplayFormat.FormatString = "yyyy";
            this._yearTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this._yearTextEdit.Properties.Mask.EditMask = "yyyy";
            this._yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this._yearTextEdit.Size = new System.Drawing.Size(100, 20);
            this._yearTextEdit.TabIndex = 3;
            this._yearTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(565, 60);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 5;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // _halfYearComboBox
            // 
            this._halfYearComboBox.Location = new System.Drawing.Point(326, 63);
            this._halfYearComboBox.Name = "_halfYearComboBox";
            this._halfYearComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this._halfYearComboBox.Properties.Items.AddRange(new object[] {
            "1",
            "2"});
            this._halfYearComboBox.Size = new System.Drawing.Size(100, 20);
            this._halfYearComboBox.TabIndex = 4;
            this._halfYearComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
            // 
            // _cleanButton
            // 
            this._cleanButton.Location = new System.Drawing.Point(565, 32);
            this._cleanButton.LookAndFeel.SkinName = "Blue";
            this._cleanButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanButton.Name = "_cleanButton";
            this._cleanButton.Size = new System.Drawing.Size(75, 23);
            this._cleanButton.TabIndex = 6;
            this._cleanButton.Text = "Очистить";
            this._cleanButton.Click += new System.EventHandler(this._cleanButton_Click);
            // 
            // OrderSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._halfYearComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._stateLookUpEdit);
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label5);
            this.Controls.Add(this._yearTextEdit);
            this.Controls.Add(label3);
            this.Controls.Add(label1);
            this.Controls.Add(this._cleanButton);
            this.Controls.Add(this._searchButton);
            this.Name = "OrderSearchPanel";
            this.Size = new System.Drawing.Size(643, 91);
            ((System.ComponentModel.ISupportInitialize)(this._orderStateBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stateLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._yearTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._halfYearComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// The lookups are bound to these sources in InitializeComponent, so setting a source's
        /// DataSource fills the matching drop-down.
        /// </summary>
        public BindingSource OrganizationBindingSource
        {
            get { return _organizationBindingSource; }
        }

        public BindingSource BudgetBindingSource
        {
            get { return _budgetBindingSource; }
        }

        public BindingSource OrderStateBindingSource
        {
            get
            {
                return _orderStateBindingSource;
            }
        }

        /// <summary>
        /// Write-only; the Guid is shown only if it matches an Id in OrganizationBindingSource.
        /// </summary>
        public Guid CurrentOrganization
        {
            set
            {
                _hcuLookUpEdit.EditValue = value;
            }
        }

        /// <summary>
        /// Adds one equality condition per filled filter, so an empty panel adds none and matches
        /// every order.
        /// </summary>
        private void CreateConditions(LogicalOperation condition)
        {
            // The year editor holds a DateTime under the "yyyy" mask, so only its Year part is
            // used, e.g. 01.01.2015 gives 2015.
            if (_yearTextEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_year", Comparison.Equal, ((DateTime)(_yearTextEdit.EditValue)).Year));

            // EditValue is the chosen item itself, the string "1" or "2", not a number.
            if (_halfYearComboBox.EditValue != null)
                condition.Conditions.Add(new Condition("_halfYear", Comparison.Equal, _halfYearComboBox.EditValue));

            // Because ValueMember is "Id", this is the organization's Id rather than its name.
            if (_hcuLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_lpuId", Comparison.Equal, _hcuLookUpEdit.EditValue));

            // The budget and state conditions below likewise compare the ByteRef Id, not the
            // displayed Value.
            if (_budgetLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, _budgetLookUpEdit.EditValue));

            if (_stateLookUpEdit.EditValue != null)
                condition.Conditions.Add(new Condition("_orderState", Comparison.Equal, _stateLookUpEdit.EditValue));
        }

        /// <summary>
        /// Raised only from _searchButton_Click, which the Enter key also reaches.
        /// </summary>
        public event SearchEventHandler SearchBegin;

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // Without a subscriber no conditions are built and the click does nothing.
            if (SearchBegin != null)
            {
                SearchEventArgs sea = new SearchEventArgs();
                // The condition is filled before the handler runs, so subscribers see the whole
                // filter at once.
                CreateConditions(sea.Condition);
                SearchBegin(sea);
            }
        }

        /// <summary>
        /// Adds the title link, then the filter-summary link, in that order; each document is built
        /// on the composite's printing system before the link is added.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
            // The title uses a 14pt font; the filter lines below use 10pt.
            WrappedStringListHeaderLink headerLink = new WrappedStringListHeaderLink(new Font("Arial", 14f));
            headerLink.List = new string[2];

            headerLink.List[0] = "Журнал заявок на поставку ЛС от ЛПУ";
            // Blank entries act as spacing lines in the printed header.
            headerLink.List[1] = " ";

            headerLink.CreateDocument(CompositeLink.PrintingSystem);

            CompositeLink.Links.Add(headerLink);

            WrappedStringListHeaderLink headerLink1 = new WrappedStringListHeaderLink(new Font("Arial", 10f));
            // Five lines. For example, with half-year "2" and year 2015 the second line reads "За
            // 2 полугодие(я) 2015 года".
            headerLink1.List = new string[5];
            // Text is the displayed FullName. A null EditValue means no institution filter,
            // printed as "все".
            headerLink1.List[0] = "ЛПУ: " + (_hcuLookUpEdit.EditValue == null ? "все" : _hcuLookUpEdit.Text);
            // Keyed on SelectedIndex, not EditValue; with no half-year chosen the line reads "За 1
            // и 2 полугодие(я)".
            headerLink1.List[1] = "За " + (_halfYearComboBox.SelectedIndex < 0 ? " 1 и 2 " : _halfYearComboBox.Text) + " полугодие(я) "
                + (_yearTextEdit.EditValue == null ? "все" : _yearTextEdit.Text + " года");
            // Each filter falls back to "все" under the same null test that CreateConditions uses
            // to skip it.
            headerLink1.List[2] = "Источник финансирования: " + (_budgetLookUpEdit.EditValue == null ? "все" : _budgetLookUpEdit.Text);
            headerLink1.List[3] = "Статус заявки: " + (_stateLookUpEdit.EditValue == null ? "все" : _stateLookUpEdit.Text);
            headerLink1.List[4] = " ";

            headerLink1.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(headerLink1);
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the second button is handled here. Setting EditValue to null drops the _lpuId
            // condition from the next search.
            if (e.Button.Index == 1)
                _hcuLookUpEdit.EditValue = null;
        }

        /// <summary>
        /// The institution is left as it is, so clearing does not widen the search beyond it.
        /// </summary>
        private void _cleanButton_Click(object sender, EventArgs e)
        {
            // Null is the "not set" value that CreateConditions and PrintHeader both check for.
            _budgetLookUpEdit.EditValue = null;
            _halfYearComboBox.EditValue = null;
            _yearTextEdit.EditValue = null;
            _stateLookUpEdit.EditValue = null;
        }

        /// <summary>
        /// Shared by every filter editor: Enter starts a search from any of them.
        /// </summary>
        private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // The click handler ignores its arguments, so nulls are passed. A search still needs a
            // SearchBegin subscriber to do anything.
            if (e.KeyCode == Keys.Return)
                _searchButton_Click(null, null);
        }
	}
}
