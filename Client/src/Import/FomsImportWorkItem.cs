/*
 * Creates a work item that attaches a new FomsImportPanel view to a new FomsImportPresenter.
 */
namespace Client {

    [AllowMultiItems(false)]
    public class FomsImportWorkItem : WorkItem {
        public FomsImportWorkItem() {
            IView view = new FomsImportPanel();
            Presenter = new FomsImportPresenter();
            Presenter.View = view;
        }
    }
}
