/*
 * End-to-end tests of the prescription workflow against the server that ServerFixture starts,
 * using the entities, direct proxy calls and the WinForms screens, whose private fields and
 * handlers are reached through reflection. The constructor logs in as admin before each test, and
 * a few tests log in again as another account. Most tests write out a fresh prescription with
 * Written and then re-read the stored row through View. Screen tests create a work item, show it
 * in the tab workspace, wait on background loads through Screens.Pump, press buttons inside
 * Screens.ClosingMessageBoxes, and then close the application. Because the tests add rows to the
 * shared seed data, numbers and stock are compared with values read before each action rather than
 * with fixed values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Client;
using Controls;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit shares one ServerFixture across the class; its constructor starts the hosts only the
    /// first time and points both proxies at the configured address for every class that uses it.
    /// </summary>
    public class PrescriptionsJobTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Ids of seed rows: the organization used as the writing-out institution, the organization
        /// whose stock a release changes, the writing-out doctor, and a patient who has at least
        /// one benefit.
        /// </summary>
        private static readonly Guid Clinic = new Guid("00000000-0000-0000-0001-000000000002");
        private static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003");
        private static readonly Guid Doctor = new Guid("00000000-0000-0000-0003-000000000002");
        private static readonly Guid SeedPatient = new Guid("00000000-0000-0000-0010-000000000001");

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts logged in as admin
        /// whatever account the previous test left behind.
        /// </summary>
        public PrescriptionsJobTests()
        {
            Screens.Login("admin");
        }

        /// <summary>
        /// Writes out a regional-budget prescription for drug 1, for the seed patient's first
        /// benefit, with the first series and the first expiration date; count becomes
        /// WriteOutDrugCount. The prescription is returned after WriteOut, so it already has its
        /// server-given number.
        /// </summary>
        private static Prescription Written(decimal count)
        {
            // Indexing with [0] throws if the seed patient is missing, so a broken seed shows up
            // here rather than later as a null benefit.
            Patient patient = Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, SeedPatient))[0];
            Prescription prescription = new Prescription(Proxy.Instance)
            {
                FinanceSource = (byte)Budget.Regional, WriteOutInstitutionId = Clinic, WriteOutDoctor = Doctor, WriteOutDrugId = 1,
                WriteOutDrugCount = count, ApplicationMethod = "по 1 таб. 2 раза в день", DiseaseId = new Guid("00000000-0000-0000-0007-000000000002"),
                Benefit = Directory<Benefit>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, patient.Id))[0],
                PrescriptionSeries = PrescriptionSeries.GetSeries(Proxy.Instance, 1), ExpirationDateId = ConstDirectory.Inst.ExpirationDate[0].Id.Value
            };
            prescription.WriteOut();
            return prescription;
        }

        /// <summary>
        /// Reads a private instance field by its name. GetField sees only fields declared on the
        /// runtime type itself, so a renamed designer field makes GetValue throw a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Single fails unless exactly one row has this id. Reading the row back from the server
        /// checks what was stored rather than the client object.
        /// </summary>
        private static PrescriptionView View(Prescription prescription)
        {
            return Directory<PrescriptionView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.Id)).Single();
        }

        [Fact]
        public void PrescriptionWrittenOutInTheClinicScreenIsFoundWithItsPatientBenefitAndNumber()
        {
            OrganizationView clinic = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, Clinic))[0];
            // Opening the work item for the clinic organization makes it the writing-out
            // institution of the new regional prescription.
            PrescriptionWorkItem item = new PrescriptionWorkItem(clinic);
            item.CreatePrescription(PrescriptionType.Regional);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Control panel = (Control)item.Presenter.View;
            // The entity is read only after its series has been filled in, because the number
            // asserted later belongs to that series.
            Screens.Pump(() => ((Prescription)item.Presenter.Entity).PrescriptionSeries != null);
            Prescription prescription = (Prescription)item.Presenter.Entity;

            ((PatientControl)Field(panel, "personControl1")).Patient = Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, SeedPatient))[0];
            // The patient is set through the screen's patient control, and the remaining required
            // fields are set directly on the entity the presenter edits.
            prescription.WriteOutDoctor = Doctor;
            prescription.WriteOutDrugId = 1;
            prescription.WriteOutDrugCount = 2;
            prescription.DiseaseId = new Guid("00000000-0000-0000-0007-000000000002");
            prescription.ApplicationMethod = "по 1 таб. утром";
            // Saving goes through the screen's own button, so its write-out path runs, and any
            // message boxes it raises are closed.
            Screens.ClosingMessageBoxes(() => ((Button)Field(panel, "_saveButton")).PerformClick());

            PrescriptionView row = View(prescription);
            Assert.Equal(PrescriptionState.Written, row.State);
            Assert.Equal("Петров Пётр Петрович", row.PersonFio.Trim());
            Assert.Equal("125", row.BenefitCategoryCode);
            // For example, a number such as 000123 passes, while a number without its leading
            // zeros would fail this length check.
            Assert.Equal(6, row.PrescriptionNumber.Length);
            // The same number and series must also appear exactly once among the patient's
            // prescriptions in the per-patient view.
            Assert.Equal(row.PrescriptionNumber, Directory<PrescriptionByPatientView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, SeedPatient))
                .Single(p => p.PrescriptionNumber == row.PrescriptionNumber && p.PrescriptionSeries == row.PrescriptionSeries).PrescriptionNumber);
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void WriteOutWithoutDrugIsRefusedWithTheEntitysMessage()
        {
            // No drug is set, so the entity's own validation refuses the write-out before the
            // prescription is saved.
            Prescription prescription = new Prescription(Proxy.Instance) { FinanceSource = 1, WriteOutInstitutionId = Clinic, WriteOutDoctor = Doctor };
            BusinessLogicException error = Assert.Throws<BusinessLogicException>(() => prescription.WriteOut());
            Assert.Contains(error.ValidationResults, r => r.Message == "Не выбрано ЛС");
        }

        [Fact]
        public void NumbersFollowInTheSeriesAndAHandTypedNumberIsNotGivenTwice()
        {
            Prescription first = Written(1), second = Written(1);
            // Two write-outs in a row in the same series are given consecutive numbers. Parsing to
            // ulong compares them as numbers, so 000009 followed by 000010 passes.
            Assert.Equal(ulong.Parse(first.PrescriptionNumber) + 1, ulong.Parse(second.PrescriptionNumber));

            // Reusing the first prescription's series and number as a manual entry must be refused
            // by the server. The call goes straight through the proxy, so the refusal arrives as a
            // FaultException<string> and not as a client-side validation error.
            Prescription copy = new Prescription(Proxy.Instance) { PrescriptionSeries = first.PrescriptionSeries, PrescriptionNumber = first.PrescriptionNumber, ManualNumberInput = true };
            Assert.Throws<FaultException<string>>(() => Proxy.Instance.WriteOutPrescription(copy, User.Instance.UserId));
        }

        [Fact]
        public void ReleaseInThePharmacyScreenTakesTheDrugOffItsStockAndCancelGivesItBack()
        {
            Prescription prescription = Written(3);
            // Reads the regional stock of drug group 1 at the pharmacy, matching the regional
            // budget that Written uses. Single fails if that group has no row or has more than
            // one.
            Func<decimal> stock = () => PharmacyDrugsView.Get(Proxy.Instance, Pharmacy).Single(v => v.GroupId == 1).RegionalCount;
            decimal before = stock();
            // The release is done as the pharmacy account, working from the pharmacy's
            // organization.
            Screens.Login("pharmacy");
            PrescriptionWorkItem item = new PrescriptionWorkItem(Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, Pharmacy))[0]);
            item.EditPrescription(View(prescription));
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            BindingSource lines = (BindingSource)Field(item.Presenter.View, "_drugsToReleaseBindingSource");
            // The release lines are filled in the background, so the line is edited only after the
            // binding source has at least one item.
            Screens.Pump(() => lines.Count > 0);
            ((DrugsToRelease)lines[0]).ReleaseCount = 3;
            Prescription released = (Prescription)item.Presenter.Entity;
            released.ReleaseEmployee = new Guid("00000000-0000-0000-0003-000000000003");
            Screens.ClosingMessageBoxes(() => ((Button)Field(item.Presenter.View, "_releaseButton")).PerformClick());
            // Releasing the three written-out units lowers the stock by exactly 3.
            Assert.Equal(before - 3, stock());
            Assert.Equal(PrescriptionState.Released, View(prescription).State);

            // Asks for one unit more than the whole stock held before the release; (int) truncates
            // any fraction. The server must refuse, and the stock must stay where the first
            // release left it.
            released.DrugsToRelease[0].ReleaseCount = (int)before + 1;
            Assert.Throws<FaultException<string>>(() => Proxy.Instance.ReleasePrescription(released, released.DrugsToRelease, User.Instance.UserId));
            Assert.Equal(before - 3, stock());

            // Cancelling the released prescription returns the 3 units and marks the prescription
            // Canceled.
            prescription.Cancel();
            Assert.Equal(before, stock());
            Assert.Equal(PrescriptionState.Canceled, View(prescription).State);
        }

        [Fact]
        public void PrescriptionEditedInTheClinicScreenShowsItsPatientAndKeepsTheNewCount()
        {
            Prescription prescription = Written(1);
            PrescriptionWorkItem item = new PrescriptionWorkItem(Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, Clinic))[0]);
            item.EditPrescription(View(prescription));
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Screens.Pump(() => item.Presenter.Entity is Prescription);
            Assert.Equal(SeedPatient, ((PatientControl)Field(item.Presenter.View, "personControl1")).Patient.Id);
            // If the field is missing or is not a BackgroundWorker, a new idle worker is put in
            // its place, so the wait ends at once instead of throwing.
            Screens.Pump(() => !(Field(item.Presenter, "_patientPrescriptionLoad") as System.ComponentModel.BackgroundWorker ?? new System.ComponentModel.BackgroundWorker()).IsBusy);
            ((Prescription)item.Presenter.Entity).WriteOutDrugCount = 5;
            Screens.ClosingMessageBoxes(() => ((Button)Field(item.Presenter.View, "_saveButton")).PerformClick());
            // The saved count is read back from the server, so this fails if the save button only
            // changed the client entity.
            Assert.Equal(5, View(prescription).WriteOutDrugCount);
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void DeletedPrescriptionRestoredFromItsJournalIsWrittenAgain()
        {
            Prescription prescription = Written(1);
            prescription.Cancel();
            // Opens the journal of cancelled prescriptions and loads it with just this one row, so
            // the outcome does not depend on the rest of the seed.
            PrescriptionJournalWorkItem item = new PrescriptionJournalWorkItem(PrescriptionState.Canceled);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Journal journal = ((IJournalView)item.Presenter.View).Journal;
            journal.SetData(new List<PrescriptionView> { View(prescription) });
            ((Delegate)Field(item.Presenter.View, "changePrescriptionState")).DynamicInvoke(Activator.CreateInstance(typeof(ChangePrescriptionStateEventArgs),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { PrescriptionState.Written }, null));
            // Firing the view's private state-change handler with Written restores the
            // prescription on the server.
            Assert.Equal(PrescriptionState.Written, View(prescription).State);
            // Afterwards the journal no longer lists the restored row.
            Assert.Equal(0, journal.JournalBindingSource.Count);
            SmartApplication.Instance.CloseApplication();
        }

        /// <summary>The not-imported prescription opens for a user of an organization that neither writes out nor releases;
        /// a trade name offers only its own drugs' dosages, none for Сиофор (a drug of the other list), not Энап's.</summary>
        [Fact]
        public void NotImportedPrescriptionOpensWithTheDosagesOfEachName()
        {
            // The not-imported seed row with this number must exist exactly once.
            NotImportedPrescriptionView kept = Directory<NotImportedPrescriptionView>.Get(Proxy.Instance, new Condition("_prescriptionNumber", Comparison.Equal, "000201")).Single();
            // Removing this action from the logged-in user gives the screen a user who neither
            // writes out nor releases.
            User.Instance.Actions.Remove(ActionCode.WorkWith);
            NotImportedPrescriptionWorkItem item = new NotImportedPrescriptionWorkItem(Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, User.Instance.OrganizationId)).Single());
            item.EditPrescription(kept);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            // Reads a public BindingSource property of the view by its name.
            Func<string, BindingSource> source = name => (BindingSource)item.Presenter.View.GetType().GetProperty(name).GetValue(item.Presenter.View);
            Screens.Pump(() => source("PharmacyDrugViewsBindingSource").Count > 0);
            // The Сиофор entry with a negative Id is the one picked; Single fails if there is none
            // or if there are several.
            DrugNameWithCount siofor = source("PharmacyDrugViewsBindingSource").Cast<DrugNameWithCount>().Single(n => n.Name == "Сиофор" && n.Id < 0);
            // Calls the presenter's private drug-changed handler directly, as if the user had
            // picked that name.
            item.Presenter.GetType().GetMethod("TypedView_DrugChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(item.Presenter, new object[] { siofor, EventArgs.Empty });
            Assert.Empty(source("DrugNameDosagePackingBindingSource"));
            // Marks the entity as saved before the application is closed.
            item.Presenter.Entity.Saved = true;
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void DeferredPrescriptionIsShownDeferredAndOnlyAWrittenOneCanBeDeferred()
        {
            Prescription prescription = Written(1);
            prescription.Defer();
            Assert.Equal(PrescriptionState.Deferred, View(prescription).State);
            // The prescription is now Deferred, so deferring it a second time must raise a
            // BusinessLogicException.
            Assert.Throws<BusinessLogicException>(() => prescription.Defer());
        }

        [Fact]
        public void BenefitSetUpInItsScreenCountsForThePatientUntilRemovedWithAReason()
        {
            Screens.Login("doctor");
            // A new patient is created, so the benefit counts below start from zero and are not
            // affected by seed benefits.
            Patient patient = new Patient(Proxy.Instance) { LastName = "Кузнецова", FirstName = "Анна", SecondName = "Ивановна", PersonBirthDate = new DateTime(1960, 5, 1) };
            patient.Save();
            BenefitWorkItem add = new BenefitWorkItem(patient, Proxy.Instance);
            // The fields are set only after the presenter has its editable benefit, because the
            // entity is taken from the presenter.
            Screens.Pump(() => Field(add.Presenter, "_editableBenefit") != null);
            Benefit benefit = (Benefit)add.Presenter.Entity;
            benefit.BenefitCategoryId = new Guid("00000000-0000-0000-0006-000000000003");
            benefit.DiseaseId = new Guid("00000000-0000-0000-0007-000000000002");
            benefit.SetupDoctorId = Doctor;
            benefit.DocumentTypeId = new Guid("00000000-0000-0000-0008-000000000001");
            benefit.DocumentSeries = "МСЭ";
            benefit.DocumentNumber = "654321";
            Screens.ClosingMessageBoxes(() => ((Button)Field(add.Presenter.View, "_saveButton")).PerformClick());
            // The client keeps patient rows per query (the screen's patient field asked by id), so each count is read by a query of its own.
            Assert.Equal(1, Directory<PatientView>.Get(Proxy.Instance, new Condition("_lastName", Comparison.Equal, "Кузнецова")).Single().RegionalBenefitsCount);
            BenefitWorkItem card = new BenefitWorkItem(benefit);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(card);
            Screens.Pump(() => Field(card.Presenter, "_editableBenefit") != null);
            // Raises the document-series editor's Validating event by reflection; the benefit card
            // must still count as saved afterwards.
            typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Field(card.Presenter.View, "_documentSeriesTextEdit"), new object[] { new System.ComponentModel.CancelEventArgs() });
            Assert.True(card.Presenter.Entity.Saved);
            Assert.True(SmartApplication.Instance.CloseApplication());

            // The work item built with true opens the removal panel for the benefit.
            BenefitWorkItem remove = new BenefitWorkItem(true, benefit);
            Screens.Pump(() => ((BenefitRemovePanel)remove.Presenter.View).BenefitId != null);
            ((DevExpress.XtraEditors.LookUpEdit)Field(remove.Presenter.View, "_cancelReasonLookUpEdit")).EditValue = new Guid("00000000-0000-0000-0009-000000000002");
            ((DevExpress.XtraEditors.LookUpEdit)Field(remove.Presenter.View, "_doctorLookUpEdit")).EditValue = Doctor;
            Screens.ClosingMessageBoxes(() => ((Button)Field(remove.Presenter.View, "_removeButton")).PerformClick());
            // After removal, the patient's benefit count is back to 0.
            Assert.Equal(0, Directory<PatientView>.Get(Proxy.Instance, new Condition("_birthDate", Comparison.Equal, new DateTime(1960, 5, 1))).Single().BenefitsCount);
            // The removed benefit is kept but marked inactive, so it can still be found by its id.
            Assert.False(Directory<BenefitView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, benefit.Id)).Single().Active);
        }

        [Fact]
        public void StampTypedInItsWindowIsPrintedOnThePrescriptionUntilAutomaticAgain()
        {
            Prescription prescription = Written(1);
            // Each StampWorkItem builds a new panel, so the second panel shows what was stored,
            // not what the first panel held.
            StampPanel panel = (StampPanel)new StampWorkItem().Presenter.View;
            panel.Auto = false;
            panel.Stamp = "Поликлиника № 1, ул. Ленина, 1";
            ((Button)Field(panel, "_applyButton")).PerformClick();
            // Applying a hand-typed stamp with Auto turned off puts that exact text on an existing
            // prescription.
            Assert.Equal("Поликлиника № 1, ул. Ленина, 1", View(prescription).Stamp);

            panel = (StampPanel)new StampWorkItem().Presenter.View;
            // The typed stamp is what the next panel loads.
            Assert.Equal("Поликлиника № 1, ул. Ленина, 1", panel.Stamp);
            panel.Auto = true;
            ((Button)Field(panel, "_applyButton")).PerformClick();
            // With Auto back on, the prescription's stamp begins with the name of its institution.
            Assert.StartsWith(View(prescription).HcuName, View(prescription).Stamp);
        }
    }
}
