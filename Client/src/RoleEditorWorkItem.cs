/*
 * Builds the role editor panel and its presenter, gives the presenter the role, then attaches the
 * view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class RoleEditorWorkItem : WorkItem
    {
        public RoleEditorWorkItem(Role role)
        {
            IView view = new RoleEditorPanel();
            Presenter = new RoleEditorPresenter();
            Presenter.Entity = role;
            Presenter.View = view;
        }
    }
}
