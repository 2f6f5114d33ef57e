/*
 * Builds a PatientPanel with a PatientPresenter, starting from one of three things: a saved
 * Patient with a read-only flag for the panel, a PatientView row, or a new Patient bound to
 * Proxy.Instance. In each case Entity is set before View, because PatientPresenter.OnViewSet
 * starts loading from Entity.
 */
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using Entities = GALBERIX.DrugBenefit.Entities;

namespace Client
{
	internal class PatientWorkItem : WorkItem
	{
	    public PatientWorkItem(Patient patient, bool readOnly)
	    {
			IView view = new PatientPanel();

			this.Presenter = new PatientPresenter();
            this.Presenter.Entity = patient;
			this.Presenter.View = view;
		    ((PatientPanel)view).ReadOnly(readOnly);
	    }

        public PatientWorkItem(PatientView patient)
        {
            IView view = new PatientPanel();

			this.Presenter = new PatientPresenter();
            this.Presenter.Entity = patient;
			this.Presenter.View = view;
        }

	    public PatientWorkItem()
	    {
			IView view = new PatientPanel();

			this.Presenter = new PatientPresenter();
            this.Presenter.Entity = new Entities.Patient(Proxy.Instance);
			this.Presenter.View = view;
		}
	}
}
