
/*
 * Pairs a new Torg12ReportPresenter with a new ReportViewPanel as a work item. The overloads
 * differ only in which presenter settings they fill in.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    /// <summary>
    /// Рабочая область печати накладной Торг-12
    /// </summary>
    [AllowMultiItems(true)]
    class Torg12ReportWorkItem : WorkItem
    {
        /// <summary>
        /// Without an entity, the presenter gets only its view.
        /// </summary>
        public Torg12ReportWorkItem()
        {
            IView view = new ReportViewPanel();
            Presenter = new Torg12ReportPresenter();
            Presenter.View = view;
        }

        public Torg12ReportWorkItem(Entity entity)
        {
            IView view = new ReportViewPanel();
            Presenter = new Torg12ReportPresenter();
            Presenter.Entity = entity;
            Presenter.View = view;
        }

        /// <summary>
        /// The surplus and invoice flags exist only on Torg12ReportPresenter, so Presenter is cast
        /// to set them. In every overload the entity and flags are set before the view is attached.
        /// </summary>
        public Torg12ReportWorkItem(Entity entity, bool isSurplus)
        {
            IView view = new ReportViewPanel();
            Presenter = new Torg12ReportPresenter();
            Presenter.Entity = entity;
            ((Torg12ReportPresenter)Presenter).IsSurplus = isSurplus;
            Presenter.View = view;
        }

        public Torg12ReportWorkItem(Entity entity, bool isSurplus, bool isInvoice)
        {
            IView view = new ReportViewPanel();
            Presenter = new Torg12ReportPresenter();
            Presenter.Entity = entity;
            ((Torg12ReportPresenter)Presenter).IsSurplus = isSurplus;
            ((Torg12ReportPresenter)Presenter).IsInvoice = isInvoice;
            Presenter.View = view;
        }
    }
}
