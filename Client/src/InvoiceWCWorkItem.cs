/*
 * Builds the tab for returning drugs to a supplier. Each constructor creates an
 * InvoiceWCPresenter, subscribes to its SaveComplete, assigns a document entity and then attaches
 * a new InvoiceWCPanel. A new document can be seeded with input drugs and, optionally, a
 * contractor id, which the presenter copies into the document after its load finishes. Passing an
 * existing InvoiceDocumentWC or InvoiceDocumentWCView opens that document instead. Saves are
 * re-published through SaveCompleted.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

#endregion Using

namespace Client
{
    [AllowMultiItems(false)]
    internal class InvoiceWCWorkItem : WorkItem
    {
        /// <summary>
        /// Delegate behind SaveCompleted; it stays null while there are no subscribers.
        /// </summary>
        private event EventHandler _saveCompleted;

        public InvoiceWCWorkItem()
        {
            Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);
            IView view = new InvoiceWCPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// событие сохранения документа на сервере
        /// </summary>
        public event EventHandler SaveCompleted
        {
            add { _saveCompleted += value; }
            remove { _saveCompleted -= value; }
        }

        /// <summary>
        /// Runs when the presenter's SaveComplete fires; listeners get this work item as sender,
        /// not the presenter, and null arguments.
        /// </summary>
        private void InvoiceWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (_saveCompleted != null)
                _saveCompleted(this, null);
        }

        public InvoiceWCWorkItem(List<WarehouseDrugs> drugs)
        {
            Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            ((InvoiceWCPresenter) Presenter).InputDrugs = drugs;
            Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);
            IView view = new InvoiceWCPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// The presenter properties and Entity are all set before View, so they are in place when
        /// OnViewSet starts loading Entity; load completion reads ContractorId and InputDrugs for a
        /// new document.
        /// </summary>
        public InvoiceWCWorkItem(List<WarehouseDrugs> drugs, Guid? contractorId)
        {
            Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            ((InvoiceWCPresenter)Presenter).InputDrugs = drugs;
            ((InvoiceWCPresenter)Presenter).ContractorId = contractorId;
            Presenter.Entity = new InvoiceDocumentWC(Proxy.Instance);
            IView view = new InvoiceWCPanel();
            Presenter.View = view;
        }

        public InvoiceWCWorkItem(InvoiceDocumentWC invoiceDocument)
        {
            Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocument;
            IView view = new InvoiceWCPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// The view row is passed as Entity unchanged; the presenter's load step turns it into the
        /// full InvoiceDocumentWC with GetExtendEntity.
        /// </summary>
        public InvoiceWCWorkItem(InvoiceDocumentWCView invoiceDocumentView)
        {
            Presenter = new InvoiceWCPresenter();
            ((InvoiceWCPresenter)Presenter).SaveComplete += InvoiceWorkItem_SaveComplete;
            Presenter.Entity = invoiceDocumentView;
            IView view = new InvoiceWCPanel();
            Presenter.View = view;
        }
    }
}
