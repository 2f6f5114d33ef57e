/*
 * Drives the client's UI from tests. Login authenticates a seed account, fills the shared User
 * from the returned ids, and on its first call builds a main form with a tab control, handing both
 * to SmartApplication as workspaces. Create builds a client work item by type name through
 * reflection, Pump runs the message loop until a condition holds, and ClosingMessageBoxes closes
 * message boxes while an action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Client;
using DevExpress.XtraTab;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace Tests
{
    /// <summary>The client's screens as the main window opens them: sign-in, the tab workspace, work items by name.</summary>
    public static class Screens
    {
        /// <summary>
        /// Created on the first Login only; later calls just re-authenticate.
        /// </summary>
        private static Form _mainForm;
        private static XtraTabControl _tabs;

        public static XtraTabControl Tabs
        {
            get { return _tabs; }
        }

        /// <summary>Signs in as a seed account (password = login) and opens the main window's tab workspace once.</summary>
        public static void Login(string login)
        {
            // Ids are read by position as user, organization, subdivision, organization type; a
            // list shorter than four throws.
            List<Guid> ids = BasicProxy.Instance.Authenticate(login, login);
            User.Instance.UserId = ids[0];
            User.Instance.OrganizationId = ids[1];
            User.Instance.SubdivisionId = ids[2];
            User.Instance.OrganizationTypeId = ids[3];
            User.Instance.LoadActions(Proxy.Instance);
            if (_mainForm != null)
                return;
            _mainForm = new Form();
            _tabs = new XtraTabControl { Dock = DockStyle.Fill };
            _mainForm.Controls.Add(_tabs);
            _mainForm.Show();
            SmartApplication.Instance.InitTabWorkspace(_tabs);
            SmartApplication.Instance.InitWindowWorkspace(_mainForm);
        }

        public static WorkItem Create(string workItem, params object[] args)
        {
            // The name is relative to the Client namespace, so "Foo" resolves Client.Foo; an
            // unknown name throws.
            Type type = typeof(SmartApplication).Assembly.GetType("Client." + workItem, true);
            return (WorkItem)Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args, null);
        }

        public static void Pump(Func<bool> done)
        {
            // Stops after 300 rounds of 20 ms, about six seconds, without any timeout signal.
            for (int i = 0; i < 300 && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action while a timer closes each message box the code shows; returns how many it closed.</summary>
        public static int ClosingMessageBoxes(System.Action action)
        {
            int closed = 0;
            Timer timer = new Timer { Interval = 100 };
            // A WinForms Timer ticks on the UI thread, so it still fires inside a modal box's own
            // message loop.
            timer.Tick += delegate
            {
                // The ToList copy matters because closing a form changes OpenForms
                // mid-enumeration.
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
    }
}
