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
    public class DocumentsJobTests : IClassFixture<ServerFixture>
    {
        private static readonly Guid Supplier = new Guid("00000000-0000-0000-0001-000000000006");
        private static readonly Guid Producer = new Guid("00000000-0000-0000-0001-000000000005");

        public DocumentsJobTests()
        {
            Screens.Login("warehouse");
        }

        /// <summary>Opens the work item in a tab, waits until its presenter has bound what it loaded, saves it as the Save button does; returns the errors shown.</summary>
        private static string[] Save(WorkItem item)
        {
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            BindingSource data = item.Presenter.View.BindingData;
            Screens.ClosingMessageBoxes(() => Screens.Pump(() => data.DataSource != null && !(data.DataSource is Type)));
            int before = Application.OpenForms.OfType<DataErrorsForm>().Count();
            int boxes = Screens.ClosingMessageBoxes(() => item.Presenter.GetType().GetMethod("TryToSaveEntity", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Presenter, null));
            string[] errors = Application.OpenForms.OfType<DataErrorsForm>().Skip(before).SelectMany(f => f.ErrorsListBox.Items.Cast<string>().DefaultIfEmpty(f.HeaderLabel.Text)).Concat(Enumerable.Repeat("message", boxes)).ToArray();
            item.Presenter.Entity.Saved = true;
            item.Close();
            return errors;
        }

        private static List<WarehouseDrugs> Stock(string series)
        {
            return Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_series", Comparison.Equal, series));
        }

        private static InvoiceDocumentCW Receive(string series, int count)
        {
            WorkItem item = Screens.Create("InvoiceWorkItem");
            InvoiceDocumentCW invoice = (InvoiceDocumentCW)item.Presenter.Entity;
            invoice.ContractorId = Supplier;
            invoice.WarehouseDivisionId = 1;
            invoice.DocNumber = "П-" + series;
            invoice.InputDocNum = "СФ-" + series;
            invoice.InputDocDate = DateTime.Today;
            invoice.Budget = 1;
            InvoiceCWDrugItem position = new InvoiceCWDrugItem { DrugId = 2, DrugProducerId = Producer, Count = count, DrugPrice = 100, Series = series, ExpirationDate = DateTime.Today.AddYears(2), InvoicePositionState = (byte)InvoicePositionState.Active };
            invoice.DocumentDrugItems.Add(position);
            Assert.Empty(Save(item));
            return (InvoiceDocumentCW)item.Presenter.Entity;
        }

        [Fact]
        public void ReceiptPutsPositionsOnStockOfItsDivision()
        {
            InvoiceDocumentCW invoice = Receive("R1", 10);
            WarehouseDrugs stock = Stock("R1").Single();
            Assert.Equal(10, stock.Count);
            Assert.Equal(1, stock.WarehouseDivision_ID);
            Assert.NotNull(invoice.Id);
        }

        private static WarehouseDrugs Pick(string series, int count)
        {
            WarehouseDrugs stock = Stock(series).Single();
            stock.CountToReplace = count;
            return stock;
        }

        [Fact]
        public void TransferMovesStockBetweenDivisionsAndIsFoundInTheDocumentJournal()
        {
            Receive("W1", 10);
            WorkItem item = Screens.Create("InvoiceWWWorkItem", new List<WarehouseDrugs> { Pick("W1", 4) });
            InvoiceDocumentWW invoice = (InvoiceDocumentWW)item.Presenter.Entity;
            invoice.WarehouseDivisionToId = 2;
            Assert.Empty(Save(item));
            invoice = (InvoiceDocumentWW)item.Presenter.Entity;

            Assert.Equal(new[] { "1:6", "2:4" }, Stock("W1").Select(s => s.WarehouseDivision_ID + ":" + s.Count).OrderBy(s => s));
            InvoiceDocumentWWView row = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, invoice.Id)).Single();
            Assert.Equal("Основной склад", row.WarehouseDivisionFrom);
            Assert.Equal(400m, row.DocSumm);
        }

        [Fact]
        public void WriteOffBeyondStockIsRefusedAndDeletingOneGivesTheStockBack()
        {
            Receive("D1", 3);
            WorkItem item = Screens.Create("DeductionInvoiceWorkItem", new List<WarehouseDrugs> { Pick("D1", 5) });
            Assert.Equal("Недостаточно остатка: Сиофор, серия D1", Save(item).Single());
            Assert.Equal(3, Stock("D1").Single().Count);

            item = Screens.Create("DeductionInvoiceWorkItem", new List<WarehouseDrugs> { Pick("D1", 3) });
            Assert.Empty(Save(item));
            Assert.Empty(Stock("D1"));
            ((DeductionInvoice)item.Presenter.Entity).DeleteDocument();
            Assert.Equal(3, Stock("D1").Single().Count);
        }
    }
}
