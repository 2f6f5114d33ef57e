/*
 * Declares the contract for the form that adds a benefit. The form raises AddBenefit and
 * PatientChanged, exposes the selected disease, and provides binding sources for doctors, document
 * types, categories and cancel reasons.
 */
namespace Client
{
    using GALBERIX.DrugBenefit.Entities;
    using System;
    using System.Windows.Forms;

    internal interface IBenefitView : IView
    {
        event EventHandler AddBenefit;
        event EventHandler PatientChanged;

        void DoNotEdit(bool canEdit);

        Disease CurentDisease { get; }
        BindingSource DoctorsBindingSource { get; }
        BindingSource BenefitDocumentTypeBindingSource { get; }
        BindingSource BenefitCategoryBindingSource { get; }
        BindingSource BenefitCancelReasonBindingSource { get; }

        /// <summary>
        /// This property is setter only, so the presenter cannot read it back.
        /// </summary>
        bool CanChangePatient { set; }

        void Close();
    }
}
