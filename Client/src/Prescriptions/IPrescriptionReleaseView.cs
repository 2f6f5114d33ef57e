/*
 * Declares the contract for the prescription release form. The view raises an event each time the
 * user changes the patient, benefit, drug, released drug or no-goods flag, and when the user
 * saves, prints, releases or transacts. The presenter answers through binding sources and
 * setter-only properties that fill labels, set masks and turn controls on or off. Apart from
 * binding sources and the journal, the presenter can read back only the current drug view, the
 * released drug id, Defer, the grid source and the quick-print flag.
 */
namespace Client
{
    using Controls;
    using GALBERIX.DrugBenefit.Entities;
    using System;
    using System.Windows.Forms;

    internal interface IPrescriptionReleaseView : IView
    {
        event EventHandler Save;
        event EventHandler EditPatient;
        event EventHandler PatientChanged;
        event EventHandler Print;
        event EventHandler BenefitChanged;
        event EventHandler DrugChanged;
        event EventHandler ReleasedDrugChanged;
        event EventHandler PrescriptionRelease;
        event EventHandler PatientView;
        event EventHandler NoGoodsChanged;
        event EventHandler Transact;

        BindingSource DrugMeasureBindingSource { get; }
        BindingSource BenefitsBindingSource { get; }
        BindingSource PharmacyDrugViewsBindingSource { get; }
        BindingSource DrugViewBindingSource { get; }
        BindingSource PhemployeePermissionBindingSource { get; }
        BindingSource EmployeePermissionBindingSource { get; }
        BindingSource DrugNameDosagePackingBindingSource { get; }
        DrugNameDosagePackingView CurentDrugNameDosagePackingView { get; }

        /// <summary>
        /// This property is typed as object, so the presenter must convert the value it reads.
        /// </summary>
        object ReleasedDrugId { get; set; }
        int? DrugNameDosagePacking { set; }
        int? WriteOutDrugViewId { set; }
        Journal PatientPrescriptionsJournal { get; }
        /// <summary>
        /// The part counts are passed in as strings, not numbers. DecimalCountMask is set
        /// separately.
        /// </summary>
        string PartCount { set; }
        string ReleasedPartCount { set; }
        int? WriteOutDrugMeasure { set; }
        bool EnablePartCount { set; }
        bool EnableReleasePartCount { set; }
        bool EnableHandMadeNumberCheckEdit { set; }
        bool Defer { get; set; }
        bool DecimalCountMask { set; }
        string DrugDosagePackingInPharmacy { set; }
        string LatinDrugName { set; }
        string ReleasedLatinDrugName { set; }
        string ReleasedDrugDose { set; }
        int? DrugMeasure { set; }
        int? ReleasedDrugMeasure { set; }
        object ReleaseDrugsGridSource { get; set; }
        string HCUName { set; }
        bool IsQuickPrint { get; }


        void CanRelease();
        void ReadOnly();
        void InitPanelLayout();
        void ClosePrescription();
        void ReadOnlyBeforeRelease();

        /// <summary>
        /// Both properties are setter only. The presenter pushes these values to the view and never
        /// reads them back.
        /// </summary>
        PrescriptionType PrescriptionType { set; }
        Patient Patient { set; }
    }
}
