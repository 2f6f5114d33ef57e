namespace Client
{
	partial class PrReportByBenefitParameters
	{
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Обязательный метод для поддержки конструктора - не изменяйте 
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label3;
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this._hcuLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this._budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._budgetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._releaseInterval = new Controls.IntervalDateTime();
            this._writeOutInterval = new Controls.IntervalDateTime();
            label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(7, 66);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(34, 13);
            label3.TabIndex = 41;
            label3.Text = "ЛПУ:";
            // 
            // _searchButton
            // 
            this._searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._searchButton.Location = new System.Drawing.Point(461, 88);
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
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Дата выписки";
            // 
            // _hcuLookUpEdit
            // 
            this._hcuLookUpEdit.Location = new System.Drawing.Point(107, 59);
            this._hcuLookUpEdit.Name = "_hcuLookUpEdit";
            this._hcuLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Все", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this._hcuLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending)});
            this._hcuLookUpEdit.Properties.DataSource = this._organizationViewBindingSource;
            this._hcuLookUpEdit.Properties.DisplayMember = "FullName";
            this._hcuLookUpEdit.Properties.NullText = "все ЛПУ";
            this._hcuLookUpEdit.Properties.ValueMember = "Id";
            this._hcuLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._hcuLookUpEdit_Properties_ButtonClick);
            this._hcuLookUpEdit.Size = new System.Drawing.Size(461, 20);
            this._hcuLookUpEdit.TabIndex = 40;
            // 
            // _budgetLookUpEdit
            // 
            this._budgetLookUpEdit.Location = new System.Drawing.Point(107, 85);
            this._budgetLookUpEdit.Name = "_budgetLookUpEdit";
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._budgetLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._budgetLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "любой", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this._budgetLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование")});
            this._budgetLookUpEdit.Properties.DataSource = this._budgetBindingSource;
            this._budgetLookUpEdit.Properties.DisplayMember = "Value";
            this._budgetLookUpEdit.Properties.DropDownRows = 2;
            this._budgetLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._budgetLookUpEdit.Properties.NullText = "любой";
            this._budgetLookUpEdit.Properties.ShowFooter = false;
            this._budgetLookUpEdit.Properties.ShowHeader = false;
            this._budgetLookUpEdit.Properties.ValueMember = "Id";
            this._budgetLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this._budgetLookUpEdit_Properties_ButtonClick);
            this._budgetLookUpEdit.Size = new System.Drawing.Size(286, 20);
            this._budgetLookUpEdit.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 43;
            this.label9.Text = "Бюджет";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Дата отпуска";
            // 
            // _budgetBindingSource
            // 
            this._budgetBindingSource.AllowNew = true;
            this._budgetBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // _releaseInterval
            // 
            this._releaseInterval.Date = null;
            this._releaseInterval.EndDate = null;
            this._releaseInterval.FixedState = false;
            this._releaseInterval.IsInterval = false;
            this._releaseInterval.Location = new System.Drawing.Point(104, 31);
            this._releaseInterval.Name = "_releaseInterval";
            this._releaseInterval.Size = new System.Drawing.Size(293, 26);
            this._releaseInterval.TabIndex = 38;
            // 
            // _writeOutInterval
            // 
            this._writeOutInterval.Date = null;
            this._writeOutInterval.EndDate = null;
            this._writeOutInterval.FixedState = false;
            this._writeOutInterval.IsInterval = false;
            this._writeOutInterval.Location = new System.Drawing.Point(104, 5);
            this._writeOutInterval.Name = "_writeOutInterval";
            this._writeOutInterval.Size = new System.Drawing.Size(293, 26);
            this._writeOutInterval.TabIndex = 38;
            // 
            // PrReportByBenefitParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._budgetLookUpEdit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this._hcuLookUpEdit);
            this.Controls.Add(label3);
            this.Controls.Add(this._releaseInterval);
            this.Controls.Add(this.label2);
            this.Controls.Add(this._writeOutInterval);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._searchButton);
            this.Name = "PrReportByBenefitParameters";
            this.Size = new System.Drawing.Size(576, 120);
            ((System.ComponentModel.ISupportInitialize)(this._hcuLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._budgetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton _searchButton;
		private System.Windows.Forms.Label label1;
        private Controls.IntervalDateTime _writeOutInterval;
        private DevExpress.XtraEditors.LookUpEdit _hcuLookUpEdit;
        private System.Windows.Forms.BindingSource _organizationViewBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private System.Windows.Forms.BindingSource _budgetBindingSource;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private Controls.IntervalDateTime _releaseInterval;
	}
}
