/*
 * Creates a work item that attaches a new PfrImportPanel view to a new PfrImportPresenter.
 */
namespace Client {

    [AllowMultiItems(false)]
    public class PfrImportWorkItem : WorkItem {

        public PfrImportWorkItem() {
            IView view = new PfrImportPanel();
            Presenter = new PfrImportPresenter();
            Presenter.View = view;
        }
    }
}
