/*
 * Presenter for a surplus act document. Setting the view subscribes to the view's events and
 * starts a background load that fetches the document and several reference lists. When the load
 * completes, it wraps the document in an EditableObject and binds everything to the view; a new
 * document is filled from InputPositions. Any value or list change clears the Saved flag, and
 * printing works only while Saved is set. Saving runs on a second worker, then commits the edit,
 * tells the workspace and raises SaveComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
  internal class InvoiceSurplusPresenter
    : Presenter<IInvoiceSurplusView>
  {
    #region Fields
    /// <summary>
    /// Stays null until the load completes, so GetCaption must cope with null; later handlers
    /// assume it is set.
    /// </summary>
    protected EditableObject<InvoiceDocumentSurplus> _editableObject;
    /// <summary>
    /// Only read when a loaded document has no Id, so it has to be assigned before the view is
    /// attached and the load finishes.
    /// </summary>
    private List<InventoryPosition> _positions = new List<InventoryPosition>();
    /// <summary>
    /// One worker serves every save; its handlers are attached once in OnViewSet.
    /// </summary>
    private BackgroundWorker _saveWorker = new BackgroundWorker();
    #endregion

    #region Properties
    /// <summary>
    /// Inventory positions that become drug items of a new act when loading completes.
    /// </summary>
    public List<InventoryPosition> InputPositions
    {
      get { return _positions; }
      set { _positions = value; }
    }
    #endregion

    #region Methods

    protected override string GetCaption()
    {
      // Before loading finishes there is no document, so only the fixed title is shown; afterwards
      // the number and short date are added.
      if (_editableObject != null)
      {
        return "Акт излишков №" + _editableObject.Current.DocNumber + " от " +
                         _editableObject.Current.DocDate.ToShortDateString();
      }
      else
      {
        return "Акт излишков";
      }
    }

    /// <summary>
    /// Вызывает при подписке презентора к представлению
    /// </summary>
    protected override void OnViewSet()
    {
      base.OnViewSet();

      // Handlers are attached before the load starts, so the view can raise events before
      // _editableObject exists.
      TypedView.Saving += new EventHandler(TypedView_Saving);
      TypedView.Print += new EventHandler(TypedView_Print);
      TypedView.AddCertificate += new EventHandler(TypedView_AddCertificate);

      _saveWorker.DoWork += new DoWorkEventHandler(_saveWorker_DoWork);
      _saveWorker.RunWorkerCompleted +=new RunWorkerCompletedEventHandler(_saveWorker_RunWorkerCompleted);

      TypedView.ShowProgress = true;
      // Entity is handed to the base loader, which is expected to pass it to LoadEntityBck_DoWork
      // as e.Argument.
      RunAsyncLoad(Entity);
    }

    private void TypedView_AddCertificate(object sender, EventArgs e)
    {
      WorkItem item = new CertificateWorkItem();
      ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(item);

      // Both the binding source and the certificate journal get a fresh list from the directory,
      // so a certificate added in the work item becomes selectable.
      TypedView.CertificatesBindingSource.DataSource = Directory<CertificateView>.Get(Proxy.Instance);
      TypedView.CertificateJournal.SetData(Directory<CertificateView>.Get(Proxy.Instance));
    }

    /// <summary>
    /// Runs on a worker thread and returns a list whose positions LoadEntityBck_RunWorkerCompleted
    /// reads by index: 0 document, 1 warehouse divisions, 2 drugs, 3 certificates, 4 producers.
    /// Adding or reordering entries means changing both methods.
    /// </summary>
    protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
    {
      List<object> results = new List<object>();

      InvoiceDocumentSurplus inventory = null;

      // A view row carries only summary data, so the full entity is fetched and its drug rows are
      // rebuilt from DocumentDrugs records that belong to this document Id.
      if (e.Argument is InvoiceDocumentSurplusView)
      {
        inventory = (InvoiceDocumentSurplus)((InvoiceDocumentSurplusView)e.Argument).GetExtendEntity();

        List<Condition> conds = new List<Condition>();
        conds.Add(new Condition("_documentId", Comparison.Equal, inventory.Id));
        List<DocumentDrugs> listDD = Directory<DocumentDrugs>.Get(Proxy.Instance, conds);

        // Any item list the entity already had is replaced by one copied field by field from
        // DocumentDrugs; Count is cast to decimal.
        inventory.DocumentDrugItems = new List<InvoiceCWDrugItem>();
        InvoiceCWDrugItem draw;

        foreach (DocumentDrugs dd in listDD)
        {
          draw = new InvoiceCWDrugItem();
          draw.AnalysisDate = dd.AnalysisDate;
          draw.AnalysisNumber = dd.AnalysisNumber;
          draw.Count = (decimal)dd.Count;
          draw.DrugId = dd.DrugId;
          draw.Series = dd.Series;
          draw.SummTotal = dd.SumPrice;
          draw.Vat = dd.Vat;

          inventory.DocumentDrugItems.Add(draw);
        }
      }
      else if (e.Argument is InvoiceDocumentSurplus)
      {
        // A full entity is used as it is and keeps its own item list.
        inventory = (InvoiceDocumentSurplus)e.Argument;
      }

      results.Add(inventory);

      //Исполнители
      List<WarehouseDivision> wds = Directory<WarehouseDivision>.Get(Proxy.Instance);
      results.Add(wds);
      // Простые препараты
      List<DrugView> simples = Directory<DrugView>.Get(Proxy.Instance);
      results.Add(simples);

      List<CertificateView> certificates = Directory<CertificateView>.Get(Proxy.Instance);
      results.Add(certificates);

      List<Condition> pconditions = new List<Condition>();
      // Only organizations of the producer type are loaded for the producers list.
      pconditions.Add(new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Producer));

      List<OrganizationView> producers =
          Directory<OrganizationView>.Get(Proxy.Instance, pconditions);
      results.Add(producers);

      e.Result = results;
    }

    protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      TypedView.ShowProgress = false;

      // On a load error nothing is bound and _editableObject stays as it was.
      if (e.Error != null)
      {
        OnException(e.Error);
        return;
      }
      InvoiceDocumentSurplus inventory = (InvoiceDocumentSurplus)((List<object>)e.Result)[0];
      _editableObject = new EditableObject<InvoiceDocumentSurplus>(inventory);

      // Entity now points at the editable copy, so later work uses the object the view edits.
      Entity = _editableObject.Current;

      TypedView.WarehouseDivisionsBindingSource.DataSource = ((List<object>)e.Result)[1];
      TypedView.DrugsBindingSource.DataSource = ((List<object>)e.Result)[2];
      TypedView.DocumentDrugItemBindingSource.DataSource = _editableObject.Current.DocumentDrugItems;
      // Structural list changes, such as adding or removing rows, mark the document unsaved.
      TypedView.DocumentDrugItemBindingSource.ListChanged += new ListChangedEventHandler(DocumentDrugItemBindingSource_ListChanged);
      TypedView.CertificatesBindingSource.DataSource = ((List<object>)e.Result)[3];
      // Index 3 is given to both the binding source and the certificate journal.
      TypedView.CertificateJournal.SetData((List<CertificateView>)((List<object>)e.Result)[3]);
      TypedView.DrugStateBindingSource.DataSource = ConstDirectory.Inst.DrugStateToInvoiceCW;
      TypedView.ProducersBindingSource.DataSource = ((List<object>)e.Result)[4];
      
      //Бюджет
      TypedView.BudgetBindingSource.DataSource = ConstDirectory.Inst.FinSource;
     
      TypedView.ValueChanged += new EventHandler(TypedView_ValueChanged);

      TypedView.BindingData.DataSource = _editableObject.Current;

      // A document with an Id is already stored, so it starts as saved, can be printed and has its
      // warehouse division locked. A new one starts unsaved and gets the input positions.
      if (_editableObject.Current.Id != null)
      {
        _editableObject.Current.Saved = true;
        TypedView.EnablePrintButton = true;
        TypedView.EnableWarehoudeDivision = false;
      }
      else
      {
        _editableObject.Current.Saved = false;
        TypedView.EnablePrintButton = false;
        SetPositions(_positions);
      }
    }

    /// <summary>
    /// For each position, the drug item linked by its invoice position Id is fetched and only the
    /// first match is used. Its unit price is SummTotal / Count, or 0 when Count is 0, and
    /// SummTotal is then recomputed as Count * price. Example: SummTotal 150, Count 3 gives price
    /// 50 and SummTotal 150, while Count 0 gives SummTotal 0. The position's Difference goes into
    /// CountForSurplus.
    /// </summary>
    private void SetPositions(List<InventoryPosition> positions)
    {
      List<Condition> conds = new List<Condition>();
      foreach (InventoryPosition ip in positions)
      {
        //Соотносим
        conds.Clear();
        conds.Add(new Condition("_invoicePositionId", Comparison.Equal, ip.InvoicePositionId));
        List<InvoiceCWDrugItem> items = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, conds);
        decimal prise = items[0].Count != 0 ? items[0].SummTotal / items[0].Count : 0;
        items[0].CountForSurplus = ip.Difference;
        items[0].SummTotal = items[0].Count * prise;
        _editableObject.Current.DocumentDrugItems.Add(items[0]);
      }
      // Items were added to the plain list behind the binding source, which does not notify, so
      // the grid is reset to show them.
      TypedView.DocumentDrugItemBindingSource.ResetBindings(false);
    }

    /// <summary>
    /// Проставление в объекте состояния не сохранен
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TypedView_ValueChanged(object sender, EventArgs e)
    {
      _editableObject.Current.Saved = false;
    }

    private void DocumentDrugItemBindingSource_ListChanged(object sender, ListChangedEventArgs e)
    {
      _editableObject.Current.Saved = false;
    }

    /// <summary>
    /// Печатает накладную
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TypedView_Print(object sender, EventArgs e)
    {
      // An unsaved document is not printed; the request is silently ignored.
      if (_editableObject.Current.Saved)
      {
        WorkItem item = new Torg12ReportWorkItem(_editableObject.Current, true);
        ((Workspace)SmartApplication.Instance.TabWorkspace).ShowWorkItem(item);
      }
    }

    /// <summary>
    /// Сохраняет объект
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TypedView_Saving(object sender, EventArgs e)
    {
      TryToSaveEntity();
    }

    /// <summary>
    /// Асинхронное сохранение акта излишков
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _saveWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      InvoiceDocumentSurplus document = (InvoiceDocumentSurplus)e.Argument;
      // The flag is taken before Save because Save is expected to assign the Id.
      e.Result = document.Id == null;
      // Runs on the worker thread; an exception here reaches the completed handler as e.Error.
      document.Save();
    }

    /// <summary>
    /// Завершение асинхронной операции. Если все успешно - объект сохранен.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _saveWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      TypedView.ShowProgress = false;

      if (e.Error != null)
      {
        // After a failed save, Saved stays false and the edit is not committed.
        OnException(e.Error);
        return;
      }

      // Recorded before saving so the workspace is told whether the act was added or updated;
      // after a successful save the Id is expected to be set.
      bool added = (bool)e.Result;
      _editableObject.Current.Saved = true;

      // Commits the edit to the EditableObject only after a successful save.
      _editableObject.EndEdit();
      // Rebinds so the view shows values set by the save, such as the new Id.
      TypedView.BindingData.ResetBindings(true);
      TypedView.EnablePrintButton = true;
      // As with a loaded stored document, the warehouse division cannot be changed after the first
      // save.
      TypedView.EnableWarehoudeDivision = false;

      if (added)
      {
        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.ADD);
      }
      else
      {
        SmartApplication.Instance.UpdateWorkItems(_editableObject.Current, EntityAction.SAVE);
      }
      if (SaveComplete != null)
      {
        // Raised with null event arguments, and only after a successful save.
        SaveComplete(this, null);
      }
    }

    protected override void TryToSaveEntity()
    {
      // A second save request during an active one is ignored.
      if (_saveWorker.IsBusy)
      {
        return;
      }
      TypedView.ShowProgress = true;
      // The current editable object is saved directly on the worker thread, so the view should not
      // change it until the save completes.
      _saveWorker.RunWorkerAsync(_editableObject.Current);
    }
    #endregion

    #region Events
    public event EventHandler SaveComplete;
    #endregion
  }
}
