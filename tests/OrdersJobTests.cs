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
        private static readonly Guid Clinic = new Guid("00000000-0000-0000-0001-000000000002");

        public OrdersJobTests()
        {
            Screens.Login("admin");
        }

        public void Dispose()
        {
            for (WorkItem item; (item = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem()) != null; SmartApplication.Instance.TabWorkspace.CloseWorkItem(item))
                if (item.Presenter.Entity != null)
                    item.Presenter.Entity.Saved = true;
        }

        /// <summary>Opens the work item in a tab and waits until its presenter has bound what it loaded.</summary>
        private static WorkItem Open(WorkItem item)
        {
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            BindingSource data = item.Presenter.View.BindingData;
            Screens.Pump(() => data == null || !(data.DataSource is Type) && data.DataSource != null);
            return item;
        }

        /// <summary>Calls the presenter's handler as the view's button does; returns the errors shown.</summary>
        private static string[] Run(WorkItem item, string handler, params object[] args)
        {
            int before = Application.OpenForms.OfType<DataErrorsForm>().Count();
            MethodInfo method = item.Presenter.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Screens.ClosingMessageBoxes(() => method.Invoke(item.Presenter, args.Length > 0 ? args : null));
            return Application.OpenForms.OfType<DataErrorsForm>().Skip(before).SelectMany(f => f.ErrorsListBox.Items.Cast<string>()).ToArray();
        }

        private static Purchase NewPurchase(short year, string number)
        {
            WorkItem item = Open(Screens.Create("PurchaseWorkItem", (byte)1, (int)year));
            Purchase purchase = (Purchase)item.Presenter.Entity;
            purchase.AuctionNumber = number;
            purchase.Budget = 1;
            purchase.PurchaseTypeId = 2;
            purchase.Positions.Add(new PurchasePositionView(new PurchasePosition { PositionNumber = 1, DrugGroupId = 2, Count = 10, Price = 12.5m }));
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
            Run(journal, "JournalSearch_SearchBegin", search);
            BindingSource rows = ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource;
            Screens.Pump(() => rows.Count > 0);
            PurchaseView row = rows.Cast<PurchaseView>().Single();
            Assert.Equal("1 полугодие 2031г. (Запрос котировок № А-17, бюджет: \"Рег\" , сумма: " + 125m.ToString("c2") + ")", row.DisplayValue);

            WorkItem reopened = Open(Screens.Create("PurchaseWorkItem", row));
            Purchase purchase = (Purchase)reopened.Presenter.Entity;
            Assert.Equal(saved.Id, purchase.Id);
            Assert.Equal(new int?[] { 10 }, purchase.Positions.Select(p => p.Count));
        }

        [Fact]
        public void PurchaseWithoutProtocolNumberIsRefused()
        {
            WorkItem item = Open(Screens.Create("PurchaseWorkItem", (byte)2, 2031));
            Assert.Equal(new[] { "Не задан номер протокола" }, Run(item, "TryToSaveEntity"));
            Assert.Null(((Purchase)item.Presenter.Entity).Id);
        }

        /// <summary>Template for the clinic → order from it → accepted → summary order → purchase of it.</summary>
        [Fact]
        public void AcceptedOrderMadeFromTheTemplateReachesTheSummaryOrderAndItsPurchases()
        {
            WorkItem template = Open(Screens.Create("OrderTemplateWorkItem", (byte)1, (short)2032, Budget.Regional));
            ((OrderTemplate)template.Presenter.Entity).DrugGrpupList.Add(new DrugGroupTemplate { GroupId = 2, PhGroup665Id = 1, RegNo = 1 });
            CheckedListBox clinics = (CheckedListBox)((Control)template.Presenter.View).Controls.Find("_lpuCheckedListBox", true)[0];
            clinics.SetItemChecked(clinics.Items.Cast<Organization>().ToList().FindIndex(o => o.Id == Clinic), true);
            Assert.Empty(Run(template, "TryToSaveEntity"));

            WorkItem editor = Screens.Create("OrderEditorWorkItem", new object[] { null });
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(editor);
            Order header = (Order)editor.Presenter.Entity;
            header.LpuId = Clinic;
            header.Year = 2032;
            header.Budget = (byte)Budget.Regional;
            Assert.Empty(Run(editor, "TypedView_Save", null, EventArgs.Empty));
            WorkItem orderItem = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            Assert.Equal("OrderWorkItem", orderItem.GetType().Name);
            Screens.Pump(() => orderItem.Presenter.View.BindingData.DataSource is Order);
            Order order = (Order)orderItem.Presenter.Entity;
            order.OrderPositions.Single().Count = 7;
            Assert.Empty(Run(orderItem, "TypedView_Save", null, EventArgs.Empty));
            Assert.Empty(Run(orderItem, "TypedView_Accept", null, EventArgs.Empty));
            Order found = Directory<Order>.Get(Proxy.Instance, new Condition("_year", Comparison.Equal, 2032)).Single();
            Assert.Equal("Принята", found.OrderState);
            Assert.Equal(7, Directory<OrderPositionsView>.Get(Proxy.Instance, new Condition("_orderId", Comparison.Equal, found.Id)).Single().Count);

            WorkItem summary = Screens.Create("SummaryOrderWorkItem", (byte)1, (short)2032, Budget.Regional);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(summary);
            FieldInfo positions = summary.Presenter.GetType().GetField("_positions", BindingFlags.Instance | BindingFlags.NonPublic);
            Screens.Pump(() => positions.GetValue(summary.Presenter) != null);
            SummaryOrderPosition position = ((List<SummaryOrderPosition>)positions.GetValue(summary.Presenter)).Single();
            Assert.Equal(new object[] { 7, "Городская поликлиника № 1", "Метформин таб. 500 мг №60" }, new object[] { position.Count, position.HcuName, position.GroupName });

            object group = ((System.Collections.IDictionary)summary.Presenter.GetType().GetField("data", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary.Presenter))[2];
            group.GetType().GetProperty("CountToPurchases").SetValue(group, 5m);
            group.GetType().GetProperty("Selected").SetValue(group, true);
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
            Assert.Empty(Run(summary, "TypedView_CreatePurchase", false));
            pick.Dispose();
            int? summaryId = ((SummaryOrder)summary.Presenter.Entity).Id;
            Assert.Equal(5, Directory<FactCountInPurchase>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summaryId)).Single().Count);
            Assert.Equal("Запрос котировок", Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_summaryOrderId", Comparison.Equal, summaryId)).Single().PurchaseType);
            Assert.Equal(5m, group.GetType().GetProperty("CountInPurchases").GetValue(group));
        }

        [Fact]
        public void OrderWithAPositionWithoutDrugIsRefused()
        {
            Order order = new Order(Proxy.Instance) { LpuId = Clinic, Year = 2033 };
            order.OrderPositions = new List<OrderPosition> { new OrderPosition { PharmGroup665Id = 1 } };
            WorkItem item = Open(Screens.Create("OrderWorkItem", order));
            Assert.Equal(new[] { "В одной из позиций не задано ЛС" }, Run(item, "TypedView_Save", null, EventArgs.Empty));
            Assert.Null(order.Id);
        }
    }
}
