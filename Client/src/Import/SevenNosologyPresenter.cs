/*
 * Imports the seven-nosology register on a BackgroundWorker. The view's DoImport starts the worker
 * with the file path. The worker reads the whole table through OLE DB, reports it to the view, and
 * then calls the service once per row, reporting each outcome. Progress reports are handled on the
 * UI thread and carry either the table or one row's state. Cancelling from the view or closing the
 * presenter only requests a stop, which the row loop checks between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.ServiceModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Reads the seven nosology register (a dBASE table with fio, dr and sn_pol) and sends it to
    /// the service one person at a time, reporting the outcome of each row to the view.
    /// </summary>
    class SevenNosologyPresenter : Presenter<ISevenNosologyView>
    {
        /// <summary>
        /// One worker serves every run; calling RunWorkerAsync while it is still busy throws
        /// InvalidOperationException.
        /// </summary>
        BackgroundWorker _worker = new BackgroundWorker();

        protected override string GetCaption()
        {
            return "Импорт (7 нозологий)";
        }

        /// <summary>
        /// Both worker flags must be true, or ReportProgress and CancelAsync would throw
        /// InvalidOperationException.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.DoImport += new Action<string>(TypedView_DoImport);
            TypedView.CancelImport += new EventHandler(TypedView_CancelImport);
            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        protected override void OnClosed()
        {
            // The current service call still finishes; the loop stops before the next row.
            _worker.CancelAsync();
            base.OnClosed();
        }

        void TypedView_CancelImport(object sender, EventArgs e)
        {
            _worker.CancelAsync();
        }

        void TypedView_DoImport(string path)
        {
            // The view switches to its running state before the worker starts, so it is ready
            // before the first report arrives.
            TypedView.SetRunState();
            TypedView.ShowProgress = true;
            _worker.RunWorkerAsync(path);
        }

        /// <summary>
        /// UserState is either the table read from the file or { row index, success, reason }.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The table report always comes first, so the view has rows to mark by index.
            DataTable table = e.UserState as DataTable;
            if (table != null)
            {
                TypedView.SetDataTable(table);
                return;
            }
            // A null reason means the service accepted the row.
            object[] state = (object[])e.UserState;
            TypedView.setState((int)state[0], (bool)state[1], (string)state[2]);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs after success, cancellation or failure alike, so the view always returns
            // to its stopped state.
            TypedView.ShowProgress = false;
            TypedView.SetStopState();
            if (e.Error != null)
            {
                // Service faults and business exceptions carry user-facing text and are shown as
                // they are. Any other exception, such as one thrown while opening or reading the
                // table, is replaced by a generic read-error message.
                if (e.Error is FaultException<string> || e.Error is BusinessLogicException)
                {
                    OnException(e.Error);
                }
                else
                {
                    OnException(new BusinessLogicException("Произошла ошибка при чтении базы 7 нозологий"));
                }
            }
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The path names a table file: its folder becomes the OLE DB data source and its name
            // without extension becomes the table name.
            string path = (string)e.Argument;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.Add("Provider", "VFPOLEDB");
            builder.Add("Data Source", Path.GetDirectoryName(path));
            builder.Add("Extended Properties", "dBASE IV");
            builder.Add("User ID", "Admin");
            builder.Add("Password", "");

            DataTable table = new DataTable();
            using (OleDbConnection conn = new OleDbConnection(builder.ConnectionString))
            {
                conn.Open();
                // Backquotes are removed so the name cannot end the quoted identifier; reg.dbf
                // gives SELECT `fio`, `dr`, `sn_pol` FROM `reg`.
                string query = String.Format("SELECT `fio`, `dr`, `sn_pol` FROM `{0}`",
                    Path.GetFileNameWithoutExtension(path).Replace("`", ""));
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(query, conn))
                {
                    adapter.Fill(table);
                }
            }
            // The values are copied before the table goes to the view, which then writes the
            // outcome columns on the UI thread.
            List<object[]> rows = new List<object[]>();
            foreach (DataRow row in table.Rows)
            {
                rows.Add(row.ItemArray);
            }
            // The percentage is always 0, because the reports carry meaning only in UserState.
            _worker.ReportProgress(0, table);

            // Rows left after a cancellation get no reported state.
            for (int i = 0; i < rows.Count && !_worker.CancellationPending; i++)
            {
                string reason = null;
                // Exceptions other than the three caught kinds end the whole run and arrive in
                // worker_RunWorkerCompleted as e.Error.
                try
                {
                    // The first row of a run is flagged so the service can start a new register.
                    Proxy.Instance.ImportSevenNosology(Convert.ToString(rows[i][0]).Trim(), Convert.ToDateTime(rows[i][1]),
                        Convert.ToString(rows[i][2]).Trim(), i == 0, User.Instance.UserId);
                }
                catch (BusinessLogicException ex)
                {
                    reason = ex.Message;
                }
                catch (FaultException<string> ex)
                {
                    reason = ex.Detail;
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
                {
                    // An empty dr field arrives as DBNull, which Convert.ToDateTime rejects with
                    // InvalidCastException, and unparsable text throws FormatException; both cases
                    // count as a wrong birth date.
                    reason = "Неверная дата рождения";
                }
                // Each outcome is reported right after its call, so the view marks the rows in
                // file order.
                _worker.ReportProgress(0, new object[] { i, reason == null, reason });
            }
        }
    }
}
