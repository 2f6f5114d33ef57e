/*
 * Collects document search criteria from the editors and, when the search button is clicked, turns
 * them into conditions on the event's LogicalOperation, then raises SearchBegin with those
 * conditions and any validation errors. Pressing Enter in the document number, date, budget or
 * document type editor goes through the same click handler. The document type selection decides
 * whether the invoice-number field is enabled and therefore used as a criterion. PrintHeader adds
 * two header blocks describing the current criteria to a CompositeLink. Host code fills the type
 * and organization lists through the exposed binding sources.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using Controls;
using Controls.PrintingLinks;

namespace Client
{
    public partial class DocumentSearchPanel : UserControl, Controls.IEntitySearch
    {
        public DocumentSearchPanel()
        {
            InitializeComponent();

            // Replaces the design-time item type with the runtime financing-source list, so the
            // budget lookup shows its Id/Value items.
            _budgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;

            // A user holding BudgetDisabled gets a locked, empty budget editor, so
            // CreateConditions adds no budget condition; everyone else starts with budget 1
            // preselected.
            if (User.Instance.Actions.Contains(ActionCode.BudgetDisabled))
            {
                _budgetLookUpEdit.Enabled = false;
                _budgetLookUpEdit.EditValue = null;
            }
            else
                _budgetLookUpEdit.EditValue = (byte)1;
        }

        public object DoctypesId
        {
            // Unboxing requires a boxed byte: passing a boxed int such as 3 throws
            // InvalidCastException instead of selecting type 3.
            set { _docTypeLookUpEdit.EditValue = (byte)value; }
        }

        #region IEntitySearch Members
        public event SearchEventHandler SearchBegin;

        private void _searchButton_Click(object sender, EventArgs e)
        {
            // With no subscriber nothing is built or validated.
            if( SearchBegin != null )
            {
                SearchEventArgs args = new SearchEventArgs();
                ValidationResults result=CreateConditions(args.Condition);

                // Errors are attached but the event is still raised, so subscribers must check
                // ValidationResults before running the search.
                if (!result.IsValid)
                    args.ValidationResults.AddAllResults(result);

                SearchBegin(args);
            }
        }

        private ValidationResults CreateConditions(LogicalOperation condition)
        {
            ValidationResults vResult = new ValidationResults();

            // This condition is added unconditionally, so with no type selected it carries a null
            // value.
            condition.Conditions.Add(new Condition("docType", Comparison.Equal, _docTypeLookUpEdit.EditValue));

            try
            {
                if (_writeOutInterval.IsInterval)
                {
                    // The comparison is strict: an interval from 1 March to 1 March fails it, adds
                    // the error below and produces no date conditions at all.
                    if (_writeOutInterval.Interval[0] < _writeOutInterval.Interval[1])
                    {
                        condition.Conditions.Add(new Condition("_createdDate", Comparison.GreaterOrEqual, _writeOutInterval.Interval[0]));    
                        condition.Conditions.Add(new Condition("_createdDate", Comparison.LessOrEqual, _writeOutInterval.Interval[1]));    
                    }
                    else
                    {
                        vResult.AddResult(new ValidationResult("\"Дата документа\": Конечная дата интервала меньше или равна начальной",
                            null, null, null, null));
                    }
                }
                else
                    if (_writeOutInterval.Date.HasValue)
                    {
                        condition.Conditions.Add(new Condition("_createdDate", Comparison.Equal, _writeOutInterval.Date.Value));
                    }
            }
            catch (BusinessLogicException be)
            {
               // A BusinessLogicException from reading the date control is turned into validation
               // results instead of escaping the click handler.
               vResult.AddAllResults(be.ValidationResults);
            }

            if (!string.IsNullOrEmpty(_documentNumberTextEdit.Text))
            {
                condition.Conditions.Add(new Condition( "_documentNumber",
                                                        Comparison.Equal,
                                                        _documentNumberTextEdit.Text
                                                        ));
            }

            // The value is unboxed as byte; 0 is treated as "no budget filter", as is a null
            // value.
            if ((_budgetLookUpEdit.EditValue != null) && ((byte)_budgetLookUpEdit.EditValue != 0))
            {
                condition.Conditions.Add(new Condition( "_budget",
                                                        Comparison.Equal,
                                                        _budgetLookUpEdit.EditValue
                                                        ));
            }

            // The invoice field starts enabled and is switched only by the document type handler,
            // so its text counts until a type other than 0 is chosen.
            if (!String.IsNullOrEmpty(_facturaNumberTextEdit.Text) && _facturaNumberTextEdit.Enabled)
            {
                condition.Conditions.Add(new Condition("_inputDocumentNumber",
                                                        Comparison.Equal,
                                                       _facturaNumberTextEdit.Text + "%"
                                                        ));
            }


            return vResult;
        }

        public void PrintHeader(CompositeLink CompositeLink)
        {
            //Заголовок
            Controls.PrintingLinks.WrappedStringListHeaderLink PageHeaderLink1 = new WrappedStringListHeaderLink(new Font("Arial", 14F));
            PageHeaderLink1.List = new string[2];
            // Uses the lookup's display text, so the printed title shows the type name rather than
            // its Id.
            PageHeaderLink1.List[0] = "Журнал документов (" + _docTypeLookUpEdit.Text + ")";
            PageHeaderLink1.List[1] = " ";
            PageHeaderLink1.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(PageHeaderLink1);

            //Отображение условий по которым будет произведена выборка
            Controls.PrintingLinks.WrappedStringListHeaderLink PageHeaderLink2 = new WrappedStringListHeaderLink(new Font("Arial", 10F));
            PageHeaderLink2.List = new string[4];
            PageHeaderLink2.List[0] = "Номер документа: " + _documentNumberTextEdit.Text;
            PageHeaderLink2.List[1] = "Вид документа: " + _docTypeLookUpEdit.Text;

            if (_writeOutInterval.IsInterval)
            {
                // The interval is printed as entered, without the start-before-end check that
                // CreateConditions applies.
                PageHeaderLink2.List[2] = "Диапазон дат создания с " + _writeOutInterval.Interval[0].ToShortDateString() + " по " + _writeOutInterval.Interval[1].ToShortDateString();
            }
            else
            {
                if (!_writeOutInterval.IsInterval && _writeOutInterval.Date!=null)
                    PageHeaderLink2.List[2] = "Дата создания: " + _writeOutInterval.Date.Value.ToShortDateString();
                else
                    PageHeaderLink2.List[2] = " ";
            }

            PageHeaderLink2.List[3] = " " + _documentNumberTextEdit.Text;
            
            PageHeaderLink2.CreateDocument(CompositeLink.PrintingSystem);
            CompositeLink.Links.Add(PageHeaderLink2);
        }

        #endregion

        public byte DocType
        {
            // Throws if no type is selected, because a null EditValue cannot be unboxed to byte.
            get { return (byte)_docTypeLookUpEdit.EditValue; }
        }

        public BindingSource DocumentTypeBindingSource
        {
            get { return _documentTypeBindingSource; }
        }

        public BindingSource OrganizationViewBindingSource
        {
            get { return _organizationViewBindingSource; }
        }

        public DevExpress.XtraEditors.LookUpEdit HcuLookUpEdit
        {
            get { return _hcuLookUpEdit; }
        }

        private void _documentNumberTextEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick routes to _searchButton_Click, so Enter runs exactly the same
                // build-and-raise path as the button.
                simpleButton1.PerformClick();
            }
        }

        private void _writeOutInterval_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _budgetLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }

        private void _docTypeLookUpEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                simpleButton1.PerformClick();
            }
        }
        private void _docTypeLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            _docTypeLookUpEdit.Properties.GetDataSourceRowByKeyValue(_docTypeLookUpEdit.EditValue);

            // The byte check also rejects DBNull and values of any other type, which disable the
            // invoice field.
            if (_docTypeLookUpEdit.EditValue != null && _docTypeLookUpEdit.EditValue != DBNull.Value && _docTypeLookUpEdit.EditValue is byte)
            {

                // Only document type 0 enables the invoice-number field; for example, selecting
                // type 2 disables it and CreateConditions then ignores its text.
                if ((byte)_docTypeLookUpEdit.EditValue == 0)
                {
                    _facturaNumberTextEdit.Enabled = true;
                }
                else
                {
                    _facturaNumberTextEdit.Enabled = false;
                }
            }
            else
            {
                this._facturaNumberTextEdit.Enabled = false;

            }
         
        }

        private void _hcuLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons[1] is the second editor button, added at design time with the caption "Все";
            // pressing it clears the organization selection.
            if (e.Button == _hcuLookUpEdit.Properties.Buttons[1])
            {
                _hcuLookUpEdit.EditValue = null;
            }
        }

    }
}
