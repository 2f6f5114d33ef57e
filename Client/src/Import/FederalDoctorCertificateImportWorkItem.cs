/*
 * Creates the doctor certificate import panel and its presenter, then gives the panel to the
 * presenter as its view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    public class FederalDoctorCertificateImportWorkItem : WorkItem
    {
        public FederalDoctorCertificateImportWorkItem()
        {
            IView view = new FederalDoctorCertificateImportPanel();
            Presenter = new FederalDoctorCertificateImportPresenter();
            Presenter.View = view;
        }
    }
}
