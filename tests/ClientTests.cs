/*
 * Drives the Windows Forms client against the server of ServerFixture. It covers a journal opened
 * in a tab and closed with the application, a card whose unsaved data keeps the application open,
 * the errors window, the login form refusing a bad password, and the updater, which merges a
 * downloaded update.xml into the program's config and closes its window when the server cannot be
 * reached. All tests share the SmartApplication singleton and its tab workspace, so any tab or
 * window a test leaves open would change the counts asserted in the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Client;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit builds one ServerFixture and shares it among all tests of this class.
    /// </summary>
    public class ClientTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// xUnit creates the class anew for each test, so the admin login runs before every one of
        /// them.
        /// </summary>
        public ClientTests()
        {
            Screens.Login("admin");
        }

        [Fact]
        public void JournalOpensInATabLoadsFromTheServerAndClosesWithTheApplication()
        {
            WorkItem journal = Screens.Create("MeasureUnitJournalWorkItem");
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(journal);

            // The count of exactly one tab holds only if no earlier test left a tab open.
            Assert.Equal(1, Screens.Tabs.TabPages.Count);
            Assert.Equal(journal.Caption, Screens.Tabs.SelectedTabPage.Text);
            // The rows arrive after the tab is shown, so the test pumps until the binding holds
            // some before reading them.
            Screens.Pump(() => journal.Presenter.View.BindingData.Count > 0);
            // Sorting the names keeps the assertion independent of the order in which the server
            // returns its seed data.
            Assert.Equal(new[] { "уп.", "фл." }, journal.Presenter.View.BindingData.Cast<MeasureUnit>().Select(u => u.Name).OrderBy(n => n));

            Assert.True(SmartApplication.Instance.CloseApplication());
            Assert.Equal(0, Screens.Tabs.TabPages.Count);
        }

        [Fact]
        public void ApplicationStaysOpenWhileAScreenKeepsUnsavedData()
        {
            WorkItem card = Screens.Create("DrugNameWorkItem", true);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(card);
            Screens.Pump(() => card.Presenter.View.BindingData.Count > 0);

            // closed starts as true, so the assertion below proves that CloseApplication itself
            // returned false.
            bool closed = true;
            // One message box comes up for the card's unsaved data, and the tab stays in the
            // workspace.
            Assert.Equal(1, Screens.ClosingMessageBoxes(() => closed = SmartApplication.Instance.CloseApplication()));
            Assert.False(closed);
            Assert.Equal(1, Screens.Tabs.TabPages.Count);

            // With the entity marked saved, the second close succeeds and removes the tab.
            card.Presenter.Entity.Saved = true;
            Assert.True(SmartApplication.Instance.CloseApplication());
            Assert.Equal(0, Screens.Tabs.TabPages.Count);
        }

        [Fact]
        public void ErrorsWindowListsEachMessageOrShowsTheHeaderAlone()
        {
            // The second result has a null message; the window lists it as «Системная ошибка».
            ValidationResults results = new ValidationResults();
            results.AddResult(new ValidationResult("Не задан врач", null, null, null, null));
            results.AddResult(new ValidationResult(null, null, null, null, null));
            SmartApplication.Instance.ShowErrors(null, "Невозможно выполнить операцию", results);
            SmartApplication.Instance.ShowErrors(null, "Сервер не найден");

            // The test takes windows[0] as the window with results and windows[1] as the
            // header-only one, in the order they were shown.
            DataErrorsForm[] windows = Application.OpenForms.OfType<DataErrorsForm>().ToArray();
            Assert.Equal(2, windows.Length);
            Assert.Equal(new[] { "Не задан врач", "Системная ошибка" }, windows[0].ErrorsListBox.Items.Cast<string>());
            Assert.True(windows[0].BackgroundForm.Visible);
            // Without results the list box is hidden and the header label carries the text alone.
            Assert.False(windows[1].ErrorsListBox.Visible);
            Assert.Equal("Сервер не найден", windows[1].HeaderLabel.Text);
            foreach (DataErrorsForm window in windows)
                window.Close();
        }

        [Fact]
        public void LoginFormRefusesAWrongPasswordAndStaysOpen()
        {
            using (AuthenticationForm form = new AuthenticationForm())
            {
                form.Show();
                // Controls are found by name, searching nested controls, and the first match is
                // used.
                Control login = form.Controls.Find("_loginEdit", true)[0];
                Control password = form.Controls.Find("_passwordEdit", true)[0];
                login.Text = "doctor";
                password.Text = "wrong";

                // The wrong password brings up one message box, the dialog result stays None so
                // the form remains open, and the password box is emptied.
                Assert.Equal(1, Screens.ClosingMessageBoxes(() => ((Button)form.Controls.Find("_okButton", true)[0]).PerformClick()));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(string.Empty, password.Text);
            }
        }

        /// <summary>The update.xml of a downloaded update adds its settings to the program's config beside those there, and a new section with what it holds.</summary>
        [Fact]
        public void UpdateAddsTheSettingsOfItsUpdateXmlToTheProgramsConfig()
        {
            UpdateManager.Updater updater = new UpdateManager.Updater();
            // The private field _tempDirName is read by reflection, so update.xml lands in the
            // folder under the startup path where the updater reads it.
            string folder = Path.Combine(Application.StartupPath, (string)typeof(UpdateManager.Updater).GetField("_tempDirName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(updater));
            string config = Application.ExecutablePath + ".config";
            // The config is kept as raw bytes so the finally block can restore it exactly,
            // whatever the merge wrote.
            byte[] kept = File.ReadAllBytes(config);
            System.IO.Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "update.xml"), "<configuration><appSettings><add key=\"UpdateCheck\" value=\"2\" /></appSettings><connectionStrings><add name=\"benefit\" connectionString=\"Data Source=localhost\" /></connectionStrings></configuration>");
            try
            {
                typeof(UpdateManager.Updater).GetMethod("UpdateAppConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(updater, null);
                XmlDocument merged = new XmlDocument();
                merged.Load(config);
                // The existing key address stays and the update's key follows it, so the merge
                // adds settings rather than replacing the section.
                Assert.Equal(new[] { "address", "UpdateCheck" }, merged.SelectNodes("/configuration/appSettings/add/@key").Cast<XmlNode>().Select(k => k.Value));
                // The null-conditional turns a missing node into a failed assertion instead of a
                // NullReferenceException.
                Assert.Equal("Data Source=localhost", merged.SelectSingleNode("/configuration/connectionStrings/add[@name='benefit']/@connectionString")?.Value);
            }
            finally
            {
                File.WriteAllBytes(config, kept);
                System.IO.Directory.Delete(folder, true);
            }
        }

        /// <summary>With the server unreachable the update check closes its window by itself.</summary>
        [Fact]
        public void UpdateCheckClosesItsWindowWhenTheServerIsUnreachable()
        {
            // Points the basic proxy at an address where no server answers.
            BasicProxy.Instance.ReOpen("http://127.0.0.1:9");
            int forced = 0;
            // After 20000 ms (20 seconds) the guard closes any update window still open and counts
            // it.
            Timer guard = new Timer { Interval = 20000 };
            guard.Tick += delegate
            {
                // ToList copies the windows first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (UpdateProgressWindow window in Application.OpenForms.OfType<UpdateProgressWindow>().ToList())
                {
                    window.Close();
                    forced++;
                }
            };
            guard.Start();
            // The finally block points the proxy back at the fixture's address, so later tests
            // reach the server again.
            try { new UpdateManager.Updater().Update(); }
            finally { guard.Dispose(); BasicProxy.Instance.ReOpen(ServerFixture.Address); }
            // Zero forced closes means the window closed by itself before the guard fired.
            Assert.Equal(0, forced);
        }
    }
}
