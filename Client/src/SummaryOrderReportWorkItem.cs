/*
 * Shows a report panel for a list of summary order positions. The positions are given to the
 * presenter before its view is set, and the item is marked AllowMultiItems(false).
 */
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class SummaryOrderReportWorkItem : WorkItem
    {
        public SummaryOrderReportWorkItem(List < SummaryOrderPosition > positions)
        {
            IView panel = new ReportViewPanel();
            Presenter = new SummaryOrderReportPresenter();
            ((SummaryOrderReportPresenter)Presenter).Positions = positions;
            Presenter.View = panel;
        }
    }
}
