using System;
using System.Linq;
using System.Windows.Forms;
using Client;
using DevExpress.XtraTab;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;

namespace Tests
{
    public class ClientTests : IClassFixture<ServerFixture>
    {
        private static Form _mainForm;
        private static XtraTabControl _tabs;

        public ClientTests()
        {
            User.Instance.UserId = BasicProxy.Instance.Authenticate("admin", "admin")[0];
            User.Instance.LoadActions(Proxy.Instance);
            if (_mainForm != null)
                return;
            _mainForm = new Form();
            _tabs = new XtraTabControl { Dock = DockStyle.Fill };
            _mainForm.Controls.Add(_tabs);
            _mainForm.Show();
            SmartApplication.Instance.InitTabWorkspace(_tabs);
        }

        private static WorkItem Create(string workItem, params object[] args)
        {
            Type type = typeof(SmartApplication).Assembly.GetType("Client." + workItem, true);
            return (WorkItem)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args, null);
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action while a timer closes each message box the code shows; returns how many it closed.</summary>
        private static int ClosingMessageBoxes(System.Action action)
        {
            int closed = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    box.Close();
                    closed++;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return closed;
        }

        [Fact]
        public void JournalOpensInATabLoadsFromTheServerAndClosesWithTheApplication()
        {
            WorkItem journal = Create("MeasureUnitJournalWorkItem");
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(journal);

            Assert.Equal(1, _tabs.TabPages.Count);
            Assert.Equal(journal.Caption, _tabs.SelectedTabPage.Text);
            Pump(() => journal.Presenter.View.BindingData.Count > 0);
            Assert.Equal(new[] { "уп.", "фл." }, journal.Presenter.View.BindingData.Cast<MeasureUnit>().Select(u => u.Name).OrderBy(n => n));

            Assert.True(SmartApplication.Instance.CloseApplication());
            Assert.Equal(0, _tabs.TabPages.Count);
        }

        [Fact]
        public void ApplicationStaysOpenWhileAScreenKeepsUnsavedData()
        {
            WorkItem card = Create("DrugNameWorkItem", true);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(card);

            bool closed = true;
            Assert.Equal(1, ClosingMessageBoxes(() => closed = SmartApplication.Instance.CloseApplication()));
            Assert.False(closed);
            Assert.Equal(1, _tabs.TabPages.Count);

            card.Presenter.Entity.Saved = true;
            Assert.True(SmartApplication.Instance.CloseApplication());
            Assert.Equal(0, _tabs.TabPages.Count);
        }

        [Fact]
        public void ErrorsWindowListsEachMessageOrShowsTheHeaderAlone()
        {
            ValidationResults results = new ValidationResults();
            results.AddResult(new ValidationResult("Не задан врач", null, null, null, null));
            results.AddResult(new ValidationResult(null, null, null, null, null));
            SmartApplication.Instance.ShowErrors(null, "Невозможно выполнить операцию", results);
            SmartApplication.Instance.ShowErrors(null, "Сервер не найден");

            DataErrorsForm[] windows = Application.OpenForms.OfType<DataErrorsForm>().ToArray();
            Assert.Equal(2, windows.Length);
            Assert.Equal(new[] { "Не задан врач", "Системная ошибка" }, windows[0].ErrorsListBox.Items.Cast<string>());
            Assert.True(windows[0].BackgroundForm.Visible);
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
                Control login = form.Controls.Find("_loginEdit", true)[0];
                Control password = form.Controls.Find("_passwordEdit", true)[0];
                login.Text = "doctor";
                password.Text = "wrong";

                Assert.Equal(1, ClosingMessageBoxes(() => ((Button)form.Controls.Find("_okButton", true)[0]).PerformClick()));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal(string.Empty, password.Text);
            }
        }
    }
}
