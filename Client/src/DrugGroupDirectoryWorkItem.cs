/*
 * Builds the drug group directory screen by creating its presenter and then handing it a directory
 * panel as its view; it is marked AllowMultiItems(false).
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class DrugGroupDirectoryWorkItem : WorkItem
    {
        public DrugGroupDirectoryWorkItem()
        {
            Presenter = new DrugGroupDirectoryPresenter();
            IView panel = new DrugGroupDirectoryPanel();
            Presenter.View = panel;
        }
    }
}
