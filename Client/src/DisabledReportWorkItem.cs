/*
 * Pairs a new ReportViewPanel with a DisabledReportPresenter, setting no entity, and attaches the
 * view to the presenter.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DisabledReportWorkItem : WorkItem
    {
        //конструктор
        public DisabledReportWorkItem()
        {
            //представление просмотра
            IView view = new ReportViewPanel();
            Presenter = new DisabledReportPresenter();
            Presenter.View = view;
        }
    }
}
