/*
 * A journal tab that joins a JournalPanel view to an OrganizationJournalPresenter and allows only
 * one open copy.
 */
using Controls;

namespace Client
{
    [AllowMultiItems(false)]
    internal class OrganizationJournalWorkItem : WorkItem
    {
        public OrganizationJournalWorkItem()
        {
            IView view = new JournalPanel();
            Presenter = new OrganizationJournalPresenter();
            Presenter.View = view;
        }
    }
}
