namespace Client
{
    /// <summary>
    /// Drug name directory: international names (МНН) when loadGlobal is true, trade names
    /// otherwise. The two may be open side by side, so the work item allows several copies.
    /// </summary>
    class DrugDirectoryWorkItem : WorkItem
    {
        public DrugDirectoryWorkItem(bool loadGlobal = false)
        {
            // The mode is set before the view is given to the presenter, which loads and names
            // the tab by it.
            DrugDirectoryPanel view = new DrugDirectoryPanel();
            view.LoadGlobalNameLookUp = loadGlobal;
            Presenter = new DrugDirectoryPresenter();
            Presenter.View = view;
        }
    }
}
