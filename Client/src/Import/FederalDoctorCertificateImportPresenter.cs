/*
 * Imports doctor certificate records from a dBase table file into the service, running the read on
 * a BackgroundWorker. Starting an import resets the shared counters and hands the file path to
 * worker_DoWork, which reads rows, looks up the organization name by OGRN and sends records to the
 * service in batches of 50. The results of each batch travel through ReportProgress to
 * worker_ProgressChanged, which adds them to the running totals and passes the failed records to
 * the view. worker_RunWorkerCompleted restores the view and reports any error. Cancelling or
 * closing only sets a flag that the read loop checks between rows.
 */
namespace Client {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GALBERIX.DrugBenefit;
    using GALBERIX.DrugBenefit.ClientProxy;
    using GALBERIX.DrugBenefit.Entities;
    using GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate;
    using System.IO;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Collections.Generic;
    using GALBERIX.ValidationErrors;
    using System.ServiceModel;


    class FederalDoctorCertificateImportPresenter : Presenter<IFederalDoctorCertificateImportView> {
        BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// Running totals across all batches of one import. They are reset in TypedView_StartImport
        /// and updated only in worker_ProgressChanged. _count counts every result, OK ones
        /// included, and each of the others counts one result kind.
        /// </summary>
        int _count;
        int _other;
        int _employeeJobNotFound;
        int _employeeNotFound;
        int _hcuNotFound;
        int _tooManyEmployeesFound;
        /// <summary>
        /// Counts IdenticalCertificateExists results, which are totalled but not listed as problem
        /// records.
        /// </summary>
        int _notActual;

        public FederalDoctorCertificateImportPresenter() {
        }

        protected override string GetCaption() {
            return "Импорт лицензий врачей";
        }

