/*
 * Creates the prescription import panel and its presenter, then sets the panel as the presenter's
 * view.
 */
namespace Client
{
    [AllowMultiItems(false)]
    public class EfarmaPrescriptionImportWorkItem : WorkItem
    {
        public EfarmaPrescriptionImportWorkItem()
        {
            IView view = new EfarmaPrescriptionImportPanel();
            Presenter = new EfarmaPrescriptionImportPresenter();
            Presenter.View = view;
        }
    }
}
