/*
 * Builds search conditions for released prescriptions from a year, a period, a doctor and an
 * optional funding source, and hands them to whoever handles SearchBegin. The constructor fills
 * the period list, the funding-source list and a permission-filtered doctor list. When the search
 * button is clicked, CreateConditions adds conditions to a fresh SearchEventArgs and collects
 * validation errors, and both go out through SearchBegin in one call. The Employee property
 * resolves the doctor lookup's chosen Id back to its row. The Delete button on the funding editor
 * clears that filter.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using DevExpress.XtraEditors.Controls;
    using GALBERIX.DrugBenefit.ClientProxy;
    using GALBERIX.DrugBenefit.Entities;
    using DevExpress.XtraPrintingLinks;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    
    /// <summary>
    /// Search panel that turns the chosen year, period, doctor and optional funding source into
    /// search conditions.
    /// </summary>
    public class _039PuParams : UserControl, Controls.IEntitySearch
    {
        /// <summary>
        /// Owns the two binding sources created in InitializeComponent, so they are released when
        /// Dispose runs with disposing set.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraEditors.SimpleButton _searchButton;
        private DevExpress.XtraEditors.TextEdit _yearTextEdit;
        private ComboBox _periodComboBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private DevExpress.XtraEditors.LookUpEdit _employeeLookUpEdit;
        /// <summary>
        /// Typed as DoctorPermission at design time. The constructor then replaces its data source
        /// with the fetched doctor list.
        /// </summary>
        private BindingSource _employeeBindingSource;
        private DevExpress.XtraEditors.LookUpEdit _budgetLookUpEdit;
        private Label label4;
        private BindingSource refBindingSource;

        # region Создание элемента управления

        public _039PuParams()
        {
            // Must run first, because every following line configures controls that this call
            // creates.
            InitializeComponent();
            // Id 0 means "not set" and is rejected by CreateConditions. Ids 1 to 4 are quarters
            // and 5 and 6 are half-years.
            List<ByteRef> t = new List<ByteRef>(new[] 
            {
                new ByteRef(0, "Не задано"),
                new ByteRef(1, "1-й квартал"),
                new ByteRef(2, "2-й квартал"),
                new ByteRef(3, "3-й квартал"),
                new ByteRef(4, "4-й квартал"),
                new ByteRef(5, "1-е полугодие"),
                new ByteRef(6, "2-е полугодие")
            });
            // "Id" and "Value" name ByteRef properties. The rest of the class reads SelectedItem
            // and casts it to ByteRef rather than using SelectedValue.
            _periodComboBox.ValueMember = "Id";
            _periodComboBox.DisplayMember = "Value";
            _periodComboBox.DataSource = t;
            // This preselects the first quarter, so the default period passes validation.
            _periodComboBox.SelectedIndex = 1;
    
            // This replaces refBindingSource, which InitializeComponent set as the data source.
            // The items must expose "Id" and "Value", which the editor uses as its value and
            // display members.
            _budgetLookUpEdit.Properties.DataSource = ConstDirectory.Inst.FinSource;
    
            // With And, a doctor is listed only when every added condition holds.
            LogicalOperation filter = new LogicalOperation(LogicalOperationType.And);
            // Users without this action see only doctors from their own organisation. Every user
            // sees only employees who may write out prescriptions.
            if (!User.Instance.Actions.Contains(ActionCode.ReceiptPrescriptionFromAnotherOLPU))
            {
                filter.Conditions.Add(new Condition("_organizationId", Comparison.Equal, 
                    User.Instance.OrganizationId));
            }
            filter.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, 
                EmployeePermissionCodes.WriteOutPrescription));
            // The list is fetched once, through Proxy.Instance, while the panel is being built, so
            // it is not refreshed while the panel is open.
            List<DoctorPermission> employees = Directory<DoctorPermission>.Get(Proxy.Instance, filter);
            _employeeBindingSource.DataSource = employees;
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base class
        /// release the child controls.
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
        /// Builds the controls, with BeginInit/EndInit pairs around each DevExpress editor's and
        /// binding source's settings and with layout suspended. The year editor takes a four-digit
        /// regular-expression mask. The doctor lookup shows PersonFio but stores Id, which the
        /// Employee property resolves. The funding lookup gets a Combo button at index 0 and a
        /// Delete button at index 1, which its ButtonClick handler tests.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _searchButton = new DevExpress.XtraEditors.SimpleButton();
            _yearTextEdit = new DevExpress.XtraEditors.TextEdit();
            _periodComboBox = new ComboBox();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            _employeeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            _employeeBindingSource = new BindingSource(components);
            _budgetLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            refBindingSource = new BindingSource(components);
            label4 = new Label();
            ((ISupportInitialize)_yearTextEdit.Properties).BeginInit();
            ((ISupportInitialize)_employeeLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)_employeeBindingSource).BeginInit();
            ((ISupportInitialize)_budgetLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)refBindingSource).BeginInit();
            SuspendLayout();
            // 
            // _searchButton
            // 
            _searchButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _searchButton.Location = new Point(186, 87);
            _searchButton.LookAndFeel.SkinName = "Lilian";
            _searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _searchButton.Name = "_searchButton";
            _searchButton.Size = new Size(106, 23);
            _searchButton.TabIndex = 0;
            _searchButton.Text = "Построить отчет";
            _searchButton.Click += new EventHandler(_searchButton_Click);
            // 
            // _yearTextEdit
            // 
            _yearTextEdit.Location = new Point(55, 7);
            _yearTextEdit.Name = "_yearTextEdit";
            _yearTextEdit.Properties.Mask.EditMask = "\\d\\d\\d\\d";
            _yearTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _yearTextEdit.Properties.Mask.ShowPlaceHolders = false;
            _yearTextEdit.Size = new Size(50, 20);
            _yearTextEdit.TabIndex = 1;
            // 
            // _periodComboBox
            // 
            _periodComboBox.FormattingEnabled = true;
            _periodComboBox.Location = new Point(177, 7);
            _periodComboBox.Name = "_periodComboBox";
            _periodComboBox.Size = new Size(115, 21);
            _periodComboBox.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(123, 10);
            label1.Name = "label1";
            label1.Size = new Size(48, 13);
            label1.TabIndex = 3;
            label1.Text = "Период:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(3, 10);
            label2.Name = "label2";
            label2.Size = new Size(28, 13);
            label2.TabIndex = 3;
            label2.Text = "Год:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 36);
            label3.Name = "label3";
            label3.Size = new Size(37, 13);
            label3.TabIndex = 5;
            label3.Text = "Врач: ";
            // 
            // _employeeLookUpEdit
            // 
            _employeeLookUpEdit.Location = new Point(55, 34);
            _employeeLookUpEdit.Name = "_employeeLookUpEdit";
            _employeeLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            _employeeLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("PersonFio", "ФИО", 20, DevExpress.Utils.FormatType.None, "", true,
                    DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.Ascending),
                new LookUpColumnInfo("JobName", "Должность")
            });
            _employeeLookUpEdit.Properties.DataSource = _employeeBindingSource;
            _employeeLookUpEdit.Properties.DisplayMember = "PersonFio";
            _employeeLookUpEdit.Properties.ValueMember = "Id";
            _employeeLookUpEdit.Size = new Size(237, 20);
            _employeeLookUpEdit.TabIndex = 6;
            // 
            // _employeeBindingSource
            // 
            _employeeBindingSource.DataSource = typeof(DoctorPermission);
            // 
            // _budgetLookUpEdit
            // 
            _budgetLookUpEdit.Location = new Point(55, 60);
            _budgetLookUpEdit.Name = "_budgetLookUpEdit";
            _budgetLookUpEdit.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)
            });
            _budgetLookUpEdit.Properties.Columns.AddRange(new LookUpColumnInfo[]
            {
                new LookUpColumnInfo("Value", "Name1")
            });
            _budgetLookUpEdit.Properties.DataSource = refBindingSource;
            _budgetLookUpEdit.Properties.DisplayMember = "Value";
            _budgetLookUpEdit.Properties.ShowFooter = false;
            _budgetLookUpEdit.Properties.ShowHeader = false;
            _budgetLookUpEdit.Properties.ShowLines = false;
            _budgetLookUpEdit.Properties.ValueMember = "Id";
            _budgetLookUpEdit.Properties.ButtonClick += new ButtonPressedEventHandler(BudgetLookUpEdit_Properties_ButtonClick);
            _budgetLookUpEdit.Size = new Size(237, 20);
            _budgetLookUpEdit.TabIndex = 7;
            // 
            // refBindingSource
            // 
            refBindingSource.DataSource = typeof(Ref);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 63);
            label4.Name = "label4";
            label4.Size = new Size(53, 13);
            label4.TabIndex = 5;
            label4.Text = "Бюджет: ";
            // 
            // _039PuParams
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_budgetLookUpEdit);
            Controls.Add(_employeeLookUpEdit);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(_periodComboBox);
            Controls.Add(_yearTextEdit);
            Controls.Add(_searchButton);
            Name = "_039PuParams";
            Size = new Size(299, 113);
            ((ISupportInitialize)_yearTextEdit.Properties).EndInit();
            ((ISupportInitialize)_employeeLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)_employeeBindingSource).EndInit();
            ((ISupportInitialize)_budgetLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)refBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        # region Свойства

        /// <summary>
        /// Finds the row in the lookup's data source whose Id equals the current EditValue.
        /// CreateConditions treats a null result as no doctor chosen.
        /// </summary>
        public DoctorPermission Employee
        {
            get { return (DoctorPermission)_employeeLookUpEdit.Properties.GetDataSourceRowByKeyValue(_employeeLookUpEdit.EditValue); }
        }

        public string Year
        {
            // Returns the raw text the year editor holds, without parsing it.
            get { return (string)_yearTextEdit.EditValue; }
        }

        public string Period
        {
            // This returns the display text of the chosen period, not its Id.
            get { return ((ByteRef)_periodComboBox.SelectedItem).Value; }
        }
    
        #endregion
        
        Guid EmployeePermissionToIdConverter(DoctorPermission e)
        {
            return e.Id;
        }
        
       # endregion
        
        #region Формирование отчета

        /// <summary>
        /// Adds nothing to the given link.
        /// </summary>
        public void PrintHeader(CompositeLink CompositeLink)
        {
        }
        
        #endregion 

        #region Поиск по документам

        /// <summary>
        /// Происходит в начале поиска документов выбранного типа.
        /// </summary>
        public event SearchEventHandler SearchBegin;
        
        /// <summary>
        /// Обработчик нажатия кнопки поиска.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, neither validation nor the search runs.
            if (SearchBegin != null)
            {
                // A fresh args object per click, so conditions from an earlier search never carry
                // over.
                SearchEventArgs args = new SearchEventArgs();
                // Conditions are still added when validation fails. The errors travel in the args,
                // and SearchBegin is raised either way.
                ValidationResults vr = CreateConditions(args.Condition);
                if (!vr.IsValid)
                {
                    args.ValidationResults.AddAllResults(vr);
                }
                // Subscribers get the conditions and any errors together in args.
                SearchBegin(args);
            }
        }

        /// <summary>
        /// Формирует дополнительные условия поиска.
        /// </summary>
        /// <param name="condition">Объект типа LogicalOperation, которому добавляются условия.</param>
        /// <returns>Объект типа ValidationResults, содержащий все ошибки.</returns>
        ValidationResults CreateConditions(LogicalOperation condition)
        {
            // The doctor and period checks are independent, so one click can report both errors at
            // once.
            ValidationResults vr = new ValidationResults();
            // Only released prescriptions are searched, whatever else is chosen.
            condition.Conditions.Add(new Condition("_state", Comparison.Equal, PrescriptionState.Released));
            // Results are always limited to the user's own organisation, even when the doctor list
            // also offers doctors from other organisations.
            condition.Conditions.Add(new Condition("_hcuId", Comparison.Equal, User.Instance.OrganizationId));
            if (_budgetLookUpEdit.EditValue != null)
            {
                // EditValue holds the boxed Id of the chosen funding source, and the unboxing cast
                // succeeds only if that Id is exactly a byte.
                condition.Conditions.Add(new Condition("_financeSource", Comparison.Equal, (byte)_budgetLookUpEdit.EditValue));
            }
            // Each read of Employee repeats the lookup of the row by key value.
            if (Employee != null)
            {
                condition.Conditions.Add(new Condition("_writeOutDoctorId", Comparison.Equal, Employee.Id));
            }
            else
            {
                vr.AddResult(new ValidationResult("Не задан врач", null, null, null, null));
            }
            // A year and a non-zero period are both required. If either is missing, a single
            // "period not set" error is reported.
            if (!string.IsNullOrEmpty((string)_yearTextEdit.EditValue)
                && ((ByteRef)_periodComboBox.SelectedItem).Id != 0)
            {
                // These defaults remain only for a period Id outside 1 to 6, which the
                // constructor's list does not offer.
                DateTime dateBegin = new DateTime();
                DateTime dateEnd = new DateTime();
                // Period Ids map to fixed ranges within the entered year. Ids 1 to 4 are quarters
                // and 5 and 6 are half-years, so Id 2 gives 1 April to 30 June and Id 6 gives 1
                // July to 31 December. The ranges must stay in step with the list built in the
                // constructor.
                switch (((ByteRef)_periodComboBox.SelectedItem).Id)
                {
                    case 1:
                        // The year text is parsed again for each bound. For example, Id 1 yields 1
                        // January to 31 March of the entered year.
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 1, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 3, 31);
                        break;
                    case 2:
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 4, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 6, 30);
                        break;
                    case 3:
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 7, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 9, 30);
                        break;
                    case 4:
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 10, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 12, 31);
                        break;
                    case 5:
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 1, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 6, 30);
                        break;
                    case 6:
                        dateBegin = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 7, 1);
                        dateEnd = new DateTime(int.Parse(_yearTextEdit.EditValue.ToString()), 12, 31);
                        break;

                }
                // Both bounds are inclusive. dateEnd is midnight at the start of the last day, so
                // the upper bound stops at that moment.
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.GreaterOrEqual, dateBegin));
                condition.Conditions.Add(new Condition("_releaseDate", Comparison.LessOrEqual, dateEnd));
            }
            else
            {
                vr.AddResult(new ValidationResult("Не задан период", null, null, null, null));
            }
            // An empty result means valid, and _searchButton_Click then adds nothing to
            // args.ValidationResults.
            return vr;
        }
        #endregion

        
        /// <summary>
        /// Wired in InitializeComponent to the funding editor's buttons. A press of the Combo
        /// button at index 0 changes nothing here.
        /// </summary>
        void BudgetLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Index 1 is the Delete button, the second button added to this editor. Clearing the
            // value to null removes the funding-source condition from the search.
            if (e.Button.Index == 1)
            {
                _budgetLookUpEdit.EditValue = null;
            }
        }
    }
}
