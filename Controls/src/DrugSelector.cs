/*
 * Lets the user build a list of DrugView items shown in an embedded grid. Add opens
 * Client.DrugSelectWindow with this control's drug and producer binding sources, merges the
 * dialog's picks into the held list while skipping items List.Contains already finds, then rebinds
 * and refreshes the grid. Clear empties that same list, and the Delete button is enabled only
 * while the grid view has selected rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
  public partial class DrugSelector : UserControl
  {
    public DrugSelector()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Created once and handed out directly by SelectedDrugList; changes made by callers show in
    /// the grid only after its next refresh.
    /// </summary>
    private List<DrugView> _selectedDrugList = new List<DrugView>();
    /// <summary>
    /// Список выбранных ЛС
    /// </summary>
    public List<DrugView> SelectedDrugList
    {
      get { return _selectedDrugList; }
    }
    /// <summary>
    /// Связка с BindingSource для справочника ЛС
    /// </summary>
    public BindingSource DrugBindingSource
    {
      get { return _drugBindingSource; }
      // A replaced source is passed to the dialog from the next Add onward.
      set { _drugBindingSource = value; }
    }
    /// <summary>
    /// Связка с BindingSource для справочника Произаводителй
    /// </summary>
    public BindingSource DrugProducerBindingSource
    {
      get { return _drugProducerBindingSource; }
      // The grid's producer lookup editor keeps its earlier source until an accepted Add reassigns
      // it.
      set { _drugProducerBindingSource = value; }
    }

    /// <summary>
    /// Добавление ЛС.
    /// </summary>
    private Client.DrugSelectWindow _dsw;
    private void simpleButtonAddDrug_Click(object sender, EventArgs e)
    {
      _dsw = new Client.DrugSelectWindow(_drugBindingSource,_drugProducerBindingSource);
      DialogResult sresult = _dsw.ShowDialog();
      // Cancelling the dialog leaves both the list and the grid untouched.
      if (sresult == DialogResult.OK)
      {
        foreach (DrugView drug in _dsw.SelectedDrugList)
        {
          if (!SelectedDrugList.Contains(drug))
            SelectedDrugList.Add(drug);
        }
        // Before the first accepted Add the grid has no data source, so Clear and Delete have no
        // displayed rows to act on.
        FindDrugGrid.DataSource = SelectedDrugList;
        repositoryItemLookUpEdit1.DataSource = _drugProducerBindingSource;
        FindDrugGrid.RefreshDataSource();
      }
    }

    private void simpleButtonDelDrug_Click(object sender, EventArgs e)
    {
      // Removes rows through the view; the designer enables MultiSelect, so several rows can be
      // removed in one click.
      gridViewMain.DeleteSelectedRows();
    }

    private void simpleButtonClear_Click(object sender, EventArgs e)
    {
      SelectedDrugList.Clear();
      FindDrugGrid.RefreshDataSource();
    }

    private void gridViewMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Re-evaluated on every selection change, so the button follows the selection count,
      // including when it drops to zero.
      if (gridViewMain.SelectedRowsCount>0)
        simpleButtonDelDrug.Enabled = true;
      else
        simpleButtonDelDrug.Enabled = false;
    }
  }
}