        protected override void OnViewSet() {
            base.OnViewSet();
            base.TypedView.StartImport += new Action<string>(TypedView_StartImport);
            base.TypedView.CancelImport += new EventHandler(TypedView_CancelImport);
            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            // Both flags are required, because ReportProgress and CancelAsync throw
            // InvalidOperationException without them.
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        protected override void OnClosed() {
            // Only requests cancellation. The worker stops at its next row check, so a service
            // call already in progress still completes.
            _worker.CancelAsync();
            base.OnClosed();
        }

        void TypedView_CancelImport(object sender, EventArgs e) {
            _worker.CancelAsync();
        }

        void TypedView_StartImport(string path) {
            TypedView.SetRunState();
            // The totals are reset here, before the worker starts, because worker_ProgressChanged
            // keeps adding to them across batches.
            _count = 0;
            _other = 0;
            _employeeJobNotFound = 0;
            _hcuNotFound = 0;
            _employeeNotFound = 0;
            _tooManyEmployeesFound = 0;
            _notActual = 0;
            TypedView.ShowProgress = true;
            // The path becomes e.Argument in worker_DoWork. RunWorkerAsync throws if the previous
            // import is still running.
            _worker.RunWorkerAsync(path);
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // UserState is the object[] { results, problemList } built in worker_DoWork: index 0
            // holds every result of one batch, and index 1 holds only the records that failed.
            List<ImportResult> results = (List<ImportResult>)((object[])e.UserState)[0];
            List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record> prescriptions = (List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record>)((object[])e.UserState)[1];
            foreach (ImportResult r in results) {
                _count++;
                switch (r) {
                    case ImportResult.HcuNotFound:
                        _hcuNotFound++;
                        break;
                    case ImportResult.EmployeeNotFound:
                        _employeeNotFound++;
                        break;
                    case ImportResult.EmployeeJobNotFound:
                        _employeeJobNotFound++;
                        break;
                    case ImportResult.TooManyEmployeesFound:
                        _tooManyEmployeesFound++;
                        break;
                    case ImportResult.IdenticalCertificateExists:
                        _notActual++;
                        break;
                    case ImportResult.Other:
                        _other++;
                        break;
                    default:
                        break;
                }
            }

            // The counts are cumulative, but prescriptions holds only the problem records of the
            // current batch.
            TypedView.SetStatistics(_count, _other, _employeeJobNotFound, _employeeNotFound, _hcuNotFound, _tooManyEmployeesFound, _notActual, prescriptions);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            TypedView.ShowProgress = false;
            TypedView.SetStopState();
            // Service faults with a string detail and business errors are shown as they are. Any
            // other exception, such as a failed OLE DB read, is replaced by a generic read error.
            if (e.Error != null) {
                if (e.Error is FaultException<string> || e.Error is BusinessLogicException) {
                    OnException(e.Error);
                } else {
                    OnException(new BusinessLogicException("Произошла ошибка при чтении базы врачей"));
                }
            }
        }

        void worker_DoWork(object sender, DoWorkEventArgs e) {
            string path = (string)e.Argument;
            // The Data Source is the folder of the file and the table is named by the file name,
            // so for C:\data\doctors.dbf the query reads table doctors in C:\data.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.Add("Provider", "VFPOLEDB");
            builder.Add("Data Source", Path.GetDirectoryName(path));
            builder.Add("Extended Properties", "dBASE IV");
            builder.Add("User ID", "Admin");
            builder.Add("Password", "");

            using (DbConnection conn = new OleDbConnection(builder.ConnectionString)) {
                conn.Open();
                // Backticks are stripped from the table name because the query wraps it in
                // backticks. The columns are read by position below, so their order here must not
                // change.
                string query = String.Format(
@"SELECT
	`fam_v`, `im_v`, `ot_v`
	,`c_ogrn`, `prvd`, `d_ser`
	,`date_b`
	,`date_e`
	,`tab_n`
FROM `{0}`", Path.GetFileNameWithoutExtension(path).Replace("`", ""));

                using (OleDbCommand cmd = new OleDbCommand(query, (OleDbConnection)conn)) {
                    OleDbDataReader reader = cmd.ExecuteReader();

                    int counter = 0;

                    List<Record> list = new List<Record>();

                    try {
                        // Cancellation is checked only between rows. After a cancel, records read
                        // since the last full batch are never sent.
                        while (reader.Read() && !_worker.CancellationPending) {
                            Record record = new Record();
                            // Columns 0 to 6 and 8 are read without a null check, so a null in any
                            // of them throws and ends the import with the generic error.
                            record.LastName = reader.GetString(0).Trim();
                            record.FirstName = reader.GetString(1).Trim(); ;
                            record.SecondName = reader.GetString(2).Trim(); ;
                            record.HcuOgrn = reader.GetString(3).Trim(); ;
                            record.JobCode = reader.GetDecimal(4).ToString(); ;
                            record.CertificateStart = reader.GetDateTime(5);
                            record.OrderStart = reader.GetDateTime(6);
                            if (!reader.IsDBNull(7)) {
                                record.OrderFinish = reader.GetDateTime(7);
                            }
                            // Dates earlier than 1 January 1900 count as no end date; for example,
                            // 1899-12-30 becomes null.
                            if (record.OrderFinish != null && record.OrderFinish.Value.CompareTo(new DateTime(1900, 1, 1)) < 0) {
                                record.OrderFinish = null;
                            }

                            record.EmployeeNo = reader.GetDecimal(8).ToString(); ;

                            // The name is set only when exactly one organization has this OGRN; no
                            // match or several matches leave HcuName unset. This costs one service
                            // call per record.
                            if (!String.IsNullOrEmpty(record.HcuOgrn)) {
                                List<Organization> orgs = Directory<Organization>
                                    .Get(Proxy.Instance, new Condition("_ogrn", Comparison.Equal, record.HcuOgrn));
                                if (orgs.Count == 1) {
                                    record.HcuName = orgs[0].FullName;
                                }
                            }

                            list.Add(record);
                            counter++;

                            // Every 50th row sends the collected batch. With 120 rows, batches go
                            // out at rows 50 and 100, and the last 20 are sent after the loop.
                            if (counter % 50 == 0) {
                                List<ImportResult> results = Proxy.Instance.AddFederalDoctorCertificates(list, GALBERIX.DrugBenefit.Entities.User.Instance.UserId);
                                List<Record> problemList = new List<Record>();
                                // results[i] is paired with list[i], so the service must return
                                // its results in the order of the submitted records.
                                for (int i = 0; i < results.Count; i++) {
                                    if (results[i] != ImportResult.OK
                                            //обрабатываем ошибку IdenticalCertificateExists 
                                            //потому что таких случаев в нашей базе немало и нужно вывести статистику, чтобы проверить все ли в порядке.
                                            && results[i] != ImportResult.IdenticalCertificateExists) {
                                        list[i].ImportResult = results[i];
                                        problemList.Add(list[i]);
                                    }
                                }
                                // results and problemList are new for each batch, so the progress
                                // handler can read them while the worker continues. Clearing list
                                // afterwards leaves problemList intact, since it holds the records
                                // themselves.
                                _worker.ReportProgress(0, new object[] { results, problemList });
                                list.Clear();
                            }
                        }

                        // Sends the remainder when the row count is not a multiple of 50. With
                        // exactly 100 rows the remainder is 0 and nothing is sent, because list is
                        // already empty.
                        if (counter % 50 > 0 && !_worker.CancellationPending) {
                            List<ImportResult> results = Proxy.Instance.AddFederalDoctorCertificates(list, GALBERIX.DrugBenefit.Entities.User.Instance.UserId);
                            List<Record> problemList = new List<Record>();
                            for (int i = 0; i < results.Count; i++) {
                                if (results[i] != ImportResult.OK
                                        && results[i] != ImportResult.IdenticalCertificateExists) {
                                    list[i].ImportResult = results[i];
                                    problemList.Add(list[i]);
                                }
                            }
                            _worker.ReportProgress(0, new object[] { results, problemList });
                        }
                    } catch {
                        throw;
                    }
                }
            }
        }
    }
}
