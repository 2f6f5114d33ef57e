/*
 * Opens the disease directory: pairs a new DiseaseDirectoryPresenter with a new
 * DiseaseDirectoryPanel; marked AllowMultiItems(false).
 */
namespace Client
{
    [AllowMultiItems(false)]
    class DiseaseDirectoryWorkItem : WorkItem
    {
        public DiseaseDirectoryWorkItem() : base() 
        {
            Presenter = new DiseaseDirectoryPresenter();
            IView v = new DiseaseDirectoryPanel();
            Presenter.View = v;
        }
    }
}
