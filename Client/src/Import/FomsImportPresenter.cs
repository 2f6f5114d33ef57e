/*
 * Reads policy rows from a dBASE/FoxPro table on a background worker and uploads them to the
 * server in compressed batches, showing running per-record outcome counts in the view. Starting an
 * import from the view resets the counters and passes the file path and start row to the worker.
 * The worker opens an OLE DB connection on the file's folder and places the upload between
 * InitFomsImport and FinishFomsImport calls on the proxy. Each batch's server results go through
 * ReportProgress to the statistics handler, and the completion handler restores the idle view and
 * reports errors. Cancel and close only request cancellation, which the read loop checks on each
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities.Import.Foms;
using GALBERIX.DrugBenefit.ClientProxy;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.DrugBenefit.Entities.Directories.Framework;

namespace Client
{
    class FomsImportPresenter : Presenter<IFomsImportView>
    {

        /// <summary>
        /// Running totals of per-record outcomes, reset when an import starts and changed only in
        /// worker_ProgressChanged; _count counts every result, including those matching none of the
        /// four categories.
        /// </summary>
        private int _count = 0;
        private int _other = 0;
        private int _personNotFound = 0;
        private int _doublePersons = 0;
        private int _doublePatients = 0;

        /// <summary>
        /// One worker is reused for every import; RunWorkerAsync throws InvalidOperationException
        /// if the previous run is still busy.
        /// </summary>
        private BackgroundWorker _worker = new BackgroundWorker();

        public FomsImportPresenter() : base()
        {
        }

        protected override string GetCaption()
        {
            return "Импорт страховых полисов из базы ФОМС";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.ShowProgress = false;

            TypedView.FomsImport += new FomsImportEventHandler(TypedView_FomsImport);
            TypedView.CancelImport += new EventHandler(TypedView_CancelImport);

            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        protected override void OnClosed()
        {
            // Only requests cancellation: the read loop stops at its next row check, and
            // FinishFomsImport still runs in the worker's finally block.
            _worker.CancelAsync();
            base.OnClosed();
        }

        void TypedView_CancelImport(object sender, EventArgs e)
        {
            _worker.CancelAsync();
        }

        void TypedView_FomsImport(string path, int startRow)
        {
            TypedView.ShowProgress = true;
            TypedView.SetRunState();
            _count = 0;
            _other = 0;
            _personNotFound = 0;
            _doublePatients = 0;
            _doublePersons = 0;

            // Path and start row travel as an object array that worker_DoWork unpacks by position,
            // so the order here must match indexes 0 and 1 there.
            _worker.RunWorkerAsync(new object[] { path, startRow });
        }

        /// <summary>
        /// Runs once per uploaded batch with the list the server returned; e.g. results
        /// [PersonNotFound, Other, DoublePatients] add 3 to _count and 1 to each of those three
        /// totals, while a value outside the four cases only raises _count.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            List<ImportResult> result = (List<ImportResult>)e.UserState;
            foreach (ImportResult res in result)
            {
                switch (res)
                {
                    case ImportResult.DoublePatients:
                        _doublePatients++;
                        break;
                    case ImportResult.DoublePersons:
                        _doublePersons++;
                        break;
                    case ImportResult.PersonNotFound:
                        _personNotFound++;
                        break;
                    case ImportResult.Other:
                        _other++;
                        break;
                    default:
                        break;
                }
                _count++;
            }
            TypedView.SetStatistics(_count, _other, _personNotFound, _doublePersons, _doublePatients);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TypedView.SetStopState();
            TypedView.ShowProgress = false;
            // Errors thrown in worker_DoWork, including a retry the user declined in TrySend,
            // arrive here; server faults and BusinessLogicException are shown unchanged, anything
            // else such as an OLE DB read error is replaced by a general message. Cancellation
            // sets no error, so it ends without a message.
            if (e.Error != null)
            {
                if (e.Error is FaultException<string> || e.Error is BusinessLogicException)
                {
                    OnException(e.Error);
                }
                else
                {
                    OnException(new BusinessLogicException("Произошла ошибка при чтении базы ФОМС"));
                }
            }
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string path = (string)((object[])e.Argument)[0];
            int startRow = (int)((object[])e.Argument)[1];

            // The chosen file's folder is the data source, and the file name without extension
            // becomes the table name in the query below.
            System.Data.Common.DbConnectionStringBuilder connectionStringBuilder = new DbConnectionStringBuilder();
            connectionStringBuilder.Add("Provider", "VFPOLEDB");
            connectionStringBuilder.Add("Data Source", System.IO.Path.GetDirectoryName(path));
            connectionStringBuilder.Add("Extended Properties", "dBASE IV");
            connectionStringBuilder.Add("User ID", "Admin");
            connectionStringBuilder.Add("Password", "");

            using (DbConnection readConnection = new System.Data.OleDb.OleDbConnection(connectionStringBuilder.ConnectionString))
            {
                readConnection.Open();
                String query = String.Format("SELECT `npol_txt`, `fio`, `pol`, `drogd` FROM {0}", System.IO.Path.GetFileNameWithoutExtension(path));

                using (System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(query, (System.Data.OleDb.OleDbConnection)readConnection))
                {
                    System.Data.OleDb.OleDbDataReader reader = command.ExecuteReader();
                    int count = 0;
                    List<Record> records = new List<Record>();
                    try
                    {
                        // The server is told an import is starting before any row is read; the
                        // finally block pairs this with FinishFomsImport whether the loop ends
                        // normally, by cancellation or by an exception.
                        Proxy.Instance.InitFomsImport(User.Instance.UserId);

                        // count is the 1-based number of every row read, including rows skipped
                        // before startRow; Read() is evaluated before the cancellation check.
                        while (reader.Read() && !_worker.CancellationPending)
                        {
                            count++;
                            if (count >= startRow)
                            {
                                Record record = new Record();
                                record.PolicyNumber = reader.GetString(0);
                                record.Fio = reader.GetString(1).Trim();
                                record.Sex = reader.GetString(2).Trim();
                                record.DateOfBirth = reader.GetDateTime(3);
                                record.Snils = "";
                                record.Fio = MakeFioCase(record.Fio);

                                records.Add(record);
                                // Batches are cut on the row number, not on the list size: with
                                // startRow 250 the first batch, sent at row 400, holds 151 records
                                // and later ones hold 400.
                                if ((count % 400) == 0)
                                {
                                    List<ImportResult> res = TrySend(records);
                                    _worker.ReportProgress(0, res);
                                    records.Clear();
                                }
                            }
                        }

                        // Sends the remainder when the last row number is not a multiple of 400;
                        // when it is, that batch was already sent and cleared. After cancellation
                        // any unsent records are dropped.
                        if ((count % 400) > 0 && !_worker.CancellationPending)
                        {
                            List<ImportResult> res = TrySend(records);
                            _worker.ReportProgress(0, res);
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Errors here are swallowed so they cannot replace the exception that
                        // ended the import.
                        try
                        {
                            Proxy.Instance.FinishFomsImport(User.Instance.UserId);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resends the same batch until it succeeds: the first two failures retry silently, from
        /// the third on the user is asked after each failure, and any answer but Yes rethrows the
        /// last error to worker_DoWork.
        /// </summary>
        private List<ImportResult> TrySend(List<Record> records)
        {
            int errorCount = 0;
            while (true)
            {
                try
                {
                    // компресс
                    List<ImportResult> res = Proxy.Instance.AddFomsPoliciesCompressed(CompressHelper.CompressList<Record>(records, null), User.Instance.UserId);

                    return res;
                }
                catch
                {
                    errorCount++;
                    if (errorCount > 2)
                    {
                        DialogResult dr = MessageBox.Show("При загрузке полисов в базу на сервере произошла ошибка. Повторить попытку загрузки?", "Льгота 2: ошибка", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr != DialogResult.Yes)
                        {
                            throw;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Capitalizes the first letter of each space-separated word, lowercases the rest and
        /// rejoins the words with single spaces; e.g. "SMITH  j" becomes "Smith J", and the
        /// trailing space added after the last word is trimmed off.
        /// </summary>
        private string MakeFioCase(string fio)
        {
            StringBuilder result = new StringBuilder();
            string[] fios = fio.Split(new char[] {' '}, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in fios)
            {
                if (str.Length > 1)
                {
                    result.Append(str.Substring(0, 1).ToUpper());
                    result.Append(str.Substring(1).ToLower());
                }
                else if (str.Length == 0)
                {
                    continue;
                }
                else
                {
                    result.Append(str.ToUpper());
                }
                result.Append(' ');
            }
            return result.ToString().Trim();
        }
    }
}
