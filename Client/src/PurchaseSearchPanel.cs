/*
 * A panel that searches purchase records by year, quarter and funding source. On a click,
 * CreateConditions reads the year editor, the quarter lookup and the radio buttons into the
 * argument's condition. It also collects a message for a missing year or quarter, and these
 * messages are copied into the argument before SearchBegin is raised. The Year and Quarter
 * properties read the same two editors for other callers, but they throw BusinessLogicException
 * instead of collecting messages. The quarter lookup shows each period's Value and stores its Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using DevExpress.XtraEditors;
using DevExpress.XtraPrintingLinks;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class PurchaseSearchPanel : UserControl, Controls.IEntitySearch
    {
        private IContainer components;
        private SimpleButton _searchButton;
        private BindingSource _organizationViewBindingSource;
        private TextEdit textEdit1;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton _fedFinSourceRadioButton;
        private RadioButton _localFinSourceRadioButton;
        private BindingSource _periodBindingSource;
        /// <summary>
        /// EditValue is the Id of the chosen period, or null while nothing is chosen. Its NullText
        /// is empty, so no placeholder text is shown.
        /// </summary>
        private LookUpEdit _periodLookUpEdit;

        public PurchaseSearchPanel()
        {
            InitializeComponent();
            // Today's date is the default, so the year check passes until the user clears the
            // editor. Only the Year part is used later: any date in 2010 gives 2010.
            textEdit1.EditValue = DateTime.Today;
            // Runs after InitializeComponent and replaces the design-time ByteRef type with the
            // actual period list.
            _periodBindingSource.DataSource = ConstDirectory.Inst.PurchasePeriod;
        }

        /// <summary>
        /// Every check runs, so a missing year and a missing quarter are both reported. Conditions
        /// for the valid fields are still added when the results are invalid.
        /// </summary>
        private Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults CreateConditions(LogicalOperation condition)
        {
            // A new collection is made on each call. If no result is added, IsValid is true.
            Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();

            if (textEdit1.EditValue == "" || textEdit1.EditValue == null)
            {
                results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Необходимо указать год поставок.", null, null, null, null));
            }
            else
            {
                // The mask edits a DateTime shown as "yyyy", and only its Year is compared.
                condition.Conditions.Add(new Condition("_year", Comparison.Equal, ((DateTime)textEdit1.EditValue).Year));
            }

            if (_periodLookUpEdit.EditValue != null)
            {
                // The raw EditValue is passed, so _quarter is compared with the boxed Id of the
                // chosen period.
                condition.Conditions.Add(new Condition("_quarter", Comparison.Equal, _periodLookUpEdit.EditValue));
            }
            else
            {
                results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult("Необходимо указать квартал поставок.", null, null, null, null));
            }
            
            
            // With "оба" (radioButton1) checked, no _budget condition is added, so both budgets
            // match.
            if (_localFinSourceRadioButton.Checked)
            {
                // The designer sets this button as Checked, so a search the user has not changed
                // is limited to Budget.Regional.
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.Regional));
            }
            else if (_fedFinSourceRadioButton.Checked)
            {
                condition.Conditions.Add(new Condition("_budget", Comparison.Equal, Budget.Federal));
            }

            // The results are returned whether or not they are valid, and the caller decides what
            // to do with them.
            return results;
        }
        /// <summary>
        /// Throws instead of returning a default when no year is entered.
        /// </summary>
        public int Year
        {
            get
            {
                if (textEdit1.EditValue == "" || textEdit1.EditValue == null)
                {
                    throw new BusinessLogicException("Необходимо указать в параметрах журнала год поставки");
                }
                return ((DateTime)textEdit1.EditValue).Year;
            }
        }
        public byte Quarter
        {
            get
            {
                if (_periodLookUpEdit.EditValue == null)
                {
                    throw new BusinessLogicException("Необходимо указать в параметрах журнала квартал поставки");
                }
                // An unboxing cast: the lookup's Id must be boxed as exactly a byte, or this
                // throws InvalidCastException.
                return (byte)_periodLookUpEdit.EditValue;
            }
        }
        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, nothing is validated or built.
            if (SearchBegin != null)
            {
                Controls.SearchEventArgs conditions = new Controls.SearchEventArgs();

                Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results = CreateConditions(conditions.Condition);
                // The search is raised even when validation fails. The handler must check
                // conditions.ValidationResults before querying.
                if (!results.IsValid)
                {
                    // Results are copied only when the validation fails. Otherwise the argument's
                    // ValidationResults stays as it was created.
                    conditions.ValidationResults.AddAllResults(results);
                }

                SearchBegin(conditions);
            }
        }

        public event Controls.SearchEventHandler SearchBegin;

        /// <summary>
        /// Adds nothing to the printout.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }

        /// <summary>
        /// Enter in the year editor or any funding-source button starts the search.
        /// </summary>
        private void textEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick goes through _searchButton_Click, so Enter validates and raises
                // SearchBegin exactly as a mouse click does.
                _searchButton.PerformClick();
            }
        }

        private void comboBoxEdit1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _searchButton.PerformClick();
            }
        }

        private void _localFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _searchButton.PerformClick();
            }
        }

        private void _fedFinSourceRadioButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _searchButton.PerformClick();
            }
        }

        private void radioButton1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                _searchButton.PerformClick();
            }
        }

        /// <summary>
        /// The two binding sources are created with this.components as their container, so
        /// disposing it also releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit is paired with an EndInit after the setup. The two labels are local
        /// variables that are reached only through this.Controls. The period binding source gets
        /// only a type here, and the constructor later gives it its list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._searchButton = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this._organizationViewBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this._fedFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this._localFinSourceRadioButton = new System.Windows.Forms.RadioButton();
            this._periodBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._periodLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._periodBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(183, 42);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(52, 13);
            label2.TabIndex = 26;
            label2.Text = "Квартал:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(183, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(28, 13);
            label1.TabIndex = 28;
            label1.Text = "Год:";
            // 
            // _searchButton
            // 
            this._searchButton.Location = new System.Drawing.Point(266, 70);
            this._searchButton.LookAndFeel.SkinName = "Blue";
            this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._searchButton.Name = "_searchButton";
            this._searchButton.Size = new System.Drawing.Size(75, 23);
            this._searchButton.TabIndex = 2;
            this._searchButton.Text = "Найти";
            this._searchButton.Click += new System.EventHandler(this._searchButton_Click);
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(241, 11);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.DisplayFormat.FormatString = "yyyy";
            this.textEdit1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.textEdit1.Properties.Mask.EditMask = "yyyy";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.textEdit1.Size = new System.Drawing.Size(100, 20);
            this.textEdit1.TabIndex = 0;
            this.textEdit1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEdit1_KeyUp);
            // 
            // _organizationViewBindingSource
            // 
            this._organizationViewBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.OrganizationView);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton1);
            this.groupBox3.Controls.Add(this._fedFinSourceRadioButton);
            this.groupBox3.Controls.Add(this._localFinSourceRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(163, 96);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Источник финансирования";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 66);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(43, 17);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "оба";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radioButton1_KeyUp);
            // 
            // _fedFinSourceRadioButton
            // 
            this._fedFinSourceRadioButton.AutoSize = true;
            this._fedFinSourceRadioButton.Location = new System.Drawing.Point(12, 43);
            this._fedFinSourceRadioButton.Name = "_fedFinSourceRadioButton";
            this._fedFinSourceRadioButton.Size = new System.Drawing.Size(95, 17);
            this._fedFinSourceRadioButton.TabIndex = 1;
            this._fedFinSourceRadioButton.TabStop = true;
            this._fedFinSourceRadioButton.Text = "федеральный";
            this._fedFinSourceRadioButton.UseVisualStyleBackColor = true;
            this._fedFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._fedFinSourceRadioButton_KeyUp);
            // 
            // _localFinSourceRadioButton
            // 
            this._localFinSourceRadioButton.AutoSize = true;
            this._localFinSourceRadioButton.Checked = true;
            this._localFinSourceRadioButton.Location = new System.Drawing.Point(12, 20);
            this._localFinSourceRadioButton.Name = "_localFinSourceRadioButton";
            this._localFinSourceRadioButton.Size = new System.Drawing.Size(98, 17);
            this._localFinSourceRadioButton.TabIndex = 0;
            this._localFinSourceRadioButton.TabStop = true;
            this._localFinSourceRadioButton.Text = "региональный";
            this._localFinSourceRadioButton.UseVisualStyleBackColor = true;
            this._localFinSourceRadioButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this._localFinSourceRadioButton_KeyUp);
            // 
            // _periodBindingSource
            // 
            this._periodBindingSource.DataSource = typeof(GALBERIX.DrugBenefit.Entities.ByteRef);
            // 
            // _periodLookUpEdit
            // 
            this._periodLookUpEdit.Location = new System.Drawing.Point(241, 39);
            this._periodLookUpEdit.Name = "_periodLookUpEdit";
            this._periodLookUpEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.WhiteSmoke;
            this._periodLookUpEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._periodLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._periodLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Наименование", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this._periodLookUpEdit.Properties.DataSource = this._periodBindingSource;
            this._periodLookUpEdit.Properties.DisplayMember = "Value";
            this._periodLookUpEdit.Properties.HeaderClickMode = DevExpress.XtraEditors.Controls.HeaderClickMode.AutoSearch;
            this._periodLookUpEdit.Properties.NullText = "";
            this._periodLookUpEdit.Properties.ShowFooter = false;
            this._periodLookUpEdit.Properties.ShowHeader = false;
            this._periodLookUpEdit.Properties.ValueMember = "Id";
            this._periodLookUpEdit.Size = new System.Drawing.Size(100, 20);
            this._periodLookUpEdit.TabIndex = 30;
            // 
            // PurchaseSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._periodLookUpEdit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(label1);
            this.Controls.Add(label2);
            this.Controls.Add(this._searchButton);
            this.Name = "PurchaseSearchPanel";
            this.Size = new System.Drawing.Size(349, 104);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._organizationViewBindingSource)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._periodBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._periodLookUpEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
