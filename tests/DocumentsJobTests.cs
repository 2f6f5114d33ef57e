/*
 * Drives the drug-stock document screens end to end against the server that the class fixture
 * provides, and checks what each document does to the stock. Each test logs in under a role,
 * creates work items, fills their entities and saves them through the presenter's non-public save
 * handler. It then reads the stock back through Places. The helpers build on one another: Receive
 * brings a series in, Post moves it between divisions, ToPharmacy carries it on to a pharmacy, and
 * Pick chooses the stock row and the count the next document takes. The login is shared state, so
 * the role active when a helper runs decides what the server lets it do. Each test uses series of
 * its own, so lookups by series see only that test's stock.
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
    /// <summary>
    /// xUnit builds one ServerFixture and shares it across every test of this class, while it
    /// builds a new instance of the class for each test.
    /// </summary>
    public class DocumentsJobTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Fixed organization ids. They fill the documents' contractor, producer, pharmacy and LPU
        /// fields, and Places uses them to label stock rows.
        /// </summary>
        private static readonly Guid Supplier = new Guid("00000000-0000-0000-0001-000000000006");
        private static readonly Guid Producer = new Guid("00000000-0000-0000-0001-000000000005");
        private static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003");
        private static readonly Guid Lpu = new Guid("00000000-0000-0000-0001-000000000002");
        private static readonly Guid Pharmacy12 = new Guid("00000000-0000-0000-0001-000000000011");
        private static readonly Guid Lpu2 = new Guid("00000000-0000-0000-0001-000000000012");

        /// <summary>
        /// xUnit calls this constructor before every test, so each test starts logged in as
        /// warehouse, whatever role the previous test left behind.
        /// </summary>
        public DocumentsJobTests()
        {
            Screens.Login("warehouse");
        }

        /// <summary>Opens the work item in a tab, waits until its presenter has bound what it loaded, saves it as the Save button does; returns the errors shown.</summary>
        private static string[] Save(WorkItem item, Action<WorkItem> fill = null, bool close = true)
        {
            // Open runs before fill, so the fill callback sees the document as the presenter has
            // bound it and is not overwritten by a load that finishes later.
            Open(item);
            if (fill != null) fill(item);
            // Error forms already open are counted so that Skip(before) reads only the forms this
            // save opens. This relies on new forms being appended to the end of OpenForms.
            int before = Application.OpenForms.OfType<DataErrorsForm>().Count();
            int boxes = Screens.ClosingMessageBoxes(() =>
            {
                // GetMethod returns null if the handler is renamed, and Invoke then throws a
                // NullReferenceException instead of reporting a failed save.
                item.Presenter.GetType().GetMethod("TryToSaveEntity", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Presenter, null);
                // Pumps messages until the view's progress panel is hidden, so errors from an
                // asynchronous save are on screen before they are read.
                Screens.Pump(() => Loaded(item));
            });
            // Each new error form gives its list items, or its header text when the list is empty.
            // Each message box that was closed adds one "message" entry, so a save that only shows
            // a box still fails Assert.Empty. For example, one form with two errors plus one box
            // gives three entries.
            string[] errors = Application.OpenForms.OfType<DataErrorsForm>().Skip(before).SelectMany(f => f.ErrorsListBox.Items.Cast<string>().DefaultIfEmpty(f.HeaderLabel.Text)).Concat(Enumerable.Repeat("message", boxes)).ToArray();
            if (close)
            {
                // Saved is set whether or not the save succeeded, so a document that failed to
                // save is closed as well.
                item.Presenter.Entity.Saved = true;
                item.Close();
            }
            return errors;
        }

        private static void Open(WorkItem item)
        {
            // The work item is shown only if it is not already the active tab, so calling Open on
            // an open document just waits for its data.
            if (SmartApplication.Instance.TabWorkspace.GetActiveWorkItem() != item)
                SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            // A BindingSource whose DataSource is still null, or only a Type (schema without
            // rows), has not received the loaded entity yet. The pump waits past both states and
            // past the progress panel, and closes any message box raised while loading.
            BindingSource data = item.Presenter.View.BindingData;
            Screens.ClosingMessageBoxes(() => Screens.Pump(() => data.DataSource != null && !(data.DataSource is Type) && Loaded(item)));
        }

        private static bool Loaded(WorkItem item)
        {
            // Only the view's direct children are searched: a progress panel nested deeper is not
            // seen.
            return !((Control)item.Presenter.View).Controls.OfType<global::Controls.ProgressPanel>().Any(p => p.Visible);
        }

        private static int Click(WorkItem item, string handler)
        {
            // Calls the named non-public event handler with a null sender and EventArgs.Empty, as
            // the UI would. The result is the number of message boxes the helper closed while it
            // ran, which callers treat as refusals.
            return Screens.ClosingMessageBoxes(() => item.Presenter.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Presenter, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>The rows of each data set of the report on the active tab (the stand-in viewer lists them under their names); closes the tab.</summary>
        private static Dictionary<string, List<string[]>> Printed()
        {
            WorkItem report = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            // The controls of the viewer's first panel are copied and reversed before the tab
            // closes. In this order a caption control is followed by the ListView of its data set.
            List<Control> items = ((IReportView)report.Presenter.View).EntityReportViewer.ReportViewer.Controls.OfType<Panel>().First().Controls.Cast<Control>().Reverse().ToList();
            report.Close();
            // The range stops one short of the end, so items[i + 1] always exists. For example,
            // the reversed list [Label "A", ListView, Label "B", ListView] maps "A" and "B" to
            // their rows, each row being its subitem texts. ToDictionary throws if two sets share
            // a name.
            return Enumerable.Range(0, items.Count - 1).Where(i => items[i + 1] is ListView).ToDictionary(i => items[i].Text,
                i => ((ListView)items[i + 1]).Items.Cast<ListViewItem>().Select(r => r.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToList());
        }

        /// <summary>Runs the action answering Yes to the question it asks.</summary>
        private static void Confirming(System.Action action)
        {
            // This is the Windows Forms Timer, since only System.Windows.Forms is imported. It
            // ticks on the UI thread, so it runs only while the action pumps messages, for example
            // inside a modal message box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // ToList takes a snapshot because clicking Yes closes the form and would otherwise
                // change OpenForms during enumeration. First throws if a matching form has no
                // "Yes" button.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    box.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick();
            };
            timer.Start();
            // The finally block disposes the timer even when the action throws, so it does not go
            // on clicking in later tests.
            try { action(); }
            finally { timer.Dispose(); }
        }

        private static List<WarehouseDrugs> Stock(string series)
        {
            // Returns every stock row of the series in any division or organization, with no
            // filter on place, so one series can yield several rows.
            return Directory<WarehouseDrugs>.Get(Proxy.Instance, new Condition("_series", Comparison.Equal, series));
        }

        /// <summary>Receives the series as the screens do: the position with its declaration and «Анализ готов».</summary>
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
            // A single position priced at 100 with a certificate and the certified state, so
            // documents later built from this stock carry a sum of count × 100.
            InvoiceCWDrugItem position = new InvoiceCWDrugItem { DrugId = 2, DrugProducerId = Producer, Count = count, DrugPrice = 100, Series = series, ExpirationDate = DateTime.Today.AddYears(2), InvoicePositionState = (byte)InvoicePositionState.Certified, CertificateId = 1 };
            invoice.DocumentDrugItems.Add(position);
            // Save closes the tab by default, and the empty error list is asserted before the
            // entity is read back.
            Assert.Empty(Save(item));
            // The entity is read from the presenter after the save, so the caller gets the saved
            // document with its Id.
            return (InvoiceDocumentCW)item.Presenter.Entity;
        }

        /// <summary>The screen lets its user save: its «Сохранить» is enabled.</summary>
        private static void Saveable(WorkItem item)
        {
            // All walks the whole control tree. Single fails if the screen has no button with this
            // text, or more than one.
            Assert.True(All((Control)item.Presenter.View).OfType<Button>().Single(b => b.Text == "Сохранить").Enabled);
        }

        private static WarehouseDrugs Pick(string series, int count)
        {
            // Single throws unless the series lies in exactly one place, so Pick is used only
            // where the whole series sits in one row. CountToReplace is the quantity the next
            // document takes from that row.
            WarehouseDrugs stock = Stock(series).Single();
            stock.CountToReplace = count;
            return stock;
        }

        /// <summary>Types the text into «Кол-во» of the document's first line through the cell's editor and leaves it with Tab; the grid's footer after it.</summary>
        private static string TypeCount(WorkItem item, string text)
        {
            // Open ensures the document is shown and loaded before its grid is searched.
            Open(item);
            // Of all the grids in the view, picks the only one with a «Кол-во» column.
            DataGridView grid = All((Control)item.Presenter.View).OfType<DataGridView>().Single(g => g.Columns.Cast<DataGridViewColumn>().Any(c => c.HeaderText == "Кол-во"));
            grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "Кол-во").Index];
            // BeginEdit(true) puts the cell in edit mode with its text selected, so the grid hosts
            // the editor control that the next line finds.
            grid.BeginEdit(true);
            DevExpress.XtraEditors.TextEdit editor = grid.Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single();
            editor.Text = text;
            // OnKeyDown is protected, so it is raised by reflection to act as the user's Tab.
            // Leaving the editor commits the typed text into the cell.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Tab) });
            // The only label beside the grid is its footer. Its text begins "Кол-во: N шт", for
            // example "Кол-во: 0 шт" after typing an empty string.
            return grid.Parent.Controls.OfType<Label>().Single().Text;
        }

        private static int Id(WorkItem item)
        {
            // The entity types differ, so Id is read by reflection. Convert.ToInt32 gives 0 for a
            // null Id.
            return Convert.ToInt32(item.Presenter.Entity.GetType().GetProperty("Id").GetValue(item.Presenter.Entity));
        }

        private static string[] Places(string series)
        {
            // Each row becomes its division number, or a label for its organization, plus " для
            // ЛПУ 2" when it is kept for Lpu2, then ":" and its count. Sorting is ordinal so the
            // comparisons do not depend on row order. A space sorts before ":", so "аптека для ЛПУ
            // 2:2" comes before "аптека:2".
            return Stock(series).Select(s => (s.WarehouseDivision_ID != null ? s.WarehouseDivision_ID.ToString() : s.OrganizationId == Pharmacy ? "аптека" : s.OrganizationId == Pharmacy12 ? "аптека 12" : s.OrganizationId == Lpu ? "ЛПУ" : "?") + (s.LpuId == Lpu2 ? " для ЛПУ 2" : "") + ":" + s.Count).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>Moves the whole series from division 1 to division 2 (Перемещение ЛС), which takes it onto the books.</summary>
        private static void Post(string series, int count)
        {
            // The picked stock row is passed into the new work item as its source. Because Pick
            // requires a single row, the series must still lie in one place.
            WorkItem item = Screens.Create("InvoiceWWWorkItem", new List<WarehouseDrugs> { Pick(series, count) });
            ((InvoiceDocumentWW)item.Presenter.Entity).WarehouseDivisionToId = 2;
            Assert.Empty(Save(item));
        }

        /// <summary>Receives the series, takes it onto the books and moves it to the pharmacy (Перемещение ЛС в аптеку), for the LPU.</summary>
        private static int ToPharmacy(string series, int count, Guid pharmacy, Guid lpu)
        {
            // Receive and Post both use the full count, so the series stays in one row and Pick
            // can find it for the transfer.
            Receive(series, count);
            Post(series, count);
            WorkItem item = Screens.Create("InvoiceWPWorkItem", new List<WarehouseDrugs> { Pick(series, count) });
            ((InvoiceDocumentWP)item.Presenter.Entity).PharmacyId = pharmacy;
            // The LPU is set in the fill step, after Open has bound the loaded transfer, while the
            // pharmacy is set before it is opened.
            Assert.Empty(Save(item, i => ((InvoiceDocumentWP)i.Presenter.Entity).WarehouseDrugs[0].LpuId = lpu));
            // Returns the saved transfer's Id, so the pharmacy side can reload it from its view.
            return Id(item);
        }

        /// <summary>«Журнал ЛС»: ticks the series with the count and presses «Переместить в аптеку»; the transfer it opens, null where it refuses.</summary>
        private static WorkItem ToPharmacyFromJournal(WorkItem journal, string series, int count)
        {
            Control view = (Control)journal.Presenter.View;
            // «Найти» reloads the journal, and the pump below waits until the load is done and the
            // series has appeared.
            All(view).OfType<Button>().First(b => b.Text == "Найти").PerformClick();
            BindingSource rows = (BindingSource)All(view).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource;
            Screens.Pump(() => Loaded(journal) && rows.Cast<WarehouseDrugs>().Any(r => r.Series == series));
            // Single throws if the series is listed in more than one row.
            WarehouseDrugs row = rows.Cast<WarehouseDrugs>().Single(r => r.Series == series);
            row.Selected = true;
            row.CountToReplace = count;
            int refusals = Screens.ClosingMessageBoxes(() => All(view).OfType<Button>().First(b => b.Text == "Переместить в аптеку").PerformClick());
            // If any message box was closed while the button ran, the journal refused, and null is
            // returned. Otherwise the transfer opened is taken to be the active tab.
            return refusals == 0 ? SmartApplication.Instance.TabWorkspace.GetActiveWorkItem() : null;
        }

        [Fact]
        public void TransferToPharmacyNeedsTheLpuOfEachPositionAndIsAcceptedByThePharmacy()
        {
            Receive("P1", 10);
            WorkItem journal = Screens.Create("DrugItemJournalWorkItem");
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(journal);
            // The series has only been received, not posted, so the journal refuses to move it and
            // returns null.
            Assert.Null(ToPharmacyFromJournal(journal, "P1", 4));
            Post("P1", 10);
            WorkItem item = ToPharmacyFromJournal(journal, "P1", 4);
            // Typing 3 over the ticked 4 changes the footer count to 3.
            Assert.StartsWith("Кол-во: 3 шт", TypeCount(item, "3"));
            ((InvoiceDocumentWP)item.Presenter.Entity).PharmacyId = Pharmacy;
            // Saveable runs as the fill step: it checks that «Сохранить» is enabled, and the save
            // must then report exactly one error, the missing LPU of position 1.
            Assert.Equal("В позиции № 1 не указано ЛПУ, для которой предназначается ЛС", Save(item, Saveable).Single());
            journal.Close();

            int id = ToPharmacy("P2", 4, Pharmacy, Lpu);
            // The rest runs as the receiving pharmacy, which loads the transfer by the Id that
            // ToPharmacy returned.
            Screens.Login("pharmacy");
            item = Screens.Create("InvoiceWPWorkItem", Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single());
            Open(item);
            Click(item, "TypedView_Accept");
            Click(item, "TypedView_Print");
            // Printed closes the report tab it reads, so each of the three passes reads another
            // report that printing opened. The last column is 4 × 100 = 400.
            for (int i = 0; i < 3; i++)
                Assert.Equal("400", Printed()["GT_DrugBenefit_Entities_DocumentDrugs"].Single().Last());
            item.Close();
            Assert.True(Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single().Accepted);
            // After acceptance, all 4 units are in the pharmacy's stock, and there is no other row
            // for the series.
            Assert.Equal(new[] { "аптека:4" }, Places("P2"));
        }

        [Fact]
        public void ReturnFromPharmacyIsSavedByThePharmacyAndAcceptedByTheWarehouse()
        {
            ToPharmacy("B1", 5, Pharmacy, Lpu);
            Screens.Login("pharmacy");
            // The pharmacy returns 2 of its 5 units to warehouse division 1.
            WorkItem item = Screens.Create("InvoicePWWorkItem", new List<WarehouseDrugs> { Pick("B1", 2) });
            ((InvoiceDocumentPW)item.Presenter.Entity).WarehouseDivisionId = 1;
            Assert.Empty(Save(item));
            int id = Id(item);
            // Saving already moves the stock: 2 go to division 1 and 3 stay at the pharmacy.
            Assert.Equal(new[] { "1:2", "аптека:3" }, Places("B1"));
            item = Screens.Create("InvoicePWWorkItem", Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single());
            // The reopened return is edited to 3 units before saving, and the save moves the one
            // extra unit: 1:3 and аптека:2.
            Assert.Empty(Save(item, i => ((InvoiceDocumentPW)i.Presenter.Entity).WarehouseDrugs[0].DecimalCount = 3));
            Assert.Equal(new[] { "1:3", "аптека:2" }, Places("B1"));

            Screens.Login("warehouse");
            item = Screens.Create("InvoicePWWorkItem", Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single());
            Open(item);
            // The acceptance must open no error form, so the count taken before the click must be
            // unchanged after it.
            int errors = Application.OpenForms.OfType<DataErrorsForm>().Count();
            Click(item, "TypedView_Accept");
            Assert.Equal(errors, Application.OpenForms.OfType<DataErrorsForm>().Count());
            item.Close();
            Assert.True(Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single().Accepted);
        }

        [Fact]
        public void PharmacyHandsDrugsToTheLpuAndWritesOffTheRest()
        {
            ToPharmacy("L1", 5, Pharmacy, Lpu);
            Screens.Login("pharmacy");
            // The extra argument is the LPU the picked stock is held for.
            WorkItem item = Screens.Create("InvoicePLPUWorkItem", new List<WarehouseDrugs> { Pick("L1", 2) }, (Guid?)Lpu);
            ((InvoiceDocumentPLPU)item.Presenter.Entity).DestinationHcuId = Lpu2;
            // The fill step checks that Lpu2 is among the LPUs the panel offers before the
            // destination is saved.
            Assert.Empty(Save(item, i => Assert.Contains(((InvoicePLPUPanel)i.Presenter.View).HcuBindingSource.Cast<OrganizationView>(), o => o.Id == Lpu2)));
            WorkItem journal = Journal(DocumentType.InvoicePLpu, ((InvoiceDocumentPLPU)item.Presenter.Entity).DocNumber);
            InvoiceDocumentPLPUView row = ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource.Cast<InvoiceDocumentPLPUView>().Single();
            // The journal row shows the two LPUs by name, the one the stock came from and the one
            // it goes to.
            Assert.Equal("Городская поликлиника № 1 → Городская поликлиника № 2", row.FromLpu + " → " + row.ToLpu);
            // A double-click in the journal opens the document as the active tab, and it is
            // reloaded with its destination.
            Click(journal, "Journal_JournalDoubleClick");
            WorkItem opened = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            Open(opened);
            Assert.Equal(Lpu2, ((InvoiceDocumentPLPU)opened.Presenter.Entity).DestinationHcuId);
            opened.Close();
            journal.Close();
            // Another pharmacy may not delete the move, even with the right to delete documents.
            Screens.Login("pharmacy12");
            // The right is added only to the in-memory user of this login, yet the server still
            // refuses the delete.
            User.Instance.Actions.Add(ActionCode.DeleteDocuments);
            Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => ((InvoiceDocumentPLPU)item.Presenter.Entity).DeleteDocument());
            Screens.Login("pharmacy");
            // The 3 units still held for the original LPU are written off. Picked as 3, they are
            // then typed down to 1 in the grid.
            WarehouseDrugs rest = Stock("L1").Single(s => s.LpuId == Lpu);
            rest.CountToReplace = 3;
            Assert.Empty(Save(Screens.Create("WriteOffInPharmacyWorkItem", new List<WarehouseDrugs> { rest }), i =>
            {
                TypeCount(i, "1");
                Saveable(i);
            }));
            // 2 units went to LPU 2 and 1 was written off, so 5 − 2 − 1 = 2 stay unassigned at the
            // pharmacy.
            Assert.Equal(new[] { "аптека для ЛПУ 2:2", "аптека:2" }, Places("L1"));
            // Its own pharmacy, given the right, deletes it: the move is undone.
            User.Instance.Actions.Add(ActionCode.DeleteDocuments);
            ((InvoiceDocumentPLPU)item.Presenter.Entity).DeleteDocument();
            // Undoing the move returns its 2 units to the 2 left: 2 + 2 = 4, with no row kept for
            // LPU 2.
            Assert.Equal(new[] { "аптека:4" }, Places("L1"));
        }

        [Fact]
        public void PharmacyToPharmacyTransferIsAcceptedByTheReceivingPharmacy()
        {
            ToPharmacy("A1", 5, Pharmacy, Lpu);
            Screens.Login("pharmacy");
            // All 5 units move to pharmacy 12, kept for Lpu2, so no row is left at the sending
            // pharmacy.
            WorkItem item = Screens.Create("InvoicePPWorkItem", new List<WarehouseDrugs> { Pick("A1", 5) }, (Guid?)Lpu);
            ((InvoiceDocumentPP)item.Presenter.Entity).DestinationPharmacyId = Pharmacy12;
            ((InvoiceDocumentPP)item.Presenter.Entity).DestinationHcuId = Lpu2;
            Assert.Empty(Save(item));
            int id = Id(item);
            Assert.Equal(new[] { "аптека 12 для ЛПУ 2:5" }, Places("A1"));

            Screens.Login("pharmacy12");
            User.Instance.Actions.Add(ActionCode.DeleteDocuments);
            // The receiving pharmacy may not delete the sender's document even with the right, but
            // it can accept it.
            Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => ((InvoiceDocumentPP)item.Presenter.Entity).DeleteDocument());
            item = Screens.Create("InvoicePPWorkItem", Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single());
            Open(item);
            Click(item, "TypedView_Accept");
            item.Close();
            InvoiceDocumentPPView accepted = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, id)).Single();
            // Acceptance and the sender's name are joined into one string so that a single assert
            // checks both.
            Assert.Equal("True Аптека № 5", accepted.Accepted + " " + accepted.PharmacyName);
        }

        [Fact]
        public void ReturnToSupplierAndTransferToLpuTakeStockOffTheWarehouse()
        {
            Receive("C1", 5);
            WorkItem item = Screens.Create("InvoiceWCWorkItem", new List<WarehouseDrugs> { Pick("C1", 2) });
            // Without the supplier argument, the return to supplier fails with exactly one error.
            Assert.Equal("Не указан поставщик", Save(item).Single());
            item = Screens.Create("InvoiceWCWorkItem", new List<WarehouseDrugs> { Pick("C1", 3) }, (Guid?)Supplier);
            // An empty count shows 0 in the footer, and typing 2 sets it back to 2, which is the
            // count saved.
            Assert.Empty(Save(item, i => { Assert.StartsWith("Кол-во: 0 шт", TypeCount(i, "")); Assert.StartsWith("Кол-во: 2 шт", TypeCount(i, "2")); }));
            item = Screens.Create("InvoiceWHCUWorkItem", new List<WarehouseDrugs> { Pick("C1", 2) });
            ((InvoiceDocumentWHCU)item.Presenter.Entity).HcuId = Lpu;
            Assert.Empty(Save(item, i => Assert.StartsWith("Кол-во: 1 шт", TypeCount(i, "1"))));
            // 5 − 2 returned − 1 to the LPU leaves 2 in division 1 and 1 at the LPU.
            Assert.Equal(new[] { "1:2", "ЛПУ:1" }, Places("C1"));
            // The return of 2 units at 100 each is the one with a sum of 200.
            Assert.Equal("Фармдистрибьютор", Directory<InvoiceDocumentWCView>.Get(Proxy.Instance).Single(v => v.DocSumm == 200m).ContractorName);
        }

        [Fact]
        public void InitialStockIsEnteredOnTheDivisionAndPrinted()
        {
            WorkItem item = Screens.Create("InputOldDrugDocumentWorkItem");
            // close is false, so the document stays open for printing after the save.
            Assert.Empty(Save(item, i =>
            {
                InputOldDrugDocument document = (InputOldDrugDocument)i.Presenter.Entity;
                document.WarehouseDivisionId = 2;
                document.ContractorId = Supplier;
                document.Budget = 2;
                document.InputDocDate = new DateTime(2026, 2, 3);
                document.DocumentDrugItems.Add(new InvoiceCWDrugItem { DrugId = 2, DrugProducerId = Producer, Count = 7, Series = "O1", ExpirationDate = DateTime.Today.AddYears(1) });
                // The price is typed into its cell of the positions grid (an unbound column named after the position's DrugPrice).
                Func<string, object> field = n => i.View.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(i.View);
                DevExpress.XtraGrid.Views.Base.ColumnView grid = (DevExpress.XtraGrid.Views.Base.ColumnView)field("_documentGridView");
                // The grid is refreshed so that it shows the position just added to the entity as
                // row 0 before the price is set in it.
                grid.RefreshData();
                grid.SetRowCellValue(0, (DevExpress.XtraGrid.Columns.GridColumn)field("_priceColumn"), 50m);
            }, false));
            // The whole count of 7 is entered directly on division 2, with no receipt.
            Assert.Equal(new[] { "2:7" }, Places("O1"));
            Click(item, "typedView_Print");
            var printed = Printed();
            // The printed position row must contain the series and the typed price among its
            // cells.
            Assert.Subset(new HashSet<string>(printed["GT_DrugBenefit_Entities_InvoiceCWDrugItem"].Single()), new HashSet<string> { "O1", "50" });
            // The input date is expected in the format of DateTime.ToString under the current
            // culture.
            Assert.Contains(new DateTime(2026, 2, 3).ToString(), printed["GT_DrugBenefit_Entities_InputOldDrugDocumentView"].Single());
            item.Close();
        }

        [Fact]
        public void InventoryCountsTheStockItsSurplusIsReceivedAndItIsKeptWhileItsDocumentsExist()
        {
            Receive("I1", 10);
            // Moving 4 of the 10 leaves 6 in division 1 and 4 in division 2.
            Post("I1", 4);
            WorkItem item = Screens.Create("InventoryWorkItem");
            Open(item);
            InventoryDocument inventory = (InventoryDocument)item.Presenter.Entity;
            // GetControls returns the view's buttons in a fixed order. The one at index 6 fills
            // the positions, as the pump below waits for, and the one at index 5 saves, after
            // which the Id is set.
            List<Control> buttons = (List<Control>)item.Presenter.View.GetType().GetMethod("GetControls").Invoke(item.Presenter.View, null);
            ((Button)buttons[6]).PerformClick();
            Screens.Pump(() => inventory.InventoryPositions.Count > 0);
            Click(item, "TypedView_CopyCount");
            // The batch lies in two divisions (6 and 4) and is counted as one position.
            InventoryPosition counted = inventory.InventoryPositions.Single(p => p.InvoicePositionId == Stock("I1")[0].InvoicePositionId);
            // The expected count is the sum over both divisions: 6 + 4 = 10.
            Assert.Equal(10m, counted.ExpectedCount);
            // Counting 12 against the expected 10 leaves a surplus of 2.
            counted.RealCount = 12;
            inventory.DocNumber = "И-1";
            ((Button)buttons[5]).PerformClick();
            Assert.NotNull(inventory.Id);
            // This print handler takes one argument, passed as false.
            item.Presenter.GetType().GetMethod("TypedView_Print", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Presenter, new object[] { false });
            WorkItem report = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            // The report's data arrives asynchronously, so the pump waits until the DataSource is
            // a list.
            Screens.Pump(() => report.Presenter.View.BindingData.DataSource is System.Collections.IList);
            InventoryPositionView printed = ((List<InventoryPositionView>)report.Presenter.View.BindingData.DataSource).Single(p => p.Series == "I1");
            // The real sum is the real count times the price: 12 × 100 = 1200. The expiration date
            // is printed as dd.MM.yyyy.
            Assert.Equal("Сиофор Фармзавод " + DateTime.Today.AddYears(2).ToString("dd.MM.yyyy") + " 12 1200", string.Join(" ", printed.DrugName, printed.DrugProducer, printed.ExpirationDate, printed.RealCount, printed.RealSum));
            report.Close();
            item.Close();

            // The surplus document is built from the counted position and its inventory.
            WorkItem surplus = Screens.Create("InvoiceSurplusWorkItem", new List<InventoryPosition> { counted }, inventory);
            Assert.Empty(Save(surplus));
            // The surplus arrives in the inventory's division (1) with the inventory's budget.
            Assert.Equal(new[] { "1:8", "2:4" }, Places("I1"));
            // Every stock row of the series, old and new, carries budget 1.
            Assert.All(Stock("I1"), s => Assert.Equal((byte?)1, s.Budget));
            WorkItem journal = Journal(DocumentType.InvoiceSurplus, ((InvoiceDocumentSurplus)surplus.Presenter.Entity).DocNumber);
            // The surplus keeps the inventory's number as its input document number.
            Assert.Equal("И-1", ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource.Cast<InvoiceDocumentSurplusView>().Single().InputDocNum);
            journal.Close();
            // The inventory cannot be deleted while its surplus document exists, and the server
            // answers with a fault.
            Assert.Throws<System.ServiceModel.FaultException<string>>(() => inventory.Delete());
        }

        [Fact]
        public void TransferBetweenDivisionsIsFoundInTheDocumentJournalByTypeAndNumberReopenedAndDeleted()
        {
            Receive("J1", 6);
            WorkItem item = Screens.Create("InvoiceWWWorkItem", new List<WarehouseDrugs> { Pick("J1", 2) });
            ((InvoiceDocumentWW)item.Presenter.Entity).WarehouseDivisionToId = 2;
            Assert.Empty(Save(item));
            string number = ((InvoiceDocumentWW)item.Presenter.Entity).DocNumber;
            // 2 of the 6 move to division 2, leaving 4 in division 1.
            Assert.Equal(new[] { "1:4", "2:2" }, Places("J1"));
            // Both rows keep the certificate number from the receipt.
            Assert.All(Stock("J1"), s => Assert.Equal("РОСС RU.АЯ01.Д00001", s.CertificateNumber));

            WorkItem journal = Journal(DocumentType.InvoiceWW, number);
            // The sum of the move is 2 units × 100 = 200.
            Assert.Equal(200m, ((IJournalView)journal.Presenter.View).Journal.JournalBindingSource.Cast<InvoiceDocumentWWView>().Single().DocSumm);

            Click(journal, "Journal_JournalDoubleClick");
            WorkItem opened = SmartApplication.Instance.TabWorkspace.GetActiveWorkItem();
            Open(opened);
            Assert.Equal(2, ((InvoiceDocumentWW)opened.Presenter.Entity).WarehouseDrugs.Single().Count);
            opened.Close();
            // The delete asks for confirmation, and Confirming answers Yes.
            Confirming(() => Click(journal, "TypedView_Delete"));
            journal.Close();
            // Deleting the move puts both units back: a single row of 6 in division 1.
            Assert.Equal(new[] { "1:6" }, Places("J1"));
        }

        /// <summary>Opens «Журнал документов» and finds the documents of the type and number as «Найти» does.</summary>
        private static WorkItem Journal(DocumentType type, string number)
        {
            WorkItem journal = Screens.Create("DocumentJournalWorkItem");
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(journal);
            global::Controls.Journal list = ((IJournalView)journal.Presenter.View).Journal;
            DocumentSearchPanel search = (DocumentSearchPanel)list.JournalSearch;
            // The search panel takes the document type as its byte value.
            search.DoctypesId = (byte)type;
            // Find searches the panel's whole control tree by name. Single fails if the number
            // field is missing or duplicated.
            search.Controls.Find("_documentNumberTextEdit", true).Single().Text = number;
            // «Найти» may sit directly on the panel or one level down, so both are searched. First
            // takes the first match.
            search.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).Concat(search.Controls.OfType<Button>()).First(b => b.Text == "Найти").PerformClick();
            // This waits until at least one row is found. It never ends if no document matches.
            Screens.Pump(() => list.JournalBindingSource.Count > 0);
            return journal;
        }

        [Fact]
        public void ReceiptOpenForEditingIsLockedAgainstOtherUsersUntilClosed()
        {
            InvoiceDocumentCW invoice = Receive("K1", 3);
            InvoiceCWView view = Directory<InvoiceCWView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, invoice.Id)).Single();
            Assert.Equal("СФ-K1", view.InputDocumentNumber);
            // Opening the receipt for editing from its view locks it against other users.
            WorkItem item = Screens.Create("InvoiceWorkItem", view);
            Open(item);
            Screens.Login("admin");
            // The admin's save fails on the server with a fault whose Detail is the lock message.
            Assert.Equal("Приходная накладная редактируется другим пользователем", Assert.Throws<System.ServiceModel.FaultException<string>>(() => invoice.Save()).Detail);
            Screens.Login("warehouse");
            // The closing handler releases the lock, so the admin's second save goes through.
            Click(item, "TypedView_Closing");
            Screens.Login("admin");
            invoice.Save();
        }

        [Theory]
        [InlineData("DrugItemJournalWorkItem", "G1", "G1")]
        [InlineData("NeoJournalWorkItem", "G2", "Сиофор")]
        [InlineData("RegistryDocWorkItem", "G3", "СФ-G3")]
        [InlineData("DrugItemJournalInPharmaciesWorkItem", "G4", "G4")]
        [InlineData("ArrivalListWorkItem", "G5", "Аптека № 5")]
        public void JournalShowsWhatTheDocumentsMoved(string journal, string series, string shown)
        {
            // Both pharmacy journals need stock that has already reached a pharmacy, while the
            // others work from a receipt alone.
            if (journal.Contains("Pharmacies") || journal.StartsWith("Arrival"))
                ToPharmacy(series, 5, Pharmacy, Lpu);
            else
                Receive(series, 5);
            // The registry case moves 2 of the 5, so both a receipt and a move exist for the
            // series.
            if (journal.StartsWith("Registry"))
                Post(series, 2);
            // G6 is received and fully posted, and the check below expects only G2, which was not
            // posted, to be listed.
            if (journal.StartsWith("Neo"))
            {
                Receive("G6", 5);
                Post("G6", 5);
            }
            WorkItem item = Screens.Create(journal);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            Control view = (Control)item.Presenter.View;
            Screens.Pump(() => Loaded(item));
            // Depending on the journal, the button that loads its rows reads «Найти» or
            // «Сформировать». First takes the first one found.
            All(view).OfType<Button>().First(b => b.Text == "Найти" || b.Text == "Сформировать").PerformClick();
            DevExpress.XtraGrid.Views.Base.ColumnView grid = (DevExpress.XtraGrid.Views.Base.ColumnView)All(view).OfType<DevExpress.XtraGrid.GridControl>().Single().MainView;
            Screens.Pump(() => Loaded(item) && grid.RowCount > 0);
            // Passes if any cell of any row displays the expected text.
            Assert.Contains(Enumerable.Range(0, grid.RowCount), r => grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Any(c => grid.GetRowCellDisplayText(r, c) == shown));
            // The registry's receipt counts what came in under its invoice, not the move between the divisions.
            if (journal.StartsWith("Registry"))
                Assert.Equal(5m, ((BindingSource)grid.GridControl.DataSource).Cast<RemainsCustomReport>().Single(r => r.InputDocNum == shown).InputCount);
            if (journal.StartsWith("Neo"))
                Assert.Equal("G2", string.Join(",", ((BindingSource)grid.GridControl.DataSource).Cast<WarehouseDrugs>().Select(w => w.Series).Where(x => x == "G2" || x == "G6")));
            item.Close();
        }

        /// <summary>
        /// Lists every descendant depth first, each control followed by its own children.
        /// </summary>
        static IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        [Fact]
        public void ReceiptPositionSplitIntoPartsArrivesAsPositionsOfTheirOwn()
        {
            WorkItem item = Screens.Create("InvoiceWorkItem");
            InvoiceDocumentCW invoice = (InvoiceDocumentCW)item.Presenter.Entity;
            invoice.ContractorId = Supplier;
            invoice.WarehouseDivisionId = 1;
            invoice.Budget = 1;
            // The document number and the input document number get the same value.
            invoice.DocNumber = invoice.InputDocNum = "U1";
            invoice.InputDocDate = DateTime.Today;
            invoice.DocumentDrugItems.Add(new InvoiceCWDrugItem { DrugId = 2, DrugProducerId = Producer, Count = 10, DrugPrice = 100, SummTotal = 1000, Series = "U1", ExpirationDate = DateTime.Today.AddYears(2) });
            Func<object, string, object> field = (o, n) => o.GetType().GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            // The break-up handler does not return until its form is dealt with, so this timer,
            // started before the call, fills the form during the handler's message loop. It stops
            // on the first tick that finds the form, so the form is filled once.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.OfType<BreakUpForm>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                ((Button)field(form, "_addButton")).PerformClick();
                System.ComponentModel.BindingList<InvoiceCWDrugItem> parts = (System.ComponentModel.BindingList<InvoiceCWDrugItem>)field(form, "_parts");
                // The parts add up to the position's count: 4 + 6 = 10.
                parts[0].Count = 4;
                parts[1].Count = 6;
                ((Button)field(form, "_okButton")).PerformClick();
            };
            Assert.Empty(Save(item, i =>
            {
                timer.Start();
                i.View.GetType().GetMethod("_breakUpCurentPositionButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(i.View, new object[] { null, EventArgs.Empty });
                timer.Dispose();
            }));
            // Each part arrives as its own stock row in division 1.
            Assert.Equal(new[] { "1:4", "1:6" }, Places("U1"));
        }

        [Fact]
        public void ReceiptPositionIsGivenItsDeclarationInThePositionsGrid()
        {
            WorkItem item = Screens.Create("InvoiceWorkItem");
            InvoiceCWDrugItem position = new InvoiceCWDrugItem { DrugId = 2, DrugProducerId = Producer, Count = 1, DrugPrice = 100, Series = "V1", ExpirationDate = DateTime.Today.AddYears(2) };
            ((InvoiceDocumentCW)item.Presenter.Entity).DocumentDrugItems.Add(position);
            Open(item);
            // The cell editor lives in a grid nested inside the named positions grid control, so
            // the tree is searched twice.
            DataGridView grid = All(All((Control)item.Presenter.View).OfType<DevExpress.XtraGrid.GridControl>().Single(g => g.Name == "_documentTableGridControl")).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows[0].Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "№ декларации").Index];
            grid.BeginEdit(true);
            DevExpress.XtraEditors.PopupContainerEdit editor = grid.Controls.OfType<DevExpress.XtraEditors.PopupContainerEdit>().Single();
            editor.ShowPopup();
            global::Controls.Journal declarations = All(editor.Properties.PopupControl).OfType<global::Controls.Journal>().Single();
            // The first declaration in the popup's journal is selected, and the Return handler
            // takes it as the user's choice.
            declarations.JournalBindingSource.Position = 0;
            typeof(global::Controls.Journal).GetMethod("_gridControl_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(declarations, new object[] { null, new KeyEventArgs(Keys.Return) });
            // The user leaves the cell: the editor closes with its popup and keeps the declaration the panel wrote.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Tab) });
            Assert.Equal(1, position.CertificateId);
            // Saved is set so the tab closes without saving the document.
            item.Presenter.Entity.Saved = true;
            item.Close();
        }

        [Fact]
        public void WriteOffBeyondStockIsRefusedAndDeletingOneGivesTheStockBack()
        {
            Receive("D1", 3);
            // 5 units are asked for but only 3 are in stock, so the save must fail with a single
            // shortage error.
            WorkItem item = Screens.Create("DeductionInvoiceWorkItem", new List<WarehouseDrugs> { Pick("D1", 5) });
            Assert.Equal("Недостаточно остатка: Сиофор, серия D1", Save(item).Single());
            // The refused write-off leaves the stock at 3.
            Assert.Equal(3, Stock("D1").Single().Count);

            item = Screens.Create("DeductionInvoiceWorkItem", new List<WarehouseDrugs> { Pick("D1", 3) });
            // The write-off stays open for printing and deleting after its save.
            Assert.Empty(Save(item, null, false));
            // Writing off the whole count removes the stock row for the series.
            Assert.Empty(Stock("D1"));
            Assert.Equal("на анализ", Directory<DeductionInvoiceView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, ((DeductionInvoice)item.Presenter.Entity).Id)).Single().DeductionReason);
            Click(item, "TypedView_Print");
            Control act = (Control)((IReportView)SmartApplication.Instance.TabWorkspace.GetActiveWorkItem().Presenter.View).JournalSearch;
            // The act's report is built only when «Сформировать» is pressed. Message boxes raised
            // during the build are closed.
            Screens.ClosingMessageBoxes(() => All(act).OfType<Button>().Single(b => b.Text == "Сформировать").PerformClick());
            Assert.Equal("D1", Printed()["GT_DrugBenefit_Entities_DocumentDrugs"].Single().Single(c => c == "D1"));
            item.Close();
            ((DeductionInvoice)item.Presenter.Entity).DeleteDocument();
            // Deleting the write-off gives back the full 3 units as one row.
            Assert.Equal(3, Stock("D1").Single().Count);
        }
    }
}
