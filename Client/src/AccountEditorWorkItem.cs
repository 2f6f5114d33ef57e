using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class AccountEditorWorkItem : WorkItem
    {
        public AccountEditorWorkItem(Account account)
        {
            IView view = new AccountEditorPanel();
            Presenter = new AccountEditorPresenter();
            // The account is set before the view, so OnViewSet loads it.
            Presenter.Entity = account;
            Presenter.View = view;
        }
    }
}
