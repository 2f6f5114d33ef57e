/*
 * Report and stock-screen tests that open each work item by its name in a tab, fill its search
 * controls found by their designer names, build it and read back what is shown. Build serves the
 * report screens: it gathers every ListView in the report viewer under the caption just above it,
 * or, if a DataErrorsForm opened, its lines under "errors". BuildStock serves the stock screens
 * and returns the view, so the test can read the grid or binding sources itself. Both wait on the
 * presenter's loader through Idle, and every screen opened is closed before the test ends. The
 * expected counts and sums come from the seed, apart from the receipt and release that the tests
 * add themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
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
        /// <summary>
        /// Bounds of the reporting period that Period sets and that the custom remains report uses.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 1, 1), End = new DateTime(2026, 12, 31);
        /// <summary>
        /// The pharmacy holds the seed stock. The second organization is where the Receipt invoice
        /// lands in the moving reports, and it is the organization the balance screen is asked
        /// about for the day before.
        /// </summary>
        static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003"), Warehouse = new Guid("385a213d-d21d-4023-bbc6-048412748d1d");

        /// <summary>
        /// A new instance per test, so each test starts as admin unless it logs in as another
        /// account.
        /// </summary>
        public ReportsJobTests()
        {
            Screens.Login("admin");
        }

        /// <summary>
        /// Controls.Find with true searches every descendant. [0] throws if no control has that
        /// name, and the cast throws if the control is of another type.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Switches the date control to interval mode and sets both ends. The refusal test instead
        /// sets only the start, to get the missing-end error.
        /// </summary>
        static void Period(Control search)
        {
            IntervalDateTime interval = Find<IntervalDateTime>(search, "_writeOutInterval");
            interval.IsInterval = true;
            interval.Date = Start;
            interval.EndDate = End;
        }

        /// <summary>True once the screen's presenter has no load running.</summary>
        static Func<bool> Idle(WorkItem item)
        {
            // The loader field is declared on the base Presenter, so it is looked up on that type;
            // GetField on the derived type would not see a private base field. The worker is read
            // once, and the returned check asks IsBusy each time it runs.
            BackgroundWorker loader = (BackgroundWorker)typeof(Presenter).GetField("_loadEntityBck", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item.Presenter);
            return () => !loader.IsBusy;
        }

        /// <summary>Opens the report in a tab, sets its parameters, builds it; gives the rows of each list the viewer shows, or the errors shown.</summary>
        static Dictionary<string, List<string[]>> Build(string workItem, Action<Control> set, params object[] args)
        {
            // Extra args go to the work item's constructor; the bookkeeping report is given 1.
            WorkItem item = Screens.Create(workItem, args);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            IReportView view = (IReportView)item.Presenter.View;
            Dictionary<string, List<string[]>> result = new Dictionary<string, List<string[]>>();
            // Every wait runs inside ClosingMessageBoxes, so a message box raised while loading or
            // building does not block the test.
            Screens.ClosingMessageBoxes(() =>
            {
                // The initial load has to finish before the search controls are filled in.
                Screens.Pump(Idle(item));
                // With no setter, the report is expected to show its lists from the first load,
                // without a search.
                if (set != null)
                {
                    set((Control)view.JournalSearch);
                    Find<Button>((Control)view.JournalSearch, "_searchButton").PerformClick();
                }
                // The wait ends when at least one list has been gathered or an error form has
                // opened. Lists refills result each time it is checked.
                Screens.Pump(() => Lists(view, result) > 0 || Application.OpenForms.OfType<DataErrorsForm>().Any());
            });
            // ToList copies the open forms first, because closing a form changes OpenForms while
            // it is being iterated.
            foreach (DataErrorsForm errors in Application.OpenForms.OfType<DataErrorsForm>().ToList())
            {
                // All lines of one error form become a single row under "errors"; if more than one
                // form is open, the last one closed wins.
                result["errors"] = new List<string[]> { errors.ErrorsListBox.Items.Cast<string>().ToArray() };
                errors.Close();
            }
            // The report tab has to close cleanly, and closing it leaves the next test with a
            // fresh workspace.
            Assert.True(SmartApplication.Instance.CloseApplication());
            return result;
        }

        static int Lists(IReportView view, Dictionary<string, List<string[]>> result)
        {
            // The viewer's first Panel holds the captions and lists. Its Controls are reversed so
            // that each caption comes just before its ListView; First throws if the viewer has no
            // Panel yet.
            List<Control> items = view.EntityReportViewer.ReportViewer.Controls.OfType<Panel>().First().Controls.Cast<Control>().Reverse().ToList();
            // Each ListView is stored under the Text of the control before it. For example,
            // [caption "A", list with 2 rows] gives result["A"] as 2 string arrays, one cell text
            // per column.
            for (int i = 0; i + 1 < items.Count; i++)
                if (items[i + 1] is ListView)
                    result[items[i].Text] = ((ListView)items[i + 1]).Items.Cast<ListViewItem>()
                        .Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
            // Returns the number of keys, so 0 keeps Build waiting.
            return result.Count;
        }

        [Fact]
        public void OnlsReportShowsTheBenefitsAndPrescriptionsOfThePeriod()
        {
            var lists = Build("ONLSWorkItem", Period);

            // The benefit list holds the two seed category codes, sorted so the check does not
            // depend on display order.
            Assert.Equal(new[] { "081", "125" }, lists["GT_DrugBenefit_Entities_ONLSBenefitView"].Select(r => r[0]).OrderBy(c => c));
            List<string[]> prescriptions = lists["GT_DrugBenefit_Entities_ONLSReportView"];
            Assert.Equal(3, prescriptions.Count);
            // Column 8 of the three prescriptions sums to 610, which is the 360 plus 250 that the
            // prescription register shows per drug.
            Assert.Equal(610m, prescriptions.Sum(r => decimal.Parse(r[8])));
        }

        [Fact]
        public void OnlsReportRefusesAPeriodWithoutItsEnd()
        {
            // Only the start of the interval is set, so the report shows its error form instead of
            // lists.
            var lists = Build("ONLSWorkItem", c => Find<IntervalDateTime>(c, "_writeOutInterval").Date = Start);

            Assert.Contains(": Не задано начальное или конечное значение интервала", lists["errors"][0]);
        }

        [Fact]
        public void PrescriptionMonitoringListsPatientsWithAtLeastTheCountGiven()
        {
            // A threshold of 1 lists every patient with at least one prescription; one patient
            // appears twice in the rows.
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
            // Column 2 of the breakdown gives the two drugs, sorted.
            Assert.Equal(new[] { "Метформин", "Эналаприл" }, lists["GT_DrugBenefit_Entities_PensionerReportByMNN"].Select(r => r[2]).OrderBy(n => n));
        }

        [Fact]
        public void PrescriptionCountsByBenefitCategory()
        {
            var lists = Build("PrReportByBenefitWorkItem", Period);

            // Each row is joined by spaces: code, budget and three counts, sorted by code.
            Assert.Equal(new[] { "081 Федеральная 1 2 1", "125 Региональная 1 1 1" },
                lists["GT_DrugBenefit_Entities_PrReportByBenefit"].Select(r => string.Join(" ", r)).OrderBy(r => r));
        }

        [Theory]
        [InlineData("DoctorDloReportWorkItem")]
        [InlineData("LpuDloReportWorkItem")]
        public void DoctorListsShowTheDoctorsWhoMayWriteOutPrescriptions(string workItem)
        {
            // Both doctor lists are built from their first load without any search parameters.
            var lists = Build(workItem, null);

            Assert.Contains("Городская поликлиника № 1", lists["GT_DrugBenefit_Entities_DoctorPermission"].Single());
        }

        [Fact]
        public void BenefitListShowsTheActiveBenefitsOfTheBudget()
        {
            // The budget is set as a byte, the same type FinanceSource uses for budgets.
            var lists = Build("BenefitReportWorkItem", c => Find<LookUpEdit>(c, "_budgetLookUpEdit").EditValue = (byte)Budget.Federal);

            // Keeps columns 0 and 3 of the single row, so exactly one active federal benefit is
            // expected.
            Assert.Equal("Сидорова Анна Ивановна 081", string.Join(" ", lists["GT_DrugBenefit_Entities_BenefitView"].Single().Where((v, i) => i == 0 || i == 3)));
        }

        [Fact]
        public void PrescriptionCountsByCategoryGroupTheReleasesByAgeCodeAndSex()
        {
            var lists = Build("PrReportByCatWorkItem", Period);

            // The first six columns per row are compared in display order, with no sorting.
            Assert.Equal(new[] { "081 Ж 68 1 1 250", "125 М 76 1 2 360" }, lists["GT_DrugBenefit_Entities_DrugReportByCat"].Select(r => string.Join(" ", r.Take(6))));
        }

        [Fact]
        public void BuhReportListsThePrescriptionsReleasedInTheMonthWithTheirSums()
        {
            // Month index 2 and the year are set on the search; the 1 goes to the work item's
            // constructor.
            var lists = Build("BuhReportWorkItem", c => { Find<ComboBox>(c, "_monthComboBox").SelectedIndex = 2; Find<TextEdit>(c, "_yearTextEdit").EditValue = 2026; }, 1);

            List<string[]> released = lists["GT_DrugBenefit_Entities_PrescriptionView"];
            // Columns 1, 10 and 11 hold the number, the count and the sum. For example, 2 units at
            // 180 give the row "000101 2 360".
            Assert.Equal(new[] { "000101 2 360", "000103 1 250" }, released.Select(r => string.Join(" ", r[1], r[10], r[11])).OrderBy(r => r));
        }

        [Fact]
        public void Form039PuListsTheDoctorsReleasedPrescriptionsOfTheQuarter()
        {
            // Logged in as the doctor, so the doctor lookup offers that doctor's own entry.
            Screens.Login("doctor");
            var lists = Build("PuReportWorkItem", c =>
            {
                Find<TextEdit>(c, "_yearTextEdit").EditValue = "2026";
                LookUpEdit doctor = Find<LookUpEdit>(c, "_employeeLookUpEdit");
                // The lookup's data source is a BindingSource over doctor permissions. Single
                // requires exactly one, and its Id is taken as the chosen value.
                doctor.EditValue = ((IEnumerable<DoctorPermission>)((BindingSource)doctor.Properties.DataSource).DataSource).Single().Id;
            });

            // Column 9 sums to the same 610 as the prescriptions report.
            Assert.Equal(610m, lists["GT_DrugBenefit_Entities_Prescription039View"].Sum(r => decimal.Parse(r[9])));
            Assert.Equal("Докторова Вера Петровна", lists["GT_DrugBenefit_Entities_DoctorView"].Single()[0]);
        }

        [Fact]
        public void Form039RuListsThePharmacysReleasesOfThePeriod()
        {
            Screens.Login("pharmacy");
            // Only this pharmacy's releases inside the ten-day interval are expected: exactly one
            // row.
            var lists = Build("RuReportWorkItem", c => { IntervalDateTime i = Find<IntervalDateTime>(c, "_interval"); i.Date = new DateTime(2026, 3, 1); i.EndDate = new DateTime(2026, 3, 10); });

            Assert.Equal("000101 2 360", string.Join(" ", lists["GT_DrugBenefit_Entities_PrescriptionView"].Single().Where((v, i) => i == 1 || i > 6)));
        }

        /// <summary>
        /// Picks drug 1 in the drug lookup, the same drug id that the release test writes out.
        /// </summary>
        static readonly Action<Control> Enap = c => Find<LookUpEdit>(c, "_drugLookUpEdit").EditValue = 1;

        /// <summary>Opens a stock screen in a tab, picks the pharmacy (or the organization given) and sets the rest, builds it; gives the view once loaded.</summary>
        static Control BuildStock(string workItem, Action<Control> set, Guid? organization = null, string button = "_refreshButton")
        {
            // Stock screens take no constructor arguments.
            WorkItem item = Screens.Create(workItem);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Control view = (Control)item.Presenter.View;
            Screens.Pump(Idle(item));
            // A screen with no organization lookup skips this step, and one with several gets the
            // same organization in each.
            foreach (LookUpEdit place in view.Controls.Find("_organizationLookUpEdit", true))
                place.EditValue = organization ?? Pharmacy;
            if (set != null)
                set(view);
            // Stock screens are built by their own button, _refreshButton unless the caller names
            // another.
            Find<Button>(view, button).PerformClick();
            Screens.Pump(Idle(item));
            // Unlike Build, a stock screen that shows an error form fails the test here.
            Assert.Empty(Application.OpenForms.OfType<DataErrorsForm>());
            return view;
        }

        [Fact]
        public void BalanceOfDrugListsThePharmacyStockOnItsDate()
        {
            Control view = BuildStock("BalanceOfDrugWorkItem", null);

            // The balance at the pharmacy holds exactly one drug row.
            RemainsCustomReport enap = ((List<RemainsCustomReport>)((IView)view).BindingData.DataSource).Single();
            // The price of 250 times the closing count of 30 gives the closing sum of 7500.
            Assert.Equal("Энап 250 30 7500", string.Join(" ", enap.Drug, enap.Price, enap.FinishCount, enap.FinishSumPrice));
            Assert.True(SmartApplication.Instance.CloseApplication());

            // Value saves the receipt if no earlier test has, so the check below knows a warehouse
            // document exists today.
            Assert.True(Receipt.Value > 0);
            // A balance at the warehouse dated the day before must be empty, so the receipt saved
            // today is not counted in it.
            view = BuildStock("BalanceOfDrugWorkItem", c => Find<DateEdit>(c, "_reportDate").EditValue = DateTime.Today.AddDays(-1), Warehouse);
            Assert.Empty((List<RemainsCustomReport>)((IView)view).BindingData.DataSource);
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        [Fact]
        public void ProductCardTotalsTheStockOfTheDrugWhateverTheDivision()
        {
            ProductRegCardPanel view = (ProductRegCardPanel)BuildStock("ProductRegCardWorkItem", Enap);

            // The drug card's closing count of 30 matches the pharmacy balance.
            Assert.Equal(30, ((CustomizableRemains)view.BindingData.DataSource).FinishCount);
            Assert.Empty((List<InputOutputView>)view.InputBindingSource.DataSource);
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        /// <summary>
        /// Lazy saves the receipt invoice once per run, whichever test asks first, and gives back
        /// the int returned by SaveInvoiceCW. Its 4 units at 100 make the input sum of 400 expected
        /// by the moving reports.
        /// </summary>
        static readonly Lazy<int> Receipt = new Lazy<int>(() => Proxy.Instance.SaveInvoiceCW(new InvoiceDocumentCW { WarehouseDivisionId = 1, DocNumber = "Отчеты-1", Budget = 1 },
            new List<InvoiceCWDrugItem> { new InvoiceCWDrugItem { DrugId = 2, Count = 4, DrugPrice = 100, Series = "ОТЧ" } }, User.Instance.UserId));

        [Theory]
        [InlineData("ProductsMovingReportWorkItem", "{0:dd.MM.yyyy} № Отчеты-1 от {0:dd.MM.yyyy} 4 400")]
        [InlineData("ProductsMovingAndRemainsWorkItem", "ОТЧ 0 4 400 4")]
        public void MovingReportsShowWhatADocumentBroughtIntoTheWarehouseToday(string workItem, string shown)
        {
            // The receipt has to be saved before either screen is built.
            Assert.True(Receipt.Value > 0);
            // «Ведомость движения» is grouped by its second choice, the series, and chosen by its document types: the receipt
            // and the pharmacy's move between LPUs.
            Control view = BuildStock(workItem, c =>
            {
                // A screen without the grouping or the type list skips that step.
                foreach (RadioGroup g in c.Controls.Find("_radioGroupGrouping", true)) g.SelectedIndex = 1;
                foreach (CheckedComboBoxEdit types in c.Controls.Find("_checkedComboBoxEdit", true))
                    types.Properties.Items[0].CheckState = types.Properties.Items[11].CheckState = CheckState.Checked;
            }, Warehouse, "_applySimpleButton");

            // The grid must hold exactly one row: the receipt.
            RemainsCustomReport row = Rows<RemainsCustomReport>(view, "_reportGridControl").Single();
            // «Движение товаров» shows each movement by its date and document, the other the balances around it.
            Assert.Equal(string.Format(shown, DateTime.Today), row.DocumentText != null ? string.Join(" ", row.DocumentDate?.ToString("dd.MM.yyyy"), row.DocumentText, row.InputCount, row.InputSumPrice)
                : string.Join(" ", row.GroupText, row.StartCount, row.InputCount, row.InputSumPrice, row.FinishCount));
            // Closing must succeed, or the next test would find this tab still open.
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        [Fact]
        public void ReleaseShowsItsSumInAppendix2AndAsTheProductCardsOutput()
        {
            Guid clinic = new Guid("00000000-0000-0000-0001-000000000002");
            Prescription prescription = new Prescription(Proxy.Instance)
            {
                FinanceSource = (byte)Budget.Regional, WriteOutInstitutionId = clinic, WriteOutDoctor = new Guid("00000000-0000-0000-0003-000000000002"), WriteOutDrugId = 1,
                WriteOutDrugCount = 3, ApplicationMethod = "по 1 таб.", DiseaseId = new Guid("00000000-0000-0000-0007-000000000002"), WriteOutDate = new DateTime(2025, 6, 2),
                Benefit = Directory<Benefit>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, new Guid("00000000-0000-0000-0012-000000000001")))[0],
                PrescriptionSeries = PrescriptionSeries.GetSeries(Proxy.Instance, 1), ExpirationDateId = ConstDirectory.Inst.ExpirationDate[0].Id.Value
            };
            // The prescription is written out before its release lines are asked for, because the
            // lines are looked up by its Id.
            prescription.WriteOut();
            List<DrugsToRelease> lines = Prescription.GetDrugsToRelease(Proxy.Instance, prescription.Id.Value, 1, 1, Pharmacy, clinic);
            // All three written-out units are released.
            lines[0].ReleaseCount = 3;
            prescription.PharmacyId = Pharmacy;
            prescription.ReleaseDate = new DateTime(2025, 6, 10);
            prescription.ReleaseEmployee = new Guid("00000000-0000-0000-0003-000000000003");
            prescription.ReleaseApplicationMethod = prescription.ApplicationMethod;
            prescription.DrugsToRelease = lines;
            // Release takes the three units off the pharmacy's stock.
            prescription.Release();
            // The finally block cancels the prescription even if an assertion fails, which returns
            // the 3 units, so other tests still see the seed stock of 30.
            try
            {
                // Month index 5 and the year of the release; the 1 goes to the work item's
                // constructor.
                var lists = Build("BuhReportWorkItem", c => { Find<ComboBox>(c, "_monthComboBox").SelectedIndex = 5; Find<TextEdit>(c, "_yearTextEdit").EditValue = 2025; }, 1);
                // Columns from 10 on give the count and the sum: 3 units at 250 make 750.
                Assert.Equal("3 750", string.Join(" ", lists["GT_DrugBenefit_Entities_PrescriptionView"].Single().Skip(10)));

                // Starting the card's period before the release makes the release appear as its
                // only output.
                ProductRegCardPanel card = (ProductRegCardPanel)BuildStock("ProductRegCardWorkItem", c => { Enap(c); Find<IntervalDateTime>(c, "_periodIntervalDateTime").Date = new DateTime(2025, 1, 1); });
                InputOutputView output = ((List<InputOutputView>)card.OutputBindingSource.DataSource).Single();
                // The output document text carries the prescription number and the release date.
                Assert.Equal("№ " + prescription.PrescriptionNumber + " от 10.06.2025 3 750", string.Join(" ", output.DocumentText, output.OutputCount, output.OutputSumPrice));
                Assert.True(SmartApplication.Instance.CloseApplication());
            }
            finally
            {
                prescription.Cancel();
            }
        }

        /// <summary>
        /// Only ticks items; items not matched keep their current state.
        /// </summary>
        static void Check(Control panel, string list, Func<MyListBoxItem, bool> which)
        {
            foreach (MyListBoxItem item in Find<OrderedCheckedListBox>(panel, list).Items)
                if (which(item))
                    item.CheckState = CheckState.Checked;
        }

        /// <summary>
        /// The grid's data source is expected to be a BindingSource over List&lt;T&gt;; any other
        /// shape makes a cast throw.
        /// </summary>
        static List<T> Rows<T>(Control view, string grid = "_gridControl")
        {
            return (List<T>)((BindingSource)Find<DevExpress.XtraGrid.GridControl>(view, grid).DataSource).DataSource;
        }

        [Fact]
        public void RemainsReportTotalsTheStockOfEachDrugAtThePeriodsEnd()
        {
            Control view = BuildStock("CustomRemainsReportWorkItem", c =>
            {
                IntervalDateTime period = Find<IntervalDateTime>(c, "_periodIntervalDateTime");
                period.Date = Start;
                period.EndDate = End;
                // Groups by the organization field, ticks every total, and picks the first
                // grouping option.
                Check(c, "_fieldsListBox", i => i.CustomReportGrouping == CustomReportGrouping.Organization);
                Check(c, "_totalsListBox", i => true);
                Find<RadioGroup>(c, "_radioGroupGrouping").SelectedIndex = 0;
            }, null, "_applySimpleButton");

            RemainsCustomReport enap = Rows<RemainsCustomReport>(view).Single(r => r.GroupText == "Энап");
            // The drug's total at the period's end is 30 units at 7500.
            Assert.Equal("30 7500", string.Join(" ", enap.FinishCount, enap.FinishSumPrice));
            // The drug's child row names the single organization that holds the stock.
            Assert.Equal("Аптека № 5", enap.Child.Single().Organization);
            // The report is built a second time on the open screen, and the active work item's
            // load is awaited before closing.
            Find<Button>(view, "_applySimpleButton").PerformClick();
            Screens.Pump(Idle(SmartApplication.Instance.TabWorkspace.GetActiveWorkItem()));
            Assert.True(SmartApplication.Instance.CloseApplication());
        }

        [Fact]
        public void PrescriptionRegisterCountsThePrescriptionsOfEachDrugWithTheReleasedSums()
        {
            Control view = BuildStock("CustomPrescriptionReportWorkItem", c =>
            {
                Period(c);
                Check(c, "_fieldsListBox", i => i.CustomReportGrouping == CustomReportGrouping.Patient);
                Check(c, "_totalsListBox", i => true);
                Find<RadioGroup>(c, "_radioGroupGrouping").SelectedIndex = 0;
            }, null, "_applySimpleButton");

            // Each drug row gives its prescription count and released sum: 1 and 360, and 2 and
            // 250; together they make the 610 from the other reports.
            Assert.Equal(new[] { "Сиофор 1 360", "Энап 2 250" }, Rows<PrescriptionsCustomReport>(view).Select(r => string.Join(" ", r.GroupText, r.PrescritionsCount, r.DrugSumPrice)).OrderBy(r => r));
            // As in the remains test, the report is built again and its load awaited before the
            // tab is closed.
            Find<Button>(view, "_applySimpleButton").PerformClick();
            Screens.Pump(Idle(SmartApplication.Instance.TabWorkspace.GetActiveWorkItem()));
            Assert.True(SmartApplication.Instance.CloseApplication());
        }
    }
}
