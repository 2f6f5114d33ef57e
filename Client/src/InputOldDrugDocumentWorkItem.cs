/*
 * Builds a work item that pairs an InputOldDrugDocumentPresenter with a new
 * InputOldDrugDocumentPanel; each constructor differs only in which entity the presenter gets
 * before its view is attached.
 */
using Client;
using System.Windows.Forms;


namespace Client
{
    /// <summary>
    /// InputOldDrugDocument工作项。
    /// </summary>
    [AllowMultiItemsAttribute(false)]
    class InputOldDrugDocumentWorkItem : WorkItem
    {

        /// <summary>
        /// InputOldDrugDocument工作项构造函数。
        /// </summary>
        public InputOldDrugDocumentWorkItem() : base()
        {
            // With no argument, the entity is a new InputOldDrugDocument built on the shared
            // Proxy.Instance.
            this.Presenter = new InputOldDrugDocumentPresenter();
            Presenter.Entity = new GALBERIX.DrugBenefit.Entities.InputOldDrugDocument(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance);
            IView view = new InputOldDrugDocumentPanel();
            this.Presenter.View = view;
        }

        public InputOldDrugDocumentWorkItem(GALBERIX.DrugBenefit.Entities.InputOldDrugDocument document) : base()
        {
            this.Presenter = new InputOldDrugDocumentPresenter();
            // The caller's existing document becomes the entity instead of a new one.
            Presenter.Entity = document;
            IView view = new InputOldDrugDocumentPanel();
            this.Presenter.View = view;
        }

        public InputOldDrugDocumentWorkItem(GALBERIX.DrugBenefit.Entities.InputOldDrugDocumentView documentView)
            : base()
        {
            this.Presenter = new InputOldDrugDocumentPresenter();
            // A document view object is also accepted as the entity, so Entity takes more than one
            // type.
            Presenter.Entity = documentView;
            IView view = new InputOldDrugDocumentPanel();
            this.Presenter.View = view;
        }

    }
}
