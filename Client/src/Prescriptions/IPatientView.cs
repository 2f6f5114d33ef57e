/*
 * Declares the contract for the patient card. The view raises events to save the patient, set the
 * seven-nosology flag, and add, edit or remove benefits, and it exposes its data source and
 * benefits journal.
 */
namespace Client
{
    using Controls;
    using System;
    using System.Windows.Forms;

    internal interface IPatientView : IView
    {
        object DataSource { get;  set; }

        Journal BenifitsJournal { get; }

        bool CanEditPatient { set; }
        BindingSource OrganizationBindingSource { get; }

        event EventHandler AddBenefit;

        event EventHandler EditBenefit;

        event EventHandler RemoveBenefit;

        event EventHandler SetSevenNosology;

        event EventHandler SavePatient;

        /// <summary>
        /// These two are methods, not properties, so a flag cannot be read back.
        /// </summary>
        void CanAddBenefit(bool canAddBenefit);
        void CanAddFromAnotherTown(bool can);
    }
}
