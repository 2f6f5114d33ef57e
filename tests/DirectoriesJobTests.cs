using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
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
        public DirectoriesJobTests()
        {
            Screens.Login("admin");
            try { SmartApplication.Instance.InitWindowWorkspace(Screens.Tabs.FindForm()); }
            catch (Exception) { }
        }

        /// <summary>Opens the card in a tab, runs fill once its entity is bound, presses Save and waits for the card to close;
        /// returns the message boxes that came up on the way.</summary>
        static int Save(WorkItem card, System.Action fill)
        {
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(card);
            Screens.Pump(() => card.Presenter.View.BindingData.DataSource is Entity);
            fill();
            return Screens.ClosingMessageBoxes(delegate
            {
                Press(card.View, "Сохранить");
                Screens.Pump(() => card.View.Parent == null);
            });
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
                    o.LegalAddress.City = "Тверь";
                }));
                Assert.Equal(0, Screens.Tabs.TabPages.Count);
            }
            finally { Close(card); }

            Directory<OrganizationView>.ClearCache();
            OrganizationView saved = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_fullName", Comparison.Equal, "%Тест%")).Single();
            Assert.Equal("990", saved.Code);
        }

        /// <summary>Clicks the view's button with this text, as the user does.</summary>
        static void Press(Control view, string text)
        {
            foreach (Control c in view.Controls)
            {
                if (c is Button && c.Text == text) ((Button)c).PerformClick();
                else Press(c, text);
            }
        }

        static BindingSource Search(WorkItem journal)
        {
            Press(journal.View, "Найти");
            Screens.Pump(() => journal.Presenter.View.BindingData.Count > 0);
            return journal.Presenter.View.BindingData;
        }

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
                rows.AddNew();
                for (int i = 0; i < cells.Length; i += 2)
                    grid.SetRowCellValue(rows.Count - 1, (string)cells[i], cells[i + 1]);
                grid.SetRowCellValue(rows.Count - 1, "Name", "Новая запись");
                Press(journal.View, "Сохранить");
                Assert.True(SmartApplication.Instance.CloseApplication());

                journal = Open(workItem);
                Assert.Contains("Новая запись", Search(journal).Cast<object>().Select(r => (string)r.GetType().GetProperty("Name").GetValue(r)));
                Assert.True(SmartApplication.Instance.CloseApplication());
            }
            finally { Close(journal); }
        }

        [Fact]
        public void TradeNameSavedFromItsCardIsListedInTheTradeNameDirectory()
        {
            WorkItem card = Screens.Create("DrugNameWorkItem", false), directory = null;
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    DrugName name = (DrugName)card.Presenter.View.BindingData.DataSource;
                    name.Name = "Энам";
                    name.LatinName = "Enam";
                    name.MnnId = 1;
                }));

                directory = Open("DrugDirectoryWorkItem", false);
                Screens.Pump(() => directory.Presenter.View.BindingData.Count > 0);
                Assert.Contains("Энам", directory.Presenter.View.BindingData.Cast<DrugName>().Select(d => d.Name));
            }
            finally { Close(card, directory); }
        }

        [Fact]
        public void CertificateSavedFromItsCardIsFoundAgainAndANumberIsRequired()
        {
            WorkItem card = Screens.Create("CertificateWorkItem");
            Certificate certificate = null;
            try
            {
                Assert.Equal(0, Save(card, delegate
                {
                    certificate = (Certificate)card.Presenter.View.BindingData.DataSource;
                    certificate.Number = "РОСС RU.0001";
                    certificate.RegisterOrganizationId = new Guid("00000000-0000-0000-0001-000000000001");
                }));
            }
            finally { Close(card); }
            Directory<CertificateView>.ClearCache();
            Assert.Equal(certificate.Id, Directory<CertificateView>.Get(Proxy.Instance, new Condition("_number", Comparison.Equal, "РОСС RU.0001")).Single().Id);

            Certificate blank = new Certificate(Proxy.Instance) { RegisterOrganizationId = certificate.RegisterOrganizationId };
            GALBERIX.ValidationErrors.BusinessLogicException refused = Assert.Throws<GALBERIX.ValidationErrors.BusinessLogicException>(() => blank.Save());
            Assert.Equal(new[] { "Необходимо указать номер сертификата" }, refused.ValidationResults.Select(r => r.Message));
        }
    }
}
