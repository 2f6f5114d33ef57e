/*
 * Creates a RegistryDocPresenter and attaches a new RegistryDocPanel as its view; no entity or
 * parameters are given.
 */
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class RegistryDocWorkItem : WorkItem
    {
        public RegistryDocWorkItem()
        {
            IView view = new RegistryDocPanel();
            this.Presenter = new RegistryDocPresenter();
            this.Presenter.View = view;
        }
    }
}
