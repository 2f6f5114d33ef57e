/*
 * Starts the client. It signs the user in, either silently from four GUID arguments or through a
 * login dialog, then runs the updater, loads the user's permitted actions from the service and
 * opens the main form. Each network step has a bounded retry. All unhandled exceptions go to one
 * handler, which logs the error, reports it to the service, offers a restart with the same
 * arguments and then kills the process.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;
using Controls;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.ServiceModel.Security;
using GALBERIX.DrugBenefit.ClientProxy;
using Client.VersionInfo;
using UpdateManager;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Client
{
    static class Program
    {
        /// <summary>
        /// Kept so HandleException can restart the application with the same command line.
        /// </summary>
        static string[] _args;

        [STAThread]
        static void Main(string[] args)
        {
            // Registered before anything else, so failures during sign-in and loading reach
            // HandleException too.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(AppDomainUnhandledException);
            Application.ThreadException +=
                new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

            _args = args;
            Debug.IndentSize = 8;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Runs before any form is created, so the login dialog already uses the Russian
            // localizers and ru-RU culture.
            DevExpressInit();

            bool issilent = false;
            // With exactly four arguments, each is parsed as a GUID. A parse failure is swallowed
            // and falls back to the login dialog, but any IDs assigned before the bad argument
            // remain set.
            if (args.Length == 4)
            {
                try
                {
                    User.Instance.UserId = new Guid(args[0]);
                    User.Instance.OrganizationId = new Guid(args[1]);
                    User.Instance.SubdivisionId = new Guid(args[2]);
                    User.Instance.OrganizationTypeId = new Guid(args[3]);
                    issilent = true;
                }
                catch
                {
                }
            }

            if (!issilent && !Authenticate())
            {
                return;
            }

            // When an update is found and its batch started, Main returns without showing the main
            // form.
            if (Update()) return;

            // The counter is both the retry count and the success flag. Success sets it to -1 and
            // ends the loop, while three CommunicationExceptions leave it at 0. Other exception
            // types are not caught here and propagate out of Main.
            int counter = 3;
            while (counter > 0)
            {
                try
                {
                    User.Instance.LoadActions(Proxy.Instance);
                    counter = -1;
                }
                catch (CommunicationException)
                {
                    counter--;
                }
            }

            if (counter != -1)
            {
                MessageBox.Show("Произошел сбой в соединении. Попробуйте войти чуть позже.", "Авторизация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (User.Instance.Actions.Count == 0)
            {
                MessageBox.Show("У вас нет прав на работу с системой.\nПриложение будет закрыто.", "Авторизация",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Release notes are shown only on a silent start; any failure in showing them is
            // ignored.
            if (issilent)
            {
                try
                {
                    ShowVersionInfo();
                }
                catch { }
            }

            MainForm mainForm = null;
            // A FaultException on the first or second attempt is retried. Any other exception, or
            // a third failure, shows the error (the Detail text for FaultException<string>) and
            // ends in HandleException.
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    mainForm = new MainForm();
                }
                catch (Exception ex)
                {
                    if ((ex is FaultException) && (i < 2)) continue;
                    string error = (ex is FaultException<string>) ? ((FaultException<string>)ex).Detail : ex.Message;
                    ShowErrors(error);
                    HandleException(new Exception("Произошла ошибка при открытии приложения", ex));
                    return;
                }
                break;
            }

            try
            {
                System.Windows.Forms.Application.Run(mainForm);
            }
            catch (Exception ex)
            {
                HandleException(new Exception("Application.Run exception", ex));
            }
        }

        static void ShowVersionInfo()
        {
            string zeroVersion = GetVersion().ToString();
            List<string> files = new List<string>();
            files.Add(string.Format("v{0}.all.htm", zeroVersion));
            if (User.Instance.Actions.Contains(ActionCode.EditUser))
            {
                files.Add(string.Format("v{0}.admin.htm", zeroVersion));
            }
            if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription))
            {
                files.Add(string.Format("v{0}.hcu.htm", zeroVersion));
            }
            if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription))
            {
                files.Add(string.Format("v{0}.pharmacy.htm", zeroVersion));
            }
            if (User.Instance.Actions.Contains(ActionCode.EditInvoiceCW))
            {
                files.Add(string.Format("v{0}.warehouse.htm", zeroVersion));
            }

            for (int i = 0; i < files.Count; i++)
            {
                files[i] = Path.Combine(Application.StartupPath, Path.Combine("VersionInfo", files[i]));
                if (!File.Exists(files[i]))
                {
                    // Stepping i back after a removal keeps the following item from being skipped.
                    files.RemoveAt(i); i--;
                }
            }
            // The dialog appears only if at least one note file exists.
            if (files.Count > 0)
            {
                VersionInfoForm dlg = new VersionInfoForm(files);
                dlg.ShowDialog();
            }
        }

        private static void ShowErrors(string message)
        {
            MessageBox.Show(message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private static void Application_ThreadException(object sender,
            System.Threading.ThreadExceptionEventArgs e)
        {
            HandleException(new Exception("ThreadException", e.Exception));
        }

        private static void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(new Exception("AppDomainUnhandledException", e.ExceptionObject as Exception));
        }

        /// <summary>
        /// Logs the exception with time, version, fault detail and stack trace, swallowing any
        /// logging failure. It then reports to the service and always ends the process, whether or
        /// not a restart was chosen.
        /// </summary>
        private static void HandleException(Exception ex)
        {
            string clientVersion = GetVersion().ToString();
            try
            {
                LogEntry log = new LogEntry();
                log.Message = "Time: " + DateTime.Now.ToString() + "\r\n";
                log.Message += "Version: " + clientVersion + "\r\n";
                log.Message += ex.Message + "\r\n";
                if ((ex is FaultException<string>) && (((FaultException<string>)ex).Detail != null))
                    log.Message += ((FaultException<string>)ex).Detail + "\r\n";
                log.Message += "Stack trace:\r\n" + ex.StackTrace;
                Logger.Write(log);
            }
            catch
            {
            }
            SendExceptionToService(ex, "Падение клиента");

            StringBuilder restartArgs;
            DialogResult res = MessageBox.Show(null, "Во время работы программы произошла неустранимая ошибка. Приложение будет закрыто. Вы хотите перезапустить приложение?",
                "Льгота " + clientVersion.Substring(0, clientVersion.LastIndexOf('.')),
                MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (res == DialogResult.Yes)
            {
                try
                {
                    restartArgs = new StringBuilder();
                    foreach (string arg in _args)
                    {
                        // Arguments are joined with single spaces, leaving a trailing space.
                        restartArgs.AppendFormat("{0} ", arg);
                    }
                    Process.Start(Application.ExecutablePath, restartArgs.ToString());
                }
                catch (Exception ex1)
                {
                    MessageBox.Show(null, "Произошла ошибка при попытке перезапустить приложение", "Ошибка",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Logger.Write(new LogEntry() { Message = ex1.Message + "\r\nStack trace:\r\n" + ex1.StackTrace });
                    }
                    catch
                    {
                    }
                }
            }

            Application.Exit();
            Thread.CurrentThread.IsBackground = true;

            // The kill ends the process even when Application.Exit leaves other threads or message
            // loops running.
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Walks the InnerException chain, outermost first. Each level adds its message, type,
        /// stack trace and any FaultException&lt;string&gt; detail, and levels are separated by a
        /// dashed line. Every failure is swallowed, so this method never throws.
        /// </summary>
        public static void SendExceptionToService(Exception ex, string category)
        {
            string clientVersion = GetVersion().ToString();
            try
            {
                string message = null;
                Exception curEx = ex;
                while (curEx != null)
                {
                    // The first pass only turns null into an empty string, so no separator comes
                    // before the outermost exception.
                    if (message == null) message = string.Empty;
                    else message += "\n---------------------\n";
                    message += string.Format("{0}\nException type: {1}\nStack trace: {2}",
                        curEx.Message, curEx.GetType().ToString(), curEx.StackTrace);
                    if (curEx is FaultException<string>)
                        message += "\nFaultException.Detail: " + ((FaultException<string>)curEx).Detail;
                    curEx = curEx.InnerException;
                }
                Proxy.Instance.AddClientActivityInfo(category, message, clientVersion, User.Instance.UserId);
            }
            catch { }
        }

        static bool Authenticate()
        {
            AuthenticationForm authenticationForm = new AuthenticationForm();
            DialogResult result = authenticationForm.ShowDialog();
            // Only OK counts as signed in; closing or cancelling the dialog makes Main exit.
            if (result == DialogResult.OK)
                return true;
            return false;
        }

        static void DevExpressInit()
        {
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new RusGridLocalizer();
            DevExpress.XtraEditors.Controls.Localizer.Active = new ControlLocalizer();
            DevExpress.XtraPrinting.Localization.PreviewLocalizer.Active = new PreviewRusLocalizer();

            // Culture and UI culture are set on the current thread only.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
        }

        static bool Update()
        {
            Updater updt = new Updater();
            updt.Update();
            // True is returned only when the updater reports Result after Update, and only after
            // its update batch has been started.
            if (updt.Result)
            {
                updt.ExecuteUpdateBatch();
                return true;
            }
            return false;
        }

        static Version GetVersion()
        {
            try
            {
                // Reads the version text from the file named version in the base directory. A
                // missing or unparsable file falls back to the entry assembly's version.
                return new Version(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version")));
            }
            catch
            {
                return System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            }
        }
    }
}
