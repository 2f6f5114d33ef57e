/*
 * Reads prescription rows from a dBASE table through the VFPOLEDB OLE DB provider on a background
 * worker, sends them to the benefit service in batches, and shows running totals and problem rows
 * in the view. StartImport from the view resets the counters and starts the worker with the file
 * path. worker_DoWork turns each row into a Prescription with ReadPrescriptionData, calls
 * AddEfarmaPrescriptions per batch, and reports each batch's results and problem rows through
 * ReportProgress. worker_ProgressChanged runs on the thread that started the worker and adds each
 * batch to _count and _other. worker_RunWorkerCompleted restores the view and turns errors into a
 * message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using GALBERIX.DrugBenefit;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities.Import.Prescriptions;
using GALBERIX.DrugBenefit.Entities;
using System.Collections.Generic;
using GALBERIX.ValidationErrors;
using Prescription = GALBERIX.DrugBenefit.Entities.Import.Prescriptions.Prescription;

namespace Client {
    /// <summary>
    /// Imports prescriptions from a dBASE table in batches of 50, counting lookup failures together
    /// as one "other" figure.
    /// </summary>
    class EfarmaPrescriptionImportPresenter : Presenter<IEfarmaPrescriptionImportView> {
        /// <summary>
        /// One worker is reused for every run; RunWorkerAsync throws if StartImport is raised while
        /// a run is still busy.
        /// </summary>
        BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// _count totals every result of a run and _other the lookup failures; both are reset in
        /// TypedView_StartImport and changed only in worker_ProgressChanged, so they add up across
        /// batches.
        /// </summary>
        int _count;
        int _other;

        public EfarmaPrescriptionImportPresenter() {
        }

        protected override string GetCaption() {
            return "Импорт рецептов";
        }

        protected override void OnViewSet() {
            base.OnViewSet();
            // Handlers are attached here, so the presenter must get its view before an import can
            // start.
            base.TypedView.StartImport += new Action<string>(TypedView_StartImport);
            base.TypedView.CancelImport += new EventHandler(TypedView_CancelImport);
            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        protected override void OnClosed() {
            // Closing only requests cancellation; a batch call already waiting on the service
            // still finishes.
            _worker.CancelAsync();
            base.OnClosed();
        }

        void TypedView_CancelImport(object sender, EventArgs e) {
            _worker.CancelAsync();
        }

        void TypedView_StartImport(string path) {
            TypedView.SetRunState();
            // Counters are reset before RunWorkerAsync so that no progress report can arrive
            // before the reset.
            _count = 0;
            _other = 0;
            TypedView.ShowProgress = true;
            // Clears the view's statistics before the run so figures from a previous run are not
            // shown.
            TypedView.SetStatistics(0, 0, null);
            _worker.RunWorkerAsync(path);
        }

        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // UserState is the object[] built in worker_DoWork: index 0 holds the full result list
            // of a batch, and index 1 holds only the rows with problems, each with ImportResult
            // set.
            List<ImportResult> results = (List<ImportResult>)((object[])e.UserState)[0];
            List<Prescription> prescriptions = (List<Prescription>)((object[])e.UserState)[1];
            foreach (ImportResult r in results) {
                _count++;
                // All listed lookup failures are summed into _other; AlreadyInserted and other
                // results only add to the total.
                switch (r) {
                    case ImportResult.OrganizationNotFound:
                        _other++;
                        break;
                    case ImportResult.DiseaseNotFound:
                        _other++;
                        break;
                    case ImportResult.BenefitNotFound:
                        _other++;
                        break;
                    case ImportResult.BenefitCategoryNotFound:
                        _other++;
                        break;
                    case ImportResult.DoctorNotFound:
                        _other++;
                        break;
                    case ImportResult.DrugNotFound:
                        _other++;
                        break;
                    case ImportResult.PersonNotFound:
                        _other++;
                        break;
                    default:
                        break;
                }
            }

            // The counts cover the whole run so far, but the prescriptions list holds only the
            // latest batch's problem rows.
            TypedView.SetStatistics(_count, _other, prescriptions);
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            TypedView.ShowProgress = false;
            TypedView.SetStopState();
            if (e.Error != null) {
                // Service faults and business errors are shown as they are; anything else, such as
                // reader, parse or cast failures, becomes one generic message about reading the
                // prescription database.
                if (e.Error is FaultException<string> || e.Error is BusinessLogicException) {
                    OnException(e.Error);
                } else {
                    OnException(new BusinessLogicException("Произошла ошибка при чтении базы рецептов"));
                }
            }
        }

        void worker_DoWork(object sender, DoWorkEventArgs e) {
            string path = (string)e.Argument;
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.Add("Provider", "VFPOLEDB");
            // The folder is the data source and the file name without extension is the table, so
            // the path must point at a file inside the table folder.
            builder.Add("Data Source", Path.GetDirectoryName(path));
            builder.Add("Extended Properties", "dBASE IV");
            builder.Add("User ID", "Admin");
            builder.Add("Password", "");

            using (DbConnection conn = new OleDbConnection(builder.ConnectionString)) {
                conn.Open();
                // Backticks are stripped from the table name so it cannot close the quoted
                // identifier; the column order here is the order ReadPrescriptionData reads by
                // position.
                string query = String.Format(
@"SELECT
						`c_ogrn`,`ss`,`sn_pol`,`fam`,`im`,`ot`,`w`,`dr`
						,`c_kat`,`fam_v`,`im_v`,`ot_v`
						,`c_ls`,`doz_ls`,`ds`,`sn_lr`,`date_vr`,`kv_all`,`signa`,`ud`
					FROM `{0}`", Path.GetFileNameWithoutExtension(path).Replace("`", ""));

                using (OleDbCommand cmd = new OleDbCommand(query, (OleDbConnection)conn)) {
                    OleDbDataReader reader = cmd.ExecuteReader();
                    int counter = 0;

                    List<Prescription> list = new List<Prescription>();

                    try {
                        // Read runs before the cancellation check, so a row fetched after a cancel
                        // request is dropped unprocessed.
                        while (reader.Read() && !_worker.CancellationPending) {
                            Prescription record = ReadPrescriptionData(reader);
                            list.Add(record);
                            counter++;

                            // Sends every 50th row; e.g. 120 rows give batches at rows 50 and 100
                            // and a final batch of 20 after the loop.
                            if (counter % 50 == 0) {
                                // Results are matched to rows by position, so the service must
                                // return one result per prescription in the same order.
                                List<ImportResult> results = Proxy.Instance.AddEfarmaPrescriptions(list, GALBERIX.DrugBenefit.Entities.User.Instance.UserId);
                                List<Prescription> problemList = new List<Prescription>();
                                for (int i = 0; i < results.Count; i++) {
                                    // Already-inserted prescriptions are not problems, so
                                    // re-importing the same file lists no errors for them.
                                    if (results[i] != ImportResult.Add && results[i] != ImportResult.Update) {
                                        list[i].ImportResult = results[i];
                                        problemList.Add(list[i]);
                                    }
                                }
                                // ReportProgress is asynchronous, so the shared list is not
                                // passed; problemList is a new list, and clearing list afterwards
                                // does not empty what the handler receives.
                                _worker.ReportProgress(0, new object[] { results, problemList });
                                list.Clear();
                            }
                        }

                        // Leftover rows below 50 are sent once, unless cancellation was requested.
                        if (counter % 50 > 0 && !_worker.CancellationPending) {
                            List<ImportResult> results = Proxy.Instance.AddEfarmaPrescriptions(list, GALBERIX.DrugBenefit.Entities.User.Instance.UserId);
                            List<Prescription> problemList = new List<Prescription>();
                            for (int i = 0; i < results.Count; i++) {
                                if (results[i] != ImportResult.Add && results[i] != ImportResult.Update) {
                                    list[i].ImportResult = results[i];
                                    problemList.Add(list[i]);
                                }
                            }
                            _worker.ReportProgress(0, new object[] { results, problemList });
                        }
                    } catch {
                        // The rethrown exception ends DoWork and reaches worker_RunWorkerCompleted
                        // as e.Error.
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reads one row by column position, so the column order must match the SELECT above.
        /// </summary>
        Prescription ReadPrescriptionData(OleDbDataReader reader){
            Prescription presc = new Prescription();
            // GetString, GetDecimal, GetDateTime and GetBoolean throw on NULL, so any empty column
            // in a row ends the import.
            presc.HcuOGRN = reader.GetString(0).Trim();
            // Spaces and dashes are removed from the SNILS, leaving its digits only.
            presc.Snils = reader.GetString(1).Trim().Replace(" ","").Replace("-","");
            presc.PolicyNumber = reader.GetString(2).Trim();
            if (presc.PolicyNumber.Contains(" ")){
                // Keeps the text after the last space; e.g. "12 345678" gives "345678".
                presc.PolicyNumber = presc.PolicyNumber.Substring(presc.PolicyNumber.LastIndexOf(' ') + 1);
            }
            // Names are recased with MakePascalCase after trimming; e.g. "  PETROV " gives
            // "Petrov".
            presc.LastName = MakePascalCase(reader.GetString(3).Trim());
            presc.FirstName = MakePascalCase(reader.GetString(4).Trim());
            presc.SecondName = MakePascalCase(reader.GetString(5).Trim());
            presc.Sex = reader.GetString(6).Trim();
            // Date of birth is stored as text and parsed with the current culture; an unparseable
            // value throws and ends the import.
            presc.DateOfBirth = DateTime.Parse(reader.GetString(7));
            presc.BenefitCode = reader.GetString(8).Trim();
            presc.DoctorLastName = MakePascalCase(reader.GetString(9).Trim());
            presc.DoctorFirstName = MakePascalCase(reader.GetString(10).Trim());
            presc.DoctorSecondName = MakePascalCase(reader.GetString(11).Trim());
            // The drug id arrives as a decimal and the cast to int drops any fraction; e.g. 15.0
            // gives 15.
            presc.DrugId = (int)reader.GetDecimal(12);
            presc.DrugDosage = reader.GetString(13).Trim();
            presc.DiseaseCode = reader.GetString(14).Trim();
            string presNum = reader.GetString(15).Trim();
            // Split as series = first four characters and number = everything from index 5,
            // skipping the separator; e.g. "1234 567890" gives "1234" and "567890". Values of six
            // characters or fewer leave both empty.
            if (presNum.Length > 6){
                presc.PrescriptionSeries = presNum.Substring(0, 4);
                // The number part is trimmed again in case more separator spaces follow the
                // series.
                presc.PrescriptionNumber = presNum.Substring(5, presNum.Length - 5).Trim();
            }
            // Unlike the date of birth, the write-out date is read as a typed date and needs no
            // culture-dependent parsing.
            presc.WriteOutDate = reader.GetDateTime(16);
            presc.Count = reader.GetDecimal(17);
            presc.ApplicationMethod = reader.GetString(18).Trim();
            // The final column is read as a boolean flag.
            presc.Deleted = reader.GetBoolean(19);
            return presc;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest; e.g. "IVANOV" gives "Ivanov".
        /// Empty input is returned as is.
        /// </summary>
        string MakePascalCase(string text){
            StringBuilder result = new StringBuilder();
            if (text.Length > 1){
                result.Append(text.Substring(0, 1).ToUpper());
                result.Append(text.Substring(1).ToLower());
            }else if (text.Length == 0){
                return text;
            }else{
                // A single character is just upper-cased; e.g. "a" gives "A".
                result.Append(text.ToUpper());
            }
            return result.ToString();
        }
    }
}
