using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Receipt invoice (Поступление ЛС): a new one, or one opened from the document journal.
    /// </summary>
    [AllowMultiItems(false)]
    class InvoiceWorkItem : WorkItem
    {
        public InvoiceWorkItem()
            : this(new InvoiceDocumentCW(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance))
        {
        }

        // The presenter expands the journal row to the full document when it loads.
        public InvoiceWorkItem(InvoiceCWView invoiceView)
            : this((Entity)invoiceView)
        {
        }

        InvoiceWorkItem(Entity invoice)
            : base()
        {
            Presenter = new InvoicePresenter();
            Presenter.Entity = invoice;
            IView v = new InvoicePanel();
            Presenter.View = v;
        }
    }
}
