/*
 * Hosts one prescription window. Every entry method follows the same steps: choose
 * PrescriptionPresenterInPharmacy when the organization is a pharmacy and PrescriptionPresenter
 * otherwise, assign the entity, then create a PrescriptionReleasePanel and assign it as the View.
 * Each method replaces any presenter set by an earlier call. Entity is assigned before View in
 * every method.
 */
using System;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    [AllowMultiItems(false)]
    public class PrescriptionWorkItem:WorkItem
    {
        /// <summary>
        /// Organization supplied at construction. Its type selects the presenter class, and it is
        /// passed to both the presenter and the panel. Every method reads its OrganizationTypeId,
        /// so it must not be null.
        /// </summary>
        private OrganizationView _orView;

        public PrescriptionWorkItem(OrganizationView orView)
        {
            _orView = orView;
        }

        /// <summary>
        /// Builds a new prescription and sets its funding from the requested type. SevenNosology
        /// sets the seven-nosology flag and Federal funding, Federal and Regional set only their
        /// budget, and any other type leaves the new prescription's defaults untouched.
        /// </summary>
        public void CreatePrescription(PrescriptionType prescriptionType)
        {
            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);
            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Prescription prescription = new Prescription(Proxy.Instance);
            switch (prescriptionType)
            {
                case PrescriptionType.SevenNosology:
                    prescription.IsSevenNosology = true;
                    prescription.FinanceSource = (byte)Budget.Federal;
                    break;
                case PrescriptionType.Federal:
                    prescription.FinanceSource = (byte)Budget.Federal;
                    break;
                case PrescriptionType.Regional:
                    prescription.FinanceSource = (byte)Budget.Regional;
                    break;
            }
            Presenter.Entity = prescription;
            IView view = new PrescriptionReleasePanel(_orView);
            Presenter.View = view;
        }

        /// <summary>
        /// Rejects a null prescription with an exception before any presenter is created, so the
        /// work item keeps its previous state.
        /// </summary>
        public void EditPrescription(Prescription prescription)
        {
            if (prescription == null)
            {
                throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");
            }
            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);
            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;
            IView view = new PrescriptionReleasePanel(_orView);
            Presenter.View = view;
        }
        /// <summary>
        /// Same steps as the Prescription overload, but the PrescriptionView object itself becomes
        /// the presenter's Entity.
        /// </summary>
        public void EditPrescription(PrescriptionView prescriptionView)
        {
            if (prescriptionView == null)
            {
                throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");
            }
            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);
            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescriptionView;
            IView view = new PrescriptionReleasePanel(_orView);
            Presenter.View = view;
        }
        /// <summary>
        /// Uses the same null check and setup steps as editing; it differs only in its error
        /// message.
        /// </summary>
        public void AssurePrescription(Prescription prescription)
        {
            if (prescription == null)
            {
                throw new Exception("prescription = null - это говорит о том, что нельзя его заверить");
            }

            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);
            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;
            IView view = new PrescriptionReleasePanel(_orView);
            Presenter.View = view;
        }

        /// <summary>
        /// Unlike the edit and assure methods, this one has no null check, so the prescription is
        /// passed to the presenter as given.
        /// </summary>
        public void ReleasePrescription(Prescription prescription)
        {
            if (_orView.OrganizationTypeId == OrganizationType.Pharmacy)
            {
                Presenter = new PrescriptionPresenterInPharmacy(_orView);
            }
            else
            {
                Presenter = new PrescriptionPresenter(_orView);
            }
            Presenter.Entity = prescription;
            IView view = new PrescriptionReleasePanel(_orView);
            Presenter.View = view;
        }

       
    }
}
