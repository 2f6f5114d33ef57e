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
    public class PrescriptionsJobTests : IClassFixture<ServerFixture>
    {
        private static readonly Guid Clinic = new Guid("00000000-0000-0000-0001-000000000002");
        private static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003");
        private static readonly Guid Doctor = new Guid("00000000-0000-0000-0003-000000000002");
        private static readonly Guid SeedPatient = new Guid("00000000-0000-0000-0010-000000000001");

        public PrescriptionsJobTests()
        {
            Screens.Login("admin");
        }

        private static Prescription Written(decimal count)
        {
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

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
        }

        private static PrescriptionView View(Prescription prescription)
        {
            return Directory<PrescriptionView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, prescription.Id)).Single();
        }

        [Fact]
        public void PrescriptionWrittenOutInTheClinicScreenIsFoundWithItsPatientBenefitAndNumber()
        {
            OrganizationView clinic = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, Clinic))[0];
            PrescriptionWorkItem item = new PrescriptionWorkItem(clinic);
            item.CreatePrescription(PrescriptionType.Regional);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Control panel = (Control)item.Presenter.View;
            Screens.Pump(() => ((Prescription)item.Presenter.Entity).PrescriptionSeries != null);
            Prescription prescription = (Prescription)item.Presenter.Entity;

            ((PatientControl)Field(panel, "personControl1")).Patient = Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, SeedPatient))[0];
            prescription.WriteOutDoctor = Doctor;
            prescription.WriteOutDrugId = 1;
            prescription.WriteOutDrugCount = 2;
            prescription.DiseaseId = new Guid("00000000-0000-0000-0007-000000000002");
            prescription.ApplicationMethod = "по 1 таб. утром";
            Screens.ClosingMessageBoxes(() => ((Button)Field(panel, "_saveButton")).PerformClick());

            PrescriptionView row = View(prescription);
            Assert.Equal(PrescriptionState.Written, row.State);
            Assert.Equal("Петров Пётр Петрович", row.PersonFio.Trim());
            Assert.Equal("125", row.BenefitCategoryCode);
            Assert.Equal(6, row.PrescriptionNumber.Length);
            Assert.Equal(row.PrescriptionNumber, Directory<PrescriptionByPatientView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, SeedPatient))
                .Single(p => p.PrescriptionNumber == row.PrescriptionNumber && p.PrescriptionSeries == row.PrescriptionSeries).PrescriptionNumber);
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void WriteOutWithoutDrugIsRefusedWithTheEntitysMessage()
        {
            Prescription prescription = new Prescription(Proxy.Instance) { FinanceSource = 1, WriteOutInstitutionId = Clinic, WriteOutDoctor = Doctor };
            BusinessLogicException error = Assert.Throws<BusinessLogicException>(() => prescription.WriteOut());
            Assert.Contains(error.ValidationResults, r => r.Message == "Не выбрано ЛС");
        }

        [Fact]
        public void NumbersFollowInTheSeriesAndAHandTypedNumberIsNotGivenTwice()
        {
            Prescription first = Written(1), second = Written(1);
            Assert.Equal(ulong.Parse(first.PrescriptionNumber) + 1, ulong.Parse(second.PrescriptionNumber));

            Prescription copy = new Prescription(Proxy.Instance) { PrescriptionSeries = first.PrescriptionSeries, PrescriptionNumber = first.PrescriptionNumber, ManualNumberInput = true };
            Assert.Throws<FaultException<string>>(() => Proxy.Instance.WriteOutPrescription(copy, User.Instance.UserId));
        }

        [Fact]
        public void ReleaseTakesTheDrugOffThePharmacyStockAndCancelGivesItBack()
        {
            Prescription prescription = Written(3);
            Func<decimal> stock = () => PharmacyDrugsView.Get(Proxy.Instance, Pharmacy).Single(v => v.GroupId == 1).RegionalCount;
            decimal before = stock();
            List<DrugsToRelease> lines = Prescription.GetDrugsToRelease(Proxy.Instance, prescription.Id.Value, 1, 1, Pharmacy, Clinic);
            lines[0].ReleaseCount = 3;
            prescription.PharmacyId = Pharmacy;
            prescription.ReleaseDate = DateTime.Now;
            prescription.ReleaseEmployee = new Guid("00000000-0000-0000-0003-000000000003");
            prescription.ReleaseApplicationMethod = prescription.ApplicationMethod;
            prescription.DrugsToRelease = lines;
            prescription.Release();
            Assert.Equal(before - 3, stock());
            Assert.Equal(PrescriptionState.Released, View(prescription).State);

            lines[0].ReleaseCount = (int)before + 1;
            Assert.Throws<FaultException<string>>(() => Proxy.Instance.ReleasePrescription(prescription, lines, User.Instance.UserId));

            prescription.Cancel();
            Assert.Equal(before, stock());
            Assert.Equal(PrescriptionState.Canceled, View(prescription).State);
        }

        [Fact]
        public void DeferredPrescriptionIsShownDeferredAndOnlyAWrittenOneCanBeDeferred()
        {
            Prescription prescription = Written(1);
            prescription.Defer();
            Assert.Equal(PrescriptionState.Deferred, View(prescription).State);
            Assert.Throws<BusinessLogicException>(() => prescription.Defer());
        }

        [Fact]
        public void BenefitAddedToANewPatientCountsInThePatientJournalUntilRemoved()
        {
            Patient patient = new Patient(Proxy.Instance) { LastName = "Кузнецова", FirstName = "Анна", SecondName = "Ивановна", PersonBirthDate = new DateTime(1960, 5, 1) };
            patient.Save();
            Benefit benefit = new Benefit(patient, Proxy.Instance)
            {
                BenefitCategoryId = new Guid("00000000-0000-0000-0006-000000000003"), DiseaseId = new Guid("00000000-0000-0000-0007-000000000002"),
                SetupDoctorId = Doctor, DocumentTypeId = new Guid("00000000-0000-0000-0008-000000000001"), SetupDate = DateTime.Today,
                DocumentSeries = "МСЭ", DocumentNumber = "654321"
            };
            benefit.AddBenefit();
            Assert.Equal(1, Directory<PatientView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, patient.Id)).Single().RegionalBenefitsCount);

            benefit.CancelDate = DateTime.Today.AddDays(-1);
            benefit.CancelDoctorId = Doctor;
            benefit.CancelReasonId = new Guid("00000000-0000-0000-0009-000000000002");
            benefit.RemoveBenefit();
            // The patient journal's rows are kept in the client's cache per query, so the count is read by another query.
            Assert.Equal(0, Directory<PatientView>.Get(Proxy.Instance, new Condition("_lastName", Comparison.Equal, "Кузнецова")).Single().BenefitsCount);
        }
    }
}
