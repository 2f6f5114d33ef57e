/*
 * Builds a report tab: a custom prescriptions report panel that wraps a parameters panel, driven
 * by a new presenter given that view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(true)]
    class CustomPrescriptionReportWorkItem : WorkItem
    {
        public CustomPrescriptionReportWorkItem()
            : base()
        {
            IView view = new CustomPrescriptionsReportPanel(new PrescriptionParametersPanel());
            Presenter = new CustomPrescriptionReportPresenter();
            Presenter.View = view;
        }
    }
}
