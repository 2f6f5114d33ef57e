/*
 * Builds a deduction report screen: a DeductionReportPresenter receives the entity and the reason
 * byte, and then a ReportViewPanel is attached as its view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DeductionReportWorkitem : WorkItem
    {
        public DeductionReportWorkitem(Entity entity, byte reason) 
        {
            IView reportViewPanel = new ReportViewPanel();
            Presenter = new DeductionReportPresenter();
            Presenter.Entity = entity;
            (Presenter as DeductionReportPresenter).Reason = reason;
            Presenter.View = reportViewPanel;
        }
    }
}
