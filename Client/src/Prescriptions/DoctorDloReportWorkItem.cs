/*
 * Pairs a new ReportViewPanel with a DoctorDloReportPresenter and assigns the panel as that
 * presenter's view.
 */
using System.Windows.Forms;

namespace Client
{
    [AllowMultiItems(false)]
    public class DoctorDloReportWorkItem : WorkItem
    {
        public DoctorDloReportWorkItem()
        {
            IView view = new ReportViewPanel();

            Presenter = new DoctorDloReportPresenter();
            Presenter.View = view;
        }
    }
}
