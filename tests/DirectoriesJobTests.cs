/*
 * Exercises the directory screens end to end against the server of ServerFixture. Cards are filled
 * through their bound entity or their editors, saved with their Save button and then looked up
 * again through Directory<T>.Get after its cache is cleared. Journals are searched, edited in
 * their grid and reopened to see the saved rows. Helpers press buttons by caption as a user does,
 * and count or answer the message boxes that come up. Screens are closed in finally blocks, so a
 * failing test leaves no tab to upset the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Client;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Xunit;

namespace Tests
{
    /// <summary>The «Справочники» jobs: journals and cards of the directories, saved to the stand-in and found again.</summary>
    public class DirectoriesJobTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Runs before each test: logs in as admin and prepares the window workspace on the form
        /// that holds the tabs.
        /// </summary>
        public DirectoriesJobTests()
        {
            Screens.Login("admin");
            // Any exception from preparing the window workspace is swallowed, so the test still
            // runs.
            try { SmartApplication.Instance.InitWindowWorkspace(Screens.Tabs.FindForm()); }
            catch (Exception) { }
        }

        /// <summary>Opens the card in a tab, runs fill once its entity is bound, presses Save and waits for the card to close;
        /// returns the message boxes that came up on the way.</summary>
        static int Save(WorkItem card, System.Action fill)
        {
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(card);
            // fill may only run once the binding's DataSource is an Entity; before that there is
            // nothing for it to edit.
            Screens.Pump(() => card.Presenter.View.BindingData.DataSource is Entity);
            fill();
            // Save and the wait for the card to close both run inside ClosingMessageBoxes, so a
            // box raised by a refused save is counted; a return of 0 means the save went through
            // without any.
            return Screens.ClosingMessageBoxes(delegate
            {
                Press(card.View, "Сохранить");
                Screens.Pump(() => !IsOpen(card));
            });
        }

        /// <summary>The name the card composes from its editors, as its «Составить» button does.</summary>
        static string DrugNameOnScreen(WorkItem card)
        {
            // ResetBindings(false) pushes the values that fill set directly on the entity into the
            // card's editors, since GetDrugName composes the name from the editors.
            card.Presenter.View.BindingData.ResetBindings(false);
            // GetDrugName is called by reflection on the view's runtime type, as the declared type
            // of card.View does not expose it.
            return (string)card.View.GetType().GetMethod("GetDrugName").Invoke(card.View, null);
        }

        /// <summary>Whether the screen's tab is still in the workspace.</summary>
        static bool IsOpen(WorkItem item)
        {
            // The view sits in a tab page inside the workspace's tab control; the screen counts as
            // open only while both parents are set.
            return item.View.Parent != null && item.View.Parent.Parent != null;
        }

        static WorkItem Open(string workItem, params object[] args)
        {
            WorkItem item = Screens.Create(workItem, args);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            return item;
        }

        /// <summary>Closes the screens without questions, so a failed test leaves no tab behind.</summary>
        static void Close(params WorkItem[] items)
        {
            // Null items are skipped, so callers can pass screens the test never got to create.
            foreach (WorkItem item in items)
                if (item != null) SmartApplication.Instance.TabWorkspace.CloseWorkItem(item);
        }

        [Fact]
        public void OrganizationSavedFromItsCardIsFoundInTheJournal()
        {
            WorkItem card = Screens.Create("OrganizationWorkItem");
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    Organization o = (Organization)card.Presenter.Entity;
                    o.FullName = "Аптека «Тест»";
                    o.Code = "990";
                    o.OrganizationType = OrganizationType.Pharmacy;
                    // LegalAddress is a nested object; its city is set in place.
                    o.LegalAddress.City = "Тверь";
                }));
                // A successful save closes the card, so no tab remains.
                Assert.Equal(0, Screens.Tabs.TabPages.Count);
            }
            finally { Close(card); }

            // The cache is cleared first, so the lookup cannot be answered from rows read before
            // the save.
            Directory<OrganizationView>.ClearCache();
            // Single fails the test unless exactly one organization matches.
            OrganizationView saved = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_fullName", Comparison.Equal, "%Тест%")).Single();
            Assert.Equal("990", saved.Code);
        }

        /// <summary>Clicks the view's button with this text, as the user does.</summary>
        static void Press(Control view, string text)
        {
            // Walks the whole control tree: a Button with the text is clicked, each matching item
            // of a ToolStrip is clicked, and any other control is searched through its children.
            // Every match is pressed, not only the first.
            foreach (Control c in view.Controls)
            {
                if (c is Button && c.Text == text) ((Button)c).PerformClick();
                else if (c is ToolStrip) ((ToolStrip)c).Items.Cast<ToolStripItem>().Where(i => i.Text == text).ToList().ForEach(i => i.PerformClick());
                else Press(c, text);
            }
        }

        static BindingSource Search(WorkItem journal)
        {
            Press(journal.View, "Найти");
            Screens.Pump(() => journal.Presenter.View.BindingData.Count > 0);
            return journal.Presenter.View.BindingData;
        }

        /// <summary>
        /// Each row names a journal and then pairs of column name and value that the new row needs
        /// besides Name; params collects them, so a journal with no such columns passes none.
        /// </summary>
        [Theory]
        [InlineData("BenefitCategoryJournalWorkItem", "Code", "777", "CategoryType", "Региональная", "PayPercent", 0.5)]
        [InlineData("PharmacologicalGroupJournalWorkItem")]
        [InlineData("DosageFormJournalWorkItem")]
        [InlineData("MeasureUnitJournalWorkItem")]
        [InlineData("PackingNameJournalWorkItem")]
        [InlineData("DiseaseDirectoryWorkItem", "Code", "Z99")]
        [InlineData("PharmacologicalGroup665JournalWorkItem")]
        [InlineData("PurchaseTypeJournalWorkItem", "MaxPrice", 1000)]
        public void RowAddedInADirectoryGridIsSavedAndListedOnReopening(string workItem, params object[] cells)
        {
            WorkItem journal = Open(workItem);
            try
            {
                BindingSource rows = Search(journal);
                ColumnView grid = (ColumnView)((GridControl)journal.View.Controls.Find("_gridControl", true)[0]).MainView;
                // AddNew appends at the end of the binding, so Count - 1 is the new row's index
                // for every cell set below.
                rows.AddNew();
                // Cells are read two at a time, column at i and value at i + 1; for the benefit
                // category, i = 0 sets Code to 777, i = 2 sets CategoryType and i = 4 sets
                // PayPercent to 0.5.
                for (int i = 0; i < cells.Length; i += 2)
                    grid.SetRowCellValue(rows.Count - 1, (string)cells[i], cells[i + 1]);
                grid.SetRowCellValue(rows.Count - 1, "Name", "Новая запись");
                Press(journal.View, "Сохранить");
                // Closing the application after Save must succeed; it also closes the journal, so
                // the second Open builds a fresh screen that reads from the server.
                Assert.True(SmartApplication.Instance.CloseApplication());

                journal = Open(workItem);
                // The rows differ in type from journal to journal, so Name is read by reflection.
                Assert.Contains("Новая запись", Search(journal).Cast<object>().Select(r => (string)r.GetType().GetProperty("Name").GetValue(r)));
                Assert.True(SmartApplication.Instance.CloseApplication());
            }
            finally { Close(journal); }
        }

        [Fact]
        public void TwoRowsTypedInTheNewRowLineOneAfterTheOtherAreBothSaved()
        {
            WorkItem journal = Open("PharmacologicalGroupJournalWorkItem");
            try
            {
                Search(journal);
                // Inside the grid control sits a DataGridView; names are typed into its new-row
                // line through the editing control, as a user does.
                DataGridView grid = journal.View.Controls.Find("_gridControl", true)[0].Controls.OfType<DataGridView>().Single();
                foreach (string name in new[] { "Первая группа", "Вторая группа" })
                {
                    // NewRowIndex is read anew for each name, so the second name goes into the
                    // line below the first.
                    grid.CurrentCell = grid[0, grid.NewRowIndex];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = name;
                    grid.EndEdit();
                }
                // Moving to the first row leaves the line typed last, which commits it before
                // Save.
                grid.CurrentCell = grid[0, 0];
                Press(journal.View, "Сохранить");
                Assert.True(SmartApplication.Instance.CloseApplication());

                journal = Open("PharmacologicalGroupJournalWorkItem");
                // Subset only asks that both names be among the rows found, since other rows exist
                // too.
                Assert.Subset(new HashSet<string>(Search(journal).Cast<PharmacologicalGroup>().Select(g => g.Name)), new HashSet<string> { "Первая группа", "Вторая группа" });
            }
            finally { Close(journal); }
        }

        [Fact]
        public void CategoryJournalIsClosedByItsCloseButton()
        {
            WorkItem journal = Open("BenefitCategoryJournalWorkItem");
            try
            {
                // The journal must close from its own Закрыть button, with no help from
                // CloseWorkItem.
                Press(journal.View, "Закрыть");
                Screens.Pump(() => !IsOpen(journal));
                Assert.False(IsOpen(journal));
            }
            finally { Close(journal); }
        }

        [Fact]
        public void TradeNameSavedFromItsCardIsListedInTheTradeNameDirectory()
        {
            // directory stays null until opened, which Close skips if the test fails before then.
            WorkItem card = Screens.Create("DrugNameWorkItem", false), directory = null;
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    DrugName name = (DrugName)card.Presenter.View.BindingData.DataSource;
                    name.Name = "Энам";
                    name.LatinName = "Enam";
                    // MnnId links the trade name to an МНН already in the seed data.
                    name.MnnId = 1;
                }));

                directory = Open("DrugDirectoryWorkItem", false);
                Screens.Pump(() => directory.Presenter.View.BindingData.Count > 0);
                Assert.Contains("Энам", directory.Presenter.View.BindingData.Cast<DrugName>().Select(d => d.Name));
            }
            finally { Close(card, directory); }
        }

        [Fact]
        public void OrganizationEditedInItsCardShowsItsAddressInTheJournalAndIsDeletedFromIt()
        {
            WorkItem journal = Open("OrganizationJournalWorkItem"), card = null;
            try
            {
                // Types «Прочая» into the first text editor of the journal's search panel before
                // searching.
                Controls.Journal list = ((JournalPanel)journal.View).Journal;
                ((Control)list.JournalSearch).Controls.OfType<TextEdit>().First().Text = "Прочая";
                Press(journal.View, "Найти");
                BindingSource rows = list.JournalBindingSource;
                Screens.Pump(() => rows.Count > 0);
                // Single fails unless the search found exactly one organization.
                OrganizationView other = (OrganizationView)rows.Cast<object>().Single();
                card = Screens.Create("OrganizationWorkItem", other);
                Assert.Equal(0, Save(card, delegate
                {
                    // The city editor is found by the field of its first binding and typed into,
                    // so the change goes through the editor as it would for a user.
                    card.View.Controls.OfType<TextEdit>().First(e => e.DataBindings[0].BindingMemberInfo.BindingField == "City").Text = "Тверь";
                }));
                // The journal's selected row shows the city in its LegalAddress text, so the
                // journal took up the card's change after the save.
                Assert.Equal("Тверь", ((OrganizationView)list.GetSelected()).LegalAddress);

                // Удалить asks for confirmation; Answering presses OK, and the row then leaves the
                // journal's binding.
                Answering("OK", () => Press(journal.View, "Удалить"));
                Assert.Equal(0, rows.Count);
            }
            finally { Close(card, journal); }
            // The record with code 901 must still come back from the server, now with Deleted set.
            Directory<Organization>.ClearCache();
            Assert.True(Directory<Organization>.Get(Proxy.Instance, new Condition("_code", Comparison.Equal, "901")).Single().Deleted);
        }

        /// <summary>Runs the action while a timer answers each message box the code shows with this button.</summary>
        static void Answering(string answer, System.Action action)
        {
            // A Windows Forms timer ticks on this thread, also inside the modal loop of a message
            // box, so every 100 ms it can press the button while the action waits on the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Message boxes are recognised by their form's type name; ToList copies them
                // before pressing.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    Press(box, answer);
            };
            timer.Start();
            // Disposing the timer in finally stops it even when the action throws.
            try { action(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void DrugSavedFromItsCardIsFoundInTheDrugDirectory()
        {
            WorkItem card = Screens.Create("DrugWorkItem");
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    Drug drug = (Drug)card.Presenter.Entity;
                    drug.NameId = 3;
                    drug.DosageFormID = 2;
                    drug.Dosage = "5 мг";
                    drug.Packing = 30;
                    drug.Code = "0777";
                    // The name is taken from the card, after the ids above are in its editors.
                    drug.Name = DrugNameOnScreen(card);
                }));
            }
            finally { Close(card); }
            Directory<DrugView>.ClearCache();
            // The expected name shows how the card composes it: trade name, dosage form, dosage,
            // then № and the packing, as in Энап, капсулы, 5 мг, №30.
            Assert.Equal("Энап капсулы 5 мг №30", Directory<DrugView>.Get(Proxy.Instance, new Condition("_code", Comparison.Equal, "0777")).Single().Name);
        }

        [Fact]
        public void ADrugWithoutPackingIsRefusedWithItsOwnMessage()
        {
            // A packing of 0 with a packing name set is enough for the save to be refused.
            Drug drug = new Drug(Proxy.Instance) { NameId = 3, Name = "Энап", PackingNameId = 1, Packing = 0 };
            GALBERIX.ValidationErrors.BusinessLogicException refused = Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => drug.Save());
            // The refusal carries that one message alone, and Id stays null because nothing was
            // stored.
            Assert.Equal(new[] { "Фасовка должна быть больше 0" }, refused.ValidationResults.Select(r => r.Message));
            Assert.Null(drug.Id);
        }

        [Fact]
        public void MnnGroupSavedFromItsCardIsFoundAgain()
        {
            WorkItem card = Screens.Create("MnnGroupWorkItem");
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    DrugGroup group = (DrugGroup)card.Presenter.Entity;
                    group.MnnId = 2;
                    group.DosageFormID = 1;
                    group.Dosage = "850 мг";
                    group.Packing = 60;
                    group.MeasureUnitId = 1;
                    group.Name = DrugNameOnScreen(card);
                }));
            }
            finally { Close(card); }
            Directory<DrugGroup>.ClearCache();
            DrugGroup saved = Directory<DrugGroup>.Get(Proxy.Instance, new Condition("_dosage", Comparison.Equal, "850 мг")).Single();
            // MNN, DosageFormName and MeasureUnit come back filled because the server's
            // SaveDrugGroup looks up МНН 2, form 1 and packing 1 by their ids and stores their
            // names with the group; the composed Name ends with №60 and the packing name.
            Assert.Equal(new[] { "Метформин таблетки 850 мг №60 блистер", "Метформин", "таблетки", "блистер" }, new[] { saved.Name, saved.MNN, saved.DosageFormName, saved.MeasureUnit });
        }

        [Fact]
        public void AnUnchangedCardClosesWithoutAskingToSave()
        {
            // Opens the card on the existing trade name with id 1, read from the server.
            WorkItem card = Open("DrugNameWorkItem", Directory<DrugName>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, 1)).Single());
            try
            {
                Screens.Pump(() => card.Presenter.View.BindingData.DataSource is Entity);
                // A card closed without edits brings up no message box.
                Assert.Equal(0, Screens.ClosingMessageBoxes(delegate
                {
                    Press(card.View, "Закрыть");
                    Screens.Pump(() => !IsOpen(card));
                }));
                Assert.False(IsOpen(card));
            }
            finally { Close(card); }
        }

        [Fact]
        public void CertificateSavedFromItsCardIsFoundAgainAndANumberIsRequired()
        {
            WorkItem card = Screens.Create("CertificateWorkItem");
            // Declared outside the delegate so the saved certificate's Id can be checked after the
            // card closes.
            Certificate certificate = null;
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    certificate = (Certificate)card.Presenter.View.BindingData.DataSource;
                    certificate.Number = "РОСС RU.0001";
                    certificate.RegisterOrganizationId = new Guid("00000000-0000-0000-0001-000000000001");
                    certificate.DeclaratorId = new Guid("00000000-0000-0000-0001-000000000007");
                }));
            }
            finally { Close(card); }
            Directory<CertificateView>.ClearCache();
            CertificateView saved = Directory<CertificateView>.Get(Proxy.Instance, new Condition("_number", Comparison.Equal, "РОСС RU.0001")).Single();
            // The row's names come from the server's CertificateViews, which looks up the
            // declarant and the registering body by their ids.
            Assert.Equal(new object[] { certificate.Id, "Региональный фонд (заявитель)", "Департамент здравоохранения" }, new object[] { saved.Id, saved.DeclaratorId, saved.RegisterOrganizationName });

            // Saved again while the journal lists it, the declaration stays one row.
            WorkItem journal = Open("CertificateJournalWorkItem");
            try
            {
                Press(journal.View, "Найти");
                BindingSource rows = ((JournalPanel)journal.View).Journal.JournalBindingSource;
                Screens.Pump(() => rows.Count > 0);
                card = Screens.Create("CertificateWorkItem", saved);
                Assert.Equal(0, Save(card, delegate { ((Certificate)card.Presenter.View.BindingData.DataSource).Number = "РОСС RU.0002"; }));
                // Single fails if the second save added a row instead of updating the one the
                // journal already listed.
                Assert.Equal("РОСС RU.0002", rows.Cast<CertificateView>().Single(v => v.Id == certificate.Id).Number);
            }
            finally { Close(card, journal); }

            // Only the registering body is set, so the expected refusal holds the number message
            // alone.
            Certificate blank = new Certificate(Proxy.Instance) { RegisterOrganizationId = certificate.RegisterOrganizationId };
            GALBERIX.ValidationErrors.BusinessLogicException refused = Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => blank.Save());
            Assert.Equal(new[] { "Необходимо указать номер сертификата" }, refused.ValidationResults.Select(r => r.Message));
        }
    }
}
