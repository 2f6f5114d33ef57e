/*
 * Opens the editor for a prescription that was not imported. Each EditPrescription overload
 * rejects null, creates a NotImportedPrescriptionPresenter for the organization given at
 * construction, gives it the prescription and then attaches a PrescriptionReleasePanel for the
 * same organization as its view.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    public class NotImportedPrescriptionWorkItem:WorkItem
    { 
        /// <summary>
        /// Organization passed to every presenter and panel this work item creates.
        /// </summary>
        private OrganizationView _orView;
        public NotImportedPrescriptionWorkItem(OrganizationView orView)
        {
            _orView = orView;
        }

        #region Методы

        /// <summary>
        /// Редактировать рецепт
        /// </summary>
        /// <param name="prescription"></param>
        public void EditPrescription(NotImportedPrescription prescription)
        {
            if (prescription == null)
            {
                //закрываем нефиг, если рецепт равен нулл
                throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");
            }
            this.Presenter = new NotImportedPrescriptionPresenter(_orView);
            // The entity is set before the view, so whatever the presenter does when its view
            // arrives can already use the prescription.
            this.Presenter.Entity = prescription;
            IView jView = new PrescriptionReleasePanel(_orView,true);            
            this.Presenter.View = jView;
        }

        /// <summary>
        /// Редактировать рецепт
        /// </summary>
        /// <param name="prescriptionView"></param>
        public void EditPrescription(NotImportedPrescriptionView prescriptionView)
        {
            if (prescriptionView == null)
            {
                //закрываем нефиг, если рецепт равен нулл
                throw new Exception("prescription = null - это говорит о том, что нельзя его отредактировать");
            }
            this.Presenter = new NotImportedPrescriptionPresenter(_orView);
            // Same sequence as the other overload, with a NotImportedPrescriptionView as the
            // entity instead.
            this.Presenter.Entity = prescriptionView;
            IView jView = new PrescriptionReleasePanel(_orView,true);
            this.Presenter.View = jView;
        }
        #endregion
    }
}
