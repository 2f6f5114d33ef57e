using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using Controls;
using DevExpress.XtraEditors;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Xunit;

namespace Tests
{
    /// <summary>Reports built from the seed's benefits and prescriptions of 2026 (a regional diabetic, a disabled federal pensioner) and stock.</summary>
    public class ReportsJobTests : IClassFixture<ServerFixture>
    {
        static readonly DateTime Start = new DateTime(2026, 1, 1), End = new DateTime(2026, 12, 31);
        static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003");

        public ReportsJobTests()
        {
            Screens.Login("admin");
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static void Period(Control search)
        {
            IntervalDateTime interval = Find<IntervalDateTime>(search, "_writeOutInterval");
            interval.IsInterval = true;
            interval.Date = Start;
            interval.EndDate = End;
        }

        /// <summary>Opens the report in a tab, sets its parameters, builds it; gives the rows of each list the viewer shows, or the errors shown.</summary>
        static Dictionary<string, List<string[]>> Build(string workItem, Action<Control> set)
        {
            WorkItem item = Screens.Create(workItem);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            IReportView view = (IReportView)item.Presenter.View;
            Dictionary<string, List<string[]>> result = new Dictionary<string, List<string[]>>();
            Screens.ClosingMessageBoxes(() =>
            {
                Screens.Pump(() => ((Control)view).Controls.OfType<ProgressPanel>().All(p => !p.Visible));
                set((Control)view.JournalSearch);
                Find<Button>((Control)view.JournalSearch, "_searchButton").PerformClick();
                Screens.Pump(() => Lists(view, result) > 0 || Application.OpenForms.OfType<DataErrorsForm>().Any());
            });
            foreach (DataErrorsForm errors in Application.OpenForms.OfType<DataErrorsForm>().ToList())
            {
                result["errors"] = new List<string[]> { errors.ErrorsListBox.Items.Cast<string>().ToArray() };
                errors.Close();
            }
            Assert.True(SmartApplication.Instance.CloseApplication());
            return result;
        }

        static int Lists(IReportView view, Dictionary<string, List<string[]>> result)
        {
            List<Control> items = view.EntityReportViewer.ReportViewer.Controls.OfType<Panel>().First().Controls.Cast<Control>().Reverse().ToList();
            for (int i = 0; i + 1 < items.Count; i++)
                if (items[i + 1] is ListView)
                    result[items[i].Text] = ((ListView)items[i + 1]).Items.Cast<ListViewItem>()
                        .Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
            return result.Count;
        }

        [Fact]
        public void OnlsReportShowsTheBenefitsAndPrescriptionsOfThePeriod()
        {
            var lists = Build("ONLSWorkItem", Period);

            Assert.Equal(new[] { "081", "125" }, lists["GT_DrugBenefit_Entities_ONLSBenefitView"].Select(r => r[0]).OrderBy(c => c));
            List<string[]> prescriptions = lists["GT_DrugBenefit_Entities_ONLSReportView"];
            Assert.Equal(3, prescriptions.Count);
            Assert.Equal(610m, prescriptions.Sum(r => decimal.Parse(r[8])));
        }

        [Fact]
        public void OnlsReportRefusesAPeriodWithoutItsEnd()
        {
            var lists = Build("ONLSWorkItem", c => Find<IntervalDateTime>(c, "_writeOutInterval").Date = Start);

            Assert.Contains(": Не задано начальное или конечное значение интервала", lists["errors"][0]);
        }

        [Fact]
        public void PrescriptionMonitoringListsPatientsWithAtLeastTheCountGiven()
        {
            var lists = Build("WriteOutPrMonitoringWorkItem", c => { Period(c); Find<Control>(c, "_prCountTextBox").Text = "1"; });

            Assert.Equal(new[] { "Петров Пётр Петрович", "Сидорова Анна Ивановна", "Сидорова Анна Ивановна" },
                lists["GT_DrugBenefit_Entities_PrescriptionsMonitorng"].Select(r => r[1]).OrderBy(n => n));
        }

        [Fact]
        public void PensionersReportCountsPatientsByBudgetAndServed()
        {
            var lists = Build("PensionersReportWorkItem", Period);

            // Patients, regional, federal, federal with regional prescriptions, served federal, served regional, served federal by regional budget, served.
            Assert.Equal(new[] { "2", "1", "1", "1", "0", "2", "1", "2" }, lists["GT_DrugBenefit_Entities_PensionerReport"].Single());
            Assert.Equal(new[] { "Метформин", "Эналаприл" }, lists["GT_DrugBenefit_Entities_PensionerReportByMNN"].Select(r => r[2]).OrderBy(n => n));
        }

        [Fact]
        public void PrescriptionCountsByBenefitCategory()
        {
            var lists = Build("PrReportByBenefitWorkItem", Period);

            Assert.Equal(new[] { "081 Федеральная 1 2 1", "125 Региональная 1 1 1" },
                lists["GT_DrugBenefit_Entities_PrReportByBenefit"].Select(r => string.Join(" ", r)).OrderBy(r => r));
        }

        /// <summary>Opens a stock screen in a tab, picks the pharmacy (and the drug), builds it; gives the view once its progress is hidden.</summary>
        static Control BuildStock(string workItem, int? drug)
        {
            WorkItem item = Screens.Create(workItem);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Control view = (Control)item.Presenter.View;
            Func<bool> idle = () => view.Controls.OfType<ProgressPanel>().All(p => !p.Visible);
            Screens.Pump(idle);
            Find<LookUpEdit>(view, "_organizationLookUpEdit").EditValue = Pharmacy;
            if (drug != null)
                Find<LookUpEdit>(view, "_drugLookUpEdit").EditValue = drug;
            Find<Button>(view, "_refreshButton").PerformClick();
            Screens.Pump(idle);
            Assert.Empty(Application.OpenForms.OfType<DataErrorsForm>());
            return view;
        }

        [Fact]
        public void BalanceOfDrugListsThePharmacyStockOnItsDate()
        {
            Control view = BuildStock("BalanceOfDrugWorkItem", null);

            RemainsCustomReport enap = ((List<RemainsCustomReport>)((IView)view).BindingData.DataSource).Single();
            Assert.Equal("Энап 250 30 7500", string.Join(" ", enap.Drug, enap.Price, enap.FinishCount, enap.FinishSumPrice));
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        [Fact]
        public void ProductCardTotalsTheStockOfTheDrugWhateverTheDivision()
        {
            ProductRegCardPanel view = (ProductRegCardPanel)BuildStock("ProductRegCardWorkItem", 1);

            Assert.Equal(30, ((CustomizableRemains)view.BindingData.DataSource).FinishCount);
            Assert.Empty((List<InputOutputView>)view.PharmacyInputOutputViewBindingSource1.DataSource);
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        [Fact]
        public void RemainsReportGroupsTheStockByDrug()
        {
            List<CustomReportGrouping> grouping = new List<CustomReportGrouping> { CustomReportGrouping.Drug };
            var filters = new Dictionary<CustomReportFilters, object> { { CustomReportFilters.StartDate, Start }, { CustomReportFilters.EndDate, End } };

            RemainsCustomReport enap = RemainsCustomReport.GetRemains(Proxy.Instance, grouping, CustomReportGrouping.None, filters, User.Instance.UserId).Single(r => r.Drug == "Энап");

            Assert.Equal(30, enap.FinishCount);
            Assert.Equal(7500, enap.FinishSumPrice);
        }

        [Fact]
        public void PrescriptionRegisterGroupsByCategoryWithTheReleasedSums()
        {
            List<CustomReportGrouping> grouping = new List<CustomReportGrouping> { CustomReportGrouping.BenefitCategoryCode };
            var filters = new Dictionary<CustomReportFilters, object> { { CustomReportFilters.WriteOutStartDate, Start }, { CustomReportFilters.WriteOutEndDate, End },
                { CustomReportFilters.Budget, (byte)Budget.Regional } };

            List<PrescriptionsCustomReport> rows = PrescriptionsCustomReport.GetPrescriptions(Proxy.Instance, grouping, CustomReportGrouping.None, filters, User.Instance.UserId);

            Assert.Equal(new[] { 1m, 1m }, rows.Select(r => r.PrescritionsCount));
            Assert.Equal(610m, rows.Sum(r => r.DrugSumPrice));
        }
    }
}
