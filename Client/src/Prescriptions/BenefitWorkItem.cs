/*
 * Builds the presenter and view pair for a benefit. The four constructors without a bool pair a
 * BenefitPresenter with a BenefitPanel, for a new or an existing benefit. The three that take a
 * bool pair a BenefitRemovePresenter with a BenefitRemovePanel. Every constructor sets up the
 * presenter's data before it assigns the view.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItemsAttribute(false)]
    public class BenefitWorkItem : WorkItem
    {
        public BenefitWorkItem()
            : base()
        {
            this.Presenter = new BenefitPresenter();
            // A new benefit is bound to the shared Proxy.Instance, and its SetupDate defaults to
            // the current moment, including the time of day.
            this.Presenter.Entity = new Benefit(Proxy.Instance);
            ((Benefit)(this.Presenter.Entity)).SetupDate = DateTime.Now; //дефолтовое значение на текущую дату (при создании новой льготы)
            IView view = new BenefitPanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(Benefit benefit)
            : base()
        {
            this.Presenter = new BenefitPresenter();
            // An existing benefit is edited as passed, with no default date applied.
            this.Presenter.Entity = benefit;
            IView view = new BenefitPanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(BenefitView benefit)
            : base()
        {
            this.Presenter = new BenefitPresenter();
            // A BenefitView is assigned as the entity as it is, without conversion to Benefit.
            this.Presenter.Entity = benefit;
            IView view = new BenefitPanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(GALBERIX.DrugBenefit.Entities.Patient patient, IBenefitProxy proxy)
            : base()
        {
            this.Presenter = new BenefitPresenter();
            // Here the new benefit is tied to the given patient and to the caller's proxy instead
            // of Proxy.Instance.
            this.Presenter.Entity = new Benefit(patient, proxy);
            ((Benefit)(this.Presenter.Entity)).SetupDate = DateTime.Now; //дефолтовое значение на текущую дату (при создании новой льготы)
            IView view = new BenefitPanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(bool remove)
            : base()
        {
            // The remove argument is never read; it only selects this overload, and no benefit is
            // set on the presenter.
            this.Presenter = new BenefitRemovePresenter();
            IView view = new BenefitRemovePanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(bool remove, Benefit benefit)
            : base()
        {
            // The benefit to remove is stored on the presenter before the view is attached.
            this.Presenter = new BenefitRemovePresenter();
            ((BenefitRemovePresenter)(this.Presenter)).CurentBenefit = benefit;
            IView view = new BenefitRemovePanel();
            this.Presenter.View = view;
        }

        public BenefitWorkItem(bool remove, BenefitView benefit)
            : base()
        {
            this.Presenter = new BenefitRemovePresenter();
            ((BenefitRemovePresenter)(this.Presenter)).CurentBenefit = benefit;
            IView view = new BenefitRemovePanel();
            this.Presenter.View = view;
        }
    }
}
