/*
 * Pairs a user-role management presenter with a journal panel in a work item marked
 * AllowMultiItems(false).
 */
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
namespace Client
{
    [AllowMultiItems(false)]
    class UserRoleManagementWorkItem : WorkItem
    {
        public UserRoleManagementWorkItem()
        {
            IView view = new JournalPanel();
            this.Presenter = new UserRoleManagementPresenter();

            this.Presenter.View = view;
        }
    }
}
