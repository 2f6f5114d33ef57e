/*
 * Creates a StampPanel and a StampPresenter and gives the view to the presenter as this work
 * item's presenter.
 */
using System.Windows.Forms;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    public class StampWorkItem : WorkItem
    {
        public StampWorkItem()
        {
            IView view = new StampPanel();
            this.Presenter = new StampPresenter();
            this.Presenter.View = view;
        }
    }
}
