/*
 * Declares the contract for the form that cancels a patient's benefit. The form raises
 * RemoveBenefit and PatientChanged, exposes the chosen cancel date, reason and doctor, and
 * provides binding sources for the presenter to fill.
 */
namespace Client
{
    using GALBERIX.DrugBenefit.Entities;
    using System;
    using System.Windows.Forms;

    internal interface IBenefitRemoveView : IView
    {
        event EventHandler RemoveBenefit;
        event EventHandler PatientChanged;

        DateTime CancelDate { get; }
        Patient CurentPatient { get; set; }
        Guid? BenefitId { get; set; }
        Guid? CancelReasonId { get; }
        Guid? DoctorId { get; }

        BindingSource BenefitsBindingSource { get; }
        BindingSource BenefitBindingSource { get; }
        BindingSource BenefitCancelReasonBindingSource { get; }
        BindingSource DoctorsBindingSource { get; }

        /// <summary>
        /// This property is setter only, so the presenter can lock or unlock it but cannot read its
        /// state back.
        /// </summary>
        bool CanEditPatientAndBeneFit { set; }

        void Close();
    }
}
