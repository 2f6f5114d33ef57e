/*
 * Search panel for doctors. The user picks an organization and presses the search button or Enter,
 * and the panel raises SearchBegin with conditions for that organization, for the
 * prescription-writing permission code and for not being discharged. The lookup's second button
 * clears the organization filter. An update button is shown only to users with the
 * UpdateDoctorsDoctorSearchPanel action and raises UpdateDoctors for a listener to handle.
 * PrintHeader adds a title line and the chosen organization to a composite print link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.EnterpriseLibrary.Validation;

using GALBERIX.DrugBenefit.Entities;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
	public class DoctorSearchPanel : UserControl, IEntitySearch
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton _searchButton;
		private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
		private System.Windows.Forms.BindingSource _organizationViewBindingSource;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraEditors.SimpleButton _doctorsUpdateButton;
		private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// For users without the action, panel1 stays in place but the control is cut to 60 pixels
        /// high; panel1 starts at y 66, so it falls outside the visible area.
        /// </summary>
        public DoctorSearchPanel()
        {
            InitializeComponent();
            if(User.Instance.Actions.Contains(ActionCode.UpdateDoctorsDoctorSearchPanel))
            {
                panel1.Visible = true;
            }
            else
            {
                Size = new Size(Size.Width, 60);
                
            }
        }

		/// <summary>
		/// Adds the organization condition only when one is selected, then adds the permission and
		/// not-discharged conditions in every case; the returned results are created empty here.
		/// </summary>
		private ValidationResults CreateConditions(LogicalOperation condition)
		{
			ValidationResults results = new ValidationResults();
			
			if (_hcuLookUpEdit.EditValue != null)
			{
				condition.Conditions.Add(new Condition("_organizationId", Comparison.Equal, _hcuLookUpEdit.EditValue));
			}

            condition.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
            condition.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
			
			return results;
		}

		/// <summary>
		/// Does nothing when SearchBegin has no subscriber; otherwise it builds fresh args, fills
		/// their Condition and copies any validation errors into them.
		/// </summary>
		void _searchButton_Click(object sender, EventArgs e)
		{
			if (SearchBegin != null)
			{
				SearchEventArgs args = new SearchEventArgs();

				ValidationResults results = CreateConditions(args.Condition);
				
				if (!results.IsValid)
				{
					args.ValidationResults.AddAllResults(results);
				}
				SearchBegin(args);
			}
		}

		#region IEntitySearch Members

		public event SearchEventHandler SearchBegin;

		#endregion

		#region IEntitySearch Members


		public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
		{
			// Header
			global::Controls.PrintingLinks.WrappedStringListHeaderLink mainHeaderLink
				= new global::Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 14));
			mainHeaderLink.List = new string[] { "Журнал врачей", " " };

			mainHeaderLink.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(mainHeaderLink);


			global::Controls.PrintingLinks.WrappedStringListHeaderLink subHeaderLink
				= new global::Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 10));
			// An empty lookup text prints a blank line instead of the label, so the header keeps
			// two lines.
			subHeaderLink.List = new string[] { _hcuLookUpEdit.Text.Length > 0 ? "ЛПУ: " + _hcuLookUpEdit.Text: " ", " "};

			subHeaderLink.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(subHeaderLink);
		}
		#endregion

		public BindingSource OrganizationViewBindingSource
		{
			get { return _organizationViewBindingSource; }
		}

		public DevExpress.XtraEditors.LookUpEdit HcuLookUpEdit
		{
			get { return _hcuLookUpEdit; }
		} 

		private void _hcuLookUpEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Index 1 is the second editor button, the glyph button added in InitializeComponent;
			// clearing EditValue makes the next search skip the organization condition.
			if (e.Button.Index == 1)
			{
				_hcuLookUpEdit.EditValue = null;
			}
		}

		private void _hcuLookUpEdit_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter in the lookup runs the same path as clicking the search button.
			if (e.KeyCode == Keys.Return)
			{
				_searchButton.PerformClick();
			}
		}

		#region IEntitySearch Members


		public event EventHandler UpdateDoctors;

		#endregion

		private void _doctorsUpdateButton_Click(object sender, EventArgs e)
		{
            if(UpdateDoctors != null)
            {
                UpdateDoctors(null, EventArgs.Empty);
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label4;
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this._searchButton = new DevExpress.XtraEditors.SimpleButton();
			this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
			this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this._doctorsUpdateButton = new DevExpress.XtraEditors.SimpleButton();
			this.panel1 = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(12, 9);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(34, 13);
			label2.TabIndex = 26;
			label2.Text = "ЛПУ:";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(96, 11);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(369, 13);
			label1.TabIndex = 26;
			label1.Text = "- запуск процедуры обновления списка врачей из программы \"Кадры\"";
			// 
			// label3
			// 
			label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			label3.Location = new System.Drawing.Point(12, 33);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(488, 28);
			label3.TabIndex = 26;
			label3.Text = "Внимание! При обновлении списка врачей право на выписку рецепта останется только у тех врачей, которые присутствуют в программе \"Кадры\" и имеют соответствующее право.";
			// 
			// label4
			// 
			label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			label4.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			label4.Location = new System.Drawing.Point(15, 29);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(397, 28);
			label4.TabIndex = 26;
			label4.Text = "Фильтр по ЛПУ. Производится поиск только тех врачей, которые работают в выбранном ЛПУ и имеют право выписки рецептов.";
			// 
			// _searchButton
			// 
			this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this._searchButton.Location = new System.Drawing.Point(425, 6);
			this._searchButton.LookAndFeel.SkinName = "Blue";
			this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._searchButton.Name = "_searchButton";
			this._searchButton.Size = new System.Drawing.Size(75, 23);
			this._searchButton.TabIndex = 20;
			this._searchButton.Text = "Найти";
			this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
			// 
			// _hcuLookUpEdit
			// 
			this._hcuLookUpEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._hcuLookUpEdit.Location = new System.Drawing.Point(52, 6);
			this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
			this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
			this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
			this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
			this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
			this._hcuLookUpEdit.Properties.ValueMember = "Id";
			this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
			this._hcuLookUpEdit.Size = new System.Drawing.Size(360, 20);
			this._hcuLookUpEdit.TabIndex = 27;
			this._hcuLookUpEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this._hcuLookUpEdit_KeyUp);
			// 
			// _organizationViewBindingSource
			// 
			this._organizationViewBindingSource.DataSource = typeof(OrganizationView);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 57);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(508, 2);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			// 
			// _doctorsUpdateButton
			// 
			this._doctorsUpdateButton.Location = new System.Drawing.Point(15, 5);
			this._doctorsUpdateButton.LookAndFeel.SkinName = "Blue";
			this._doctorsUpdateButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._doctorsUpdateButton.Name = "_doctorsUpdateButton";
			this._doctorsUpdateButton.Size = new System.Drawing.Size(75, 23);
			this._doctorsUpdateButton.TabIndex = 20;
			this._doctorsUpdateButton.Text = "Обновить";
			this._doctorsUpdateButton.Click += new System.EventHandler(this._doctorsUpdateButton_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(label1);
			this.panel1.Controls.Add(this._doctorsUpdateButton);
			this.panel1.Controls.Add(label3);
			this.panel1.Location = new System.Drawing.Point(0, 66);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(505, 68);
			this.panel1.TabIndex = 29;
			// 
			// DoctorSearchPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this._hcuLookUpEdit);
			this.Controls.Add(label4);
			this.Controls.Add(label2);
			this.Controls.Add(this._searchButton);
			this.Name = "DoctorSearchPanel";
			this.Size = new System.Drawing.Size(508, 136);
			((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
