using System;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class OrganizationWorkItem : WorkItem
    {
        /// <summary>
        /// Creates a new organisation.
        /// </summary>
        public OrganizationWorkItem()
            : this(new Organization(Proxy.Instance))
        {
        }

        /// <summary>
        /// Creates a new organisation of the given type (an id from OrganizationType).
        /// </summary>
        public OrganizationWorkItem(Guid organizationType)
            : this(new Organization(Proxy.Instance) { OrganizationType = organizationType })
        {
        }

        /// <summary>
        /// Edits an organisation; a list row (OrganizationView) is expanded by the presenter.
        /// </summary>
        public OrganizationWorkItem(Entity organization)
        {
            Presenter = new OrganizationPresenter();
            Presenter.Entity = organization;
            IView view = new OrganizationPanel();
            Presenter.View = view;
        }
    }
}
