/*
 * Drives the ordering and purchasing screens end to end against the server from ServerFixture,
 * logged in as admin. Work items are created through Screens and shown in the tab workspace. Their
 * presenter handlers are invoked by reflection, the way the views' buttons call them. Open waits
 * until a presenter's binding has settled, Run collects the errors that newly opened
 * DataErrorsForm windows show, and Printed reads the report viewer's dataset lists. Each test
 * saves its rows under a year no other test saves under, and the later queries by year depend on
 * this. Dispose closes every tab that is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Client;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Xunit;

namespace Tests
{
    public class OrdersJobTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// The seeded organization that places every order here; later asserts expect its printed
        /// name.
        /// </summary>
        private static readonly Guid Clinic = new Guid("00000000-0000-0000-0001-000000000002");

        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts logged in as admin.
        /// </summary>
        public OrdersJobTests()
        {
            Screens.Login("admin");
        }

        public void Dispose()
        {
            // Closes the active tab until none is left. Each entity is marked saved before its tab
            // closes, so tabs left behind by a failed test are closed as though they were saved.
            for (WorkItem item; (item = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem()) != null; SmartApplication.Instance.TabWorkspace.CloseWorkItem(item))
                if (item.Presenter.Entity != null)
                    item.Presenter.Entity.Saved = true;
        }

        /// <summary>Opens the work item in a tab and waits until its presenter has bound what it loaded.</summary>
        private static WorkItem Open(WorkItem item)
        {
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            // The BindingSource is read once, before the wait. Pumping stops when the view has no
            // BindingSource, or when its DataSource is neither null nor a Type, meaning the loaded
            // data has been bound.
            BindingSource data = item.Presenter.View.BindingData;
            Screens.Pump(() => data == null || !(data.DataSource is Type) && data.DataSource != null);
            return item;
        }

        /// <summary>Calls the presenter's handler as the view's button does; returns the errors shown.</summary>
        private static string[] Run(WorkItem item, string handler, params object[] args)
        {
            // Error forms that are already open are counted first. Only the forms opened by this
            // call are returned, by skipping that many in OpenForms order.
            int before = Application.OpenForms.OfType<DataErrorsForm>().Count();
            // The handler is found by name among public and non-public instance methods. An empty
            // args array is passed as null, which fits a handler without parameters.
            MethodInfo method = item.Presenter.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Any message boxes the handler raises are closed, so the call can return.
            Screens.ClosingMessageBoxes(() => method.Invoke(item.Presenter, args.Length > 0 ? args : null));
            return Application.OpenForms.OfType<DataErrorsForm>().Skip(before).SelectMany(f => f.ErrorsListBox.Items.Cast<string>()).ToArray();
        }

        /// <summary>The lists the report viewer shows by dataset name: rows of cell texts.</summary>
        private static Dictionary<string, List<string[]>> Printed(WorkItem report)
        {
            Dictionary<string, List<string[]>> result = new Dictionary<string, List<string[]>>();
            Control viewer = ((IReportView)report.Presenter.View).EntityReportViewer.ReportViewer;
            Screens.Pump(() =>
            {
                // The controls of the viewer's first Panel are reversed so that each caption is
                // followed by its ListView. The caption's text then keys the rows of the list
                // after it.
                List<Control> items = viewer.Controls.OfType<Panel>().First().Controls.Cast<Control>().Reverse().ToList();
                // Each row becomes the texts of its sub-items. In the first purchase test, for
                // example, column 2 holds the auction number.
                for (int i = 0; i + 1 < items.Count; i++)
                    if (items[i + 1] is ListView)
                        result[items[i].Text] = ((ListView)items[i + 1]).Items.Cast<ListViewItem>().Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToList();
                // Pumping repeats until at least one dataset list has appeared.
                return result.Count > 0;
            });
            return result;
        }

        /// <summary>A new order of the clinic with one position, saved through its screen.</summary>
        private static Order SavedOrder(short year, byte halfYear, int count)
        {
            // A regional order of the clinic with one position of group 2 in PharmGroup665Id 1.
            // Saving through OrderWorkItem runs the screen's own checks, which must show no
            // errors.
            Order order = new Order(Proxy.Instance) { LpuId = Clinic, Year = year, HalfYear = halfYear, Budget = (byte)Budget.Regional };
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { DrugGroupId = 2, PharmGroup665Id = 1, Count = count } };
            WorkItem item = Open(Screens.Create("OrderWorkItem", order));
            Assert.Empty(Run(item, "TypedView_Save", null, EventArgs.Empty));
            // Returns the presenter's entity rather than the object built above.
            return (Order)item.Presenter.Entity;
        }

        private static Purchase NewPurchase(short year, string number, int drugGroup = 2)
        {
            // The purchase screen is created for half-year 1 of the given year, and the new
            // Purchase is taken from its presenter.
            WorkItem item = Open(Screens.Create("PurchaseWorkItem", (byte)1, (int)year));
            Purchase purchase = (Purchase)item.Presenter.Entity;
            purchase.AuctionNumber = number;
            purchase.Budget = 1;
            purchase.PurchaseTypeId = 2;
            // One position of 10 at 12.5 gives the sum of 125 that the journal row shows later.
            purchase.Positions.Add(new PurchasePositionView(new PurchasePosition { PositionNumber = 1, DrugGroupId = drugGroup, Count = 10, Price = 12.5m }));
            Assert.Empty(Run(item, "TryToSaveEntity"));
            return purchase;
        }

        [Fact]
        public void PurchaseIsFoundInItsJournalAndReopensWithItsPositions()
        {
            Purchase saved = NewPurchase(2031, "А-17");

            WorkItem journal = Open(Screens.Create("PurchaseJournalWorkItem"));
            Controls.SearchEventArgs search = new Controls.SearchEventArgs();
            search.Condition.Conditions.Add(new Condition("_year", Comparison.Equal, 2031));
            // The search is started by raising the journal's search handler with a condition on
            // _year, as the search panel would.
            Run(journal, "JournalSearch_SearchBegin", search);
            BindingSource rows = ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource;
            // Rows arrive later, so the pump waits for any row. Single then proves that the 2031
            // filter matched only this purchase.
            Screens.Pump(() => rows.Count > 0);
            PurchaseView row = rows.Cast<PurchaseView>().Single();
            // The display text joins half-year, year, purchase type, auction number, budget short
            // name and the sum 10 × 12.5 = 125, formatted as currency in the current culture.
            Assert.Equal("1 полугодие 2031г. (Запрос котировок № А-17, бюджет: \"Рег\" , сумма: " + 125m.ToString("c2") + ")", row.DisplayValue);

            // Reopening from the journal row must load the same purchase, by id, with its single
            // position of 10.
            WorkItem reopened = Open(Screens.Create("PurchaseWorkItem", row));
            Purchase purchase = (Purchase)reopened.Presenter.Entity;
            Assert.Equal(saved.Id, purchase.Id);
            Assert.Equal(new int?[] { 10 }, purchase.Positions.Select(p => p.Count));
            // Printing opens the report as the new active tab; column 2 of the purchase dataset
            // holds the auction number.
            Run(reopened, "TypedView_Print", null, EventArgs.Empty);
            Assert.Equal("А-17", Printed(SmartApplication.Instance.TabWorkspace.GetActiveWorkItem())["GT_DrugBenefit_Entities_Purchase"].Single()[2]);
        }

        [Fact]
        public void PurchaseWithoutProtocolNumberIsRefused()
        {
            // No auction number is set, so saving is refused with only the protocol number
            // message, and the entity keeps a null Id.
            WorkItem item = Open(Screens.Create("PurchaseWorkItem", (byte)2, 2031));
            Assert.Equal(new[] { "Не задан номер протокола" }, Run(item, "TryToSaveEntity"));
            Assert.Null(((Purchase)item.Presenter.Entity).Id);
        }

        /// <summary>Template for the clinic → order from it → accepted → summary order → purchase of it.</summary>
        [Fact]
        public void AcceptedOrderMadeFromTheTemplateReachesTheSummaryOrderAndItsPurchases()
        {
            // Step one: the regional template for half-year 1 of 2032 must offer no federal drug
            // groups. One group row is added, and the clinic is checked in the clinic list found
            // by control name.
            WorkItem template = Open(Screens.Create("OrderTemplateWorkItem", (byte)1, (short)2032, Budget.Regional));
            Assert.DoesNotContain(Budget.Federal, ((OrderTemplatePanel)template.Presenter.View).DrugGroupData.Cast<DrugGroup>().Select(g => g.Budget));
            ((OrderTemplate)template.Presenter.Entity).DrugGrpupList.Add(new DrugGroupTemplate { GroupId = 2, PhGroup665Id = 1, RegNo = 1 });
            CheckedListBox clinics = (CheckedListBox)((Control)template.Presenter.View).Controls.Find("_lpuCheckedListBox", true)[0];
            // The clinic's checkbox is found by matching organization Id among the list items, not
            // by position.
            clinics.SetItemChecked(clinics.Items.Cast<Organization>().ToList().FindIndex(o => o.Id == Clinic), true);
            Assert.Empty(Run(template, "TryToSaveEntity"));

            // Step two: an order header for the same clinic and period is saved in the editor. The
            // editor must then give way to an OrderWorkItem as the active tab.
            WorkItem editor = Screens.Create("OrderEditorWorkItem", new object[] { null });
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(editor);
            Order header = (Order)editor.Presenter.Entity;
            header.LpuId = Clinic;
            header.Year = 2032;
            header.Budget = (byte)Budget.Regional;
            Assert.Empty(Run(editor, "TypedView_Save", null, EventArgs.Empty));
            WorkItem orderItem = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            Assert.Equal("OrderWorkItem", orderItem.GetType().Name);
            // Pumped until the order tab has bound its Order. The order holds one position, whose
            // count is set to 7.
            Screens.Pump(() => orderItem.Presenter.View.BindingData.DataSource is Order);
            Order order = (Order)orderItem.Presenter.Entity;
            order.OrderPositions.Single().Count = 7;
            Assert.Empty(Run(orderItem, "TypedView_Save", null, EventArgs.Empty));
            // After saving and accepting, the server's 2032 order must be in the accepted state
            // and its single position view must hold 7.
            Assert.Empty(Run(orderItem, "TypedView_Accept", null, EventArgs.Empty));
            Order found = Directory<Order>.Get(Proxy.Instance, new Condition("_year", Comparison.Equal, 2032)).Single();
            Assert.Equal("Принята", found.OrderState);
            Assert.Equal(7, Directory<OrderPositionsView>.Get(Proxy.Instance, new Condition("_orderId", Comparison.Equal, found.Id)).Single().Count);

            // Step three: the summary order for the same period is opened. Its private _positions
            // list is read by reflection once it has been filled.
            WorkItem summary = Screens.Create("SummaryOrderWorkItem", (byte)1, (short)2032, Budget.Regional);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(summary);
            FieldInfo positions = summary.Presenter.GetType().GetField("_positions", BindingFlags.Instance | BindingFlags.NonPublic);
            Screens.Pump(() => positions.GetValue(summary.Presenter) != null);
            SummaryOrderPosition position = ((List<SummaryOrderPosition>)positions.GetValue(summary.Presenter)).Single();
            // The single summary row carries the count 7 and the names of the clinic and the drug
            // group.
            Assert.Equal(new object[] { 7, "Городская поликлиника № 1", "Метформин таб. 500 мг №60" }, new object[] { position.Count, position.HcuName, position.GroupName });
            DataGridView pivot = ((Control)summary.Presenter.View).Controls.Find("_summaryPivotGridControl", true)[0].Controls.OfType<DataGridView>().Single();
            // The pivot's first row must be at least four font lines tall; the assert message
            // gives the reason.
            Assert.True(pivot.Rows[0].Height >= 4 * pivot.Font.Height, "the group's name stands above its price");
            Run(summary, "TypedView_Print", null, EventArgs.Empty);
            // In the printed summary, column 3 of the row holds the count.
            Assert.Equal("7", Printed(SmartApplication.Instance.TabWorkspace.GetActiveWorkItem())["GT_DrugBenefit_Entities_SummaryOrderPosition"].Single()[3]);
            // With a price of 20, moving the summary to purchase distribution gives a total of 7 ×
            // 20 = 140, shown in the label inside gridControl1.
            position.Price = 20m;
            Run(summary, "TypedView_UpdateSummaryOrderToPurchase", null, EventArgs.Empty);
            Control distribution = ((Control)summary.Presenter.View).Controls.Find("gridControl1", true)[0];
            Assert.Contains(string.Format("Итого: {0:c2}", 140m), distribution.Controls.OfType<Label>().Single().Text);

            // Step four: the entry under key 2 of the presenter's private data dictionary is set,
            // by reflection, to put 5 units into a purchase and is marked selected.
            object group = ((System.Collections.IDictionary)summary.Presenter.GetType().GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary.Presenter))[2];
            group.GetType().GetProperty("CountToPurchases").SetValue(group, 5m);
            group.GetType().GetProperty("Selected").SetValue(group, true);
            // The handler shows a PurchaseTypeSelector. A 100 ms WinForms timer, which ticks
            // through the dialog's message loop, sets type 2 and closes the dialog with OK.
            Timer pick = new Timer { Interval = 100 };
            pick.Tick += delegate
            {
                foreach (PurchaseTypeSelector selector in Application.OpenForms.OfType<PurchaseTypeSelector>().ToList())
                {
                    selector.Value = 2;
                    selector.DialogResult = DialogResult.OK;
                }
            };
            pick.Start();
            // The false argument is passed to the handler, and no error form may appear. The timer
            // is disposed afterwards so it cannot answer selectors in later tests.
            Assert.Empty(Run(summary, "TypedView_CreatePurchase", false));
            pick.Dispose();
            int? summaryId = ((SummaryOrder)summary.Presenter.Entity).Id;
            // The server must record 5 units of this summary order as placed in a purchase, and
            // the purchase must carry the type the timer picked. The group entry's
            // CountInPurchases must show the same 5.
            Assert.Equal(5, Directory<FactCountInPurchase>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summaryId)).Single().Count);
            Assert.Equal("Запрос котировок", Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summaryId)).Single().PurchaseType);
            Assert.Equal(5m, group.GetType().GetProperty("CountInPurchases").GetValue(group));
        }

        [Fact]
        public void OrdersJournalFindsTheOrderWhichReopensWithItsPositionsAndPrints()
        {
            // An order of 9 for half-year 1 of 2034 is saved but not accepted, so the journal
            // lists it with the changed state.
            SavedOrder(2034, 1, 9);
            WorkItem journal = Open(Screens.Create("AllOrdersJournalWorkItem"));
            OrderSearchPanel search = (OrderSearchPanel)((IJournalView)journal.Presenter.View).Journal.JournalSearch;
            // Pumped until the search panel's organizations are bound. Then the year editor gets a
            // date in 2034 and the search button is clicked, as a user would.
            Screens.Pump(() => search.OrganizationBindingSource.DataSource is List<Organization>);
            ((DevExpress.XtraEditors.TextEdit)search.Controls.Find("_yearTextEdit", true)[0]).EditValue = new DateTime(2034, 1, 1);
            ((Button)search.Controls.Find("_searchButton", true)[0]).PerformClick();
            BindingSource rows = ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource;
            Screens.Pump(() => rows.Count > 0);
            Order row = rows.Cast<Order>().Single();
            Assert.Equal(new object[] { "Городская поликлиника № 1", "Изменена" }, new object[] { row.LpuName, row.OrderState });

            WorkItem reopened = Open(Screens.Create("OrderWorkItem", row));
            // Reopened from the journal row, the order's binding source must hold its single
            // position of 9.
            Assert.Equal(new[] { 9 }, ((OrderPanel)reopened.Presenter.View).OrderPositionsBindingSource.Cast<OrderPosition>().Select(p => p.Count));
            Run(reopened, "TypedView_Print", null, EventArgs.Empty);
            WorkItem report = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            // Columns 0 and 3 of the printed position row, the group name and the count, are
            // joined with a space.
            Assert.Equal("Метформин таб. 500 мг №60 9", string.Join(" ", Printed(report)["GT_DrugBenefit_Entities_OrderPositionsView"].Single().Where((c, i) => i == 0 || i == 3)));
        }

        [Fact]
        public void WarehouseScreenListsThePositionsOfAcceptedOrdersOnly()
        {
            // Two orders in half-year 2 of 2035: the one of 4 stays unaccepted, and the one of 6
            // is accepted directly through the entity.
            SavedOrder(2035, 2, 4);
            Order accepted = SavedOrder(2035, 2, 6);
            accepted.AcceptOrder();
            WorkItem item = Open(Screens.Create("OrderPositionsWorkItem"));
            OrderPositionsPanel view = (OrderPositionsPanel)item.Presenter.View;
            // Quarter items fill in after the screen opens. With year 2035 and index 1 selected,
            // only the accepted order's 6 may be found.
            Screens.Pump(() => view.Quarter.Items.Count > 0);
            view.Year.EditValue = 2035;
            view.Quarter.SelectedIndex = 1;
            Run(item, "TypedView_Find", null, EventArgs.Empty);
            Screens.Pump(() => view.BindingData.DataSource is List<OrderPositionsView>);
            Assert.Equal(new[] { 6 }, view.BindingData.Cast<OrderPositionsView>().Select(p => p.Count));
        }

        [Fact]
        public void RegionalOrderOffersAGroupOfBothListsAtItsPurchasePrice()
        {
            // A drug group for all budgets is saved and bought in a 2037 purchase at 12.5. A
            // regional order must offer that group and take 12.5 as the price of its position.
            DrugGroup both = new DrugGroup(Proxy.Instance) { Budget = Budget.All, MnnId = 1, DosageFormID = 1, Dosage = "5 мг", Packing = 28, MeasureUnitId = 1, Name = "Эналаприл таб. 5 мг №28" };
            both.Save();
            NewPurchase(2037, "А-18", both.Id.Value);
            Order order = new Order(Proxy.Instance) { LpuId = Clinic, Year = 2037, HalfYear = 1, Budget = (byte)Budget.Regional };
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { DrugGroupId = both.Id, PharmGroup665Id = 1, Count = 25 } };
            WorkItem item = Open(Screens.Create("OrderWorkItem", order));
            Assert.Contains(both.Id, ((OrderPanel)item.Presenter.View).DrugGroupBindingSource.Cast<DrugGroup>().Select(g => g.Id));
            Assert.Equal(12.5m, ((Order)item.Presenter.Entity).OrderPositions.Single().Price);
        }

        [Fact]
        public void OrderIsNotCreatedWithoutATemplateForItsPeriod()
        {
            // The header is for 2036, which has no template, and its save handler is called
            // directly.
            WorkItem editor = Screens.Create("OrderEditorWorkItem", new object[] { null });
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(editor);
            Order header = (Order)editor.Presenter.Entity;
            header.LpuId = Clinic;
            header.Year = 2036;
            MethodInfo save = editor.Presenter.GetType().GetMethod("TypedView_Save", BindingFlags.Instance | BindingFlags.NonPublic);
            // Exactly one message box must be closed, and the editor must stay the active tab, so
            // no order tab replaced it.
            Assert.Equal(1, Screens.ClosingMessageBoxes(() => save.Invoke(editor.Presenter, new object[] { null, EventArgs.Empty })));
            Assert.Same(editor, SmartApplication.Instance.TabWorkspace.GetActiveWorkItem());
        }

        [Fact]
        public void OrderWithAPositionWithoutDrugIsRefused()
        {
            // The position has no DrugGroupId, so the screen refuses the save with one message and
            // the entity's Id stays null.
            Order order = new Order(Proxy.Instance) { LpuId = Clinic, Year = 2033 };
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { PharmGroup665Id = 1 } };
            WorkItem item = Open(Screens.Create("OrderWorkItem", order));
            Assert.Equal(new[] { "В одной из позиций не задано ЛС" }, Run(item, "TypedView_Save", null, EventArgs.Empty));
            Assert.Null(((Order)item.Presenter.Entity).Id);
        }
    }
}
