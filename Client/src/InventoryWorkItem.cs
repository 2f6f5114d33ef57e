/*
 * Opens an inventory document in a tab, either as a new InventoryDocument or from an existing
 * InventoryView row. Each constructor creates the presenter and forwards its SaveComplete through
 * SaveCompleted. It then sets Entity before assigning the InventoryPanel view.
 */
namespace Client
{
    using System;
    using GALBERIX.DrugBenefit.Entities;
    using ClientProxy = GALBERIX.DrugBenefit.ClientProxy;

    /// <summary>
    /// Рабочая область документа инвентаризации
    /// </summary>
    [AllowMultiItems(false)]
    internal class InventoryWorkItem : WorkItem
    {
        public event EventHandler SaveCompleted;

        public InventoryWorkItem()
        {
            Presenter = new InventoryPresenter();
            ((InventoryPresenter)Presenter).SaveComplete += new EventHandler(InventoryWorkItem_SaveComplete);
            Presenter.Entity = new InventoryDocument(ClientProxy.Proxy.Instance);
            IView view = new InventoryPanel();
            Presenter.View = view;
        }

        public InventoryWorkItem(InventoryView inventoryDocumentView)
        {
            Presenter = new InventoryPresenter();
            ((InventoryPresenter)Presenter).SaveComplete += new EventHandler(InventoryWorkItem_SaveComplete);
            Presenter.Entity = inventoryDocumentView;
            IView view = new InventoryPanel();
            Presenter.View = view;
        }

        /// <summary>
        /// Re-raises the save notification with this work item as sender and null EventArgs, so
        /// subscribers need not know about the presenter.
        /// </summary>
        private void InventoryWorkItem_SaveComplete(object sender, EventArgs e)
        {
            if (SaveCompleted != null)
                SaveCompleted(this, null);
        }
    }
}
