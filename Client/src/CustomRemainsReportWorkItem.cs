/*
 * Builds a remains-report work item whose presenter gets a report panel that hosts a parameters
 * panel.
 */
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(true)]
    class CustomRemainsReportWorkItem : WorkItem
    {
        public CustomRemainsReportWorkItem()
        {
            IView view = new CustomRemainsReportPanel(new RemainsParametersPanel());
            this.Presenter = new CustomRemainsReportPresenter();
            this.Presenter.View = view;
        }
    }
}
