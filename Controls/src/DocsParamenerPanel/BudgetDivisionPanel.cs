/*
 * Shows a budget picker and a division picker, and narrows the division list to match the chosen
 * budget. The host supplies the budget list through BudgetSource and the full division list
 * through WarehouseSource. When the budget changes, or when the full list changes, a filtered copy
 * is built and bound to the division picker. Setting the budget before the full division list only
 * filters once the list arrives. A division Id given through NeedToSetDivisionDefault is selected
 * after each refresh of the full list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
#pragma warning disable 219

namespace Controls.DocsParamenerPanel
{
    public partial class BudgetDivisionPanel : UserControl
    {
        /// <summary>
        /// When false, budget changes return early, so the division list keeps its last filtered
        /// contents.
        /// </summary>
        bool _enableReference = true;
        /// <summary>
        /// -1 нет ничего
        /// иначе нужно установить
        /// </summary>
        int _needToSetDivisionDefault = -1;

        public BudgetDivisionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs for every ListChanged of the source set through WarehouseSource, so edits to the
        /// full division list refilter the picker.
        /// </summary>
        void _warehouseDivisionBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_warehouseDivisionBindingSource.DataSource is List<WarehouseDivision>)
            {
                // Reuses the budget handler to rebuild the filtered list. It only runs when the
                // source holds a List<WarehouseDivision>, because the filter reads that exact
                // type.
                _budgetLookUpEdit_EditValueChanged(null, EventArgs.Empty);
            }

            // This comes after the refilter because the refilter sets the division value to null;
            // in the reverse order the default would be wiped at once. Nothing here resets the
            // field, so the default is set again on every later list change.
            if (_needToSetDivisionDefault != -1)
            {
                _warehouseDivisionLookUpEdit.EditValue = _needToSetDivisionDefault;
            }
        }

        /// <summary>
        /// While "all divisions" is checked, the division picker is disabled so no single division
        /// can be picked.
        /// </summary>
        private void _checkEditAllDivisions_CheckedChanged(object sender, EventArgs e)
        {
            if (_checkEditAllDivisions.Checked)
                 _warehouseDivisionLookUpEdit.Enabled = false;
            else
                _warehouseDivisionLookUpEdit.Enabled = true;
        }

        /// <summary>
        /// Builds a new list from the full division list by matching substrings of each division
        /// name against the selected budget byte, then binds it to the picker.
        /// </summary>
        private void _budgetLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

            // With no budget chosen, or filtering turned off, the current division list is left as
            // it is.
            if (_budgetLookUpEdit.EditValue == null || !EnableReference)
                return;

            List<WarehouseDivision> wDivisions = _warehouseDivisionBindingSource.DataSource as List<WarehouseDivision>;
            List<WarehouseDivision> curDivision = new List<WarehouseDivision>();
            // EditValue must be a boxed Byte, as the ByteRef Id column supplies; any other boxed
            // type makes this unboxing cast throw.
            Byte bud = (Byte)_budgetLookUpEdit.EditValue;

            if (wDivisions != null)
            {
                foreach (WarehouseDivision w in wDivisions)
                {
                    // A match here adds the division and the continue skips the shared check
                    // below, so it is never added twice.
                    if (bud == 2)
                    {
                        if (w.Name.ToLower().Contains("505") ||
                            w.Name.ToLower().Contains("905") ||
                            w.Name.ToLower().Contains("305") ||
                            w.Name.ToLower().Contains("315") ||
                            w.Name.ToLower().Contains("350") ||
                            w.Name.ToLower().Contains("5025") //если добавили 5025
                            || w.Name.ToLower().Contains("508") ||
                            w.Name.ToLower().Contains("308 ")
                           )
                        {
                            curDivision.Add(w);
                            continue;
                        }
                    }
                    if (bud == 1)
                    {
                        if (
                            w.Name.ToLower().Contains("504") ||
                            w.Name.ToLower().Contains("5024") ||
                            w.Name.ToLower().Contains("904") ||
                            w.Name.ToLower().Contains("3040") ||
                            w.Name.ToLower().Contains("231") ||
                            w.Name.ToLower().Contains("314") ||
                            w.Name.ToLower().Contains("340") ||
                            w.Name.ToLower().Contains("54") ||
                            w.Name.ToLower().Contains("3024") ||
                            w.Name.ToLower().Contains("341")

                           )
                        {
                            curDivision.Add(w);
                            continue;
                        }
                    }

                    // These names are kept for every budget value; names that match nothing are
                    // kept only when the budget is 3 or 0. For example, a name containing none of
                    // the listed fragments is dropped for budget 2 but kept for budget 3. ToLower
                    // only matters for the Cyrillic words.
                    if (w.Name.ToLower().Contains("приемный") ||
                        w.Name.ToLower().Contains("неоприходованных") ||
                        w.Name.ToLower().Contains("531") ||
                        w.Name.ToLower().Contains("33") ||
                        w.Name.ToLower().Contains("331")
                       )
                    {
                        curDivision.Add(w);
                    }
                    else if (bud == 3 || bud == 0)
                    {
                        curDivision.Add(w);
                    }

                }
            }


            // The selection is cleared first so an Id from the old list does not stay selected
            // against the new list.
            _warehouseDivisionLookUpEdit.EditValue = null;
            // The division picker is bound to this binding source, not to the full list, so
            // assigning the filtered list here refreshes what it shows.
            _currentDivisionBindingSource.DataSource = curDivision;


        }
      
        public bool EnableReference
        {
            get { return _enableReference; }
            set { _enableReference = value; }
        }



        public bool ShowSelectAllCheckBox
        {
            get 
            {
                return _checkEditAllDivisions.Visible;
            }
            
            set
            {
                _checkEditAllDivisions.Visible = value;
            }
        }
        
        
        public bool SelectAllDivision 
        {
            get 
            {
                return _checkEditAllDivisions.Checked;
            }
            set 
            {
                _checkEditAllDivisions.Checked = value;
            }
        }

        public bool ReadOnlyDivision 
        {
            get 
            {
                return _warehouseDivisionLookUpEdit.Properties.ReadOnly;
            }
            set 
            {
                _warehouseDivisionLookUpEdit.Properties.ReadOnly = value; 
            }
        }

        public bool ReadOnlyBudget
        {
            get
            {
                return _budgetLookUpEdit.Properties.ReadOnly;
            }
            set
            {
                _budgetLookUpEdit.Properties.ReadOnly = value;
            }
        }

        public DevExpress.XtraEditors.LookUpEdit DivisionLookUp
        {
            get { return _warehouseDivisionLookUpEdit; }
            set { _warehouseDivisionLookUpEdit = value; }
        }

        public DevExpress.XtraEditors.LookUpEdit BudgetLookUp
        {
            get { return _budgetLookUpEdit; }
            set { _budgetLookUpEdit = value; }
        }

        public object DivisionLookUpValue
        {
            get { return _warehouseDivisionLookUpEdit.EditValue; }
            set { _warehouseDivisionLookUpEdit.EditValue = value; }
        }

        public object BudgetLookUpValue
        {
            get { return _budgetLookUpEdit.EditValue; }
            set { _budgetLookUpEdit.EditValue = value; }
        }

        public BindingSource BudgetSource
        {
            get { return _budgetBindingSource; }
            set 
            { 
                _budgetBindingSource = value;
                // The designer bound the picker to the old instance, so the picker must be pointed
                // at the new one too.
                _budgetLookUpEdit.Properties.DataSource = _budgetBindingSource;
            
            }
        }
        
        public BindingSource WarehouseSource
        {
            get { return _warehouseDivisionBindingSource; }
            set
            {
                _warehouseDivisionBindingSource = value;
                // The handler is attached to each source assigned here. It reads the field, so it
                // always works on the most recently assigned source.
                _warehouseDivisionBindingSource.ListChanged += new ListChangedEventHandler(_warehouseDivisionBindingSource_ListChanged);                
            }
        }

        public int BudgetWidth
        {
            get
            {
                return _budgetPanel.Width;
            }
            set
            {
                // Only the width changes; the height stays at its current value, and the flow
                // layout places the two panels.
                _budgetPanel.Size = new Size(value, _budgetPanel.Size.Height);
            }
        }

        public int DivisionWidth
        {
            get
            {
                return _divisionPanel.Width;
            }
            set
            {
                _divisionPanel.Size = new Size(value, _divisionPanel.Size.Height);
            }
        }

        public string BudgetCaption
        {
            get { return label9.Text; }
            set { label9.Text = value; }
        }

        public string DivisionCaption
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        private void _warehouseDivisionLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Если задана ID отдела, то нужно как только список отделов обновится, установить выбранным
        /// </summary>
        public int NeedToSetDivisionDefault
        {
            // Write-only; the value is read by the ListChanged handler and -1 means there is
            // nothing to select.
            set { _needToSetDivisionDefault = value; }
        }
    }
}
