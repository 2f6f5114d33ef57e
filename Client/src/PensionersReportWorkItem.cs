/*
 * Opens the pensioners report in a report panel, with no entity set beforehand.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class PensionersReportWorkItem : WorkItem
    {
        public PensionersReportWorkItem()
        {
            IView view = new ReportViewPanel();

            Presenter = new PensionersReportPresenter();
            Presenter.View = view;
        }
    }
}
