/*
 * Imports persons and their benefit documents from two dBASE tables into the server on a
 * BackgroundWorker. The view's DoImport resets the counters and starts the worker with
 * ImportParams. DoWork reads the person table row by row, queries each person's documents from the
 * second table, sends batches of ten through Proxy.AddPfrData and reports each batch's results and
 * rejected persons. The progress handler adds these to the counters and pushes them to the view.
 * Completion restores the view and maps errors. With fullPacket, the batches are bracketed by
 * InitPfrImport and FinishPfrImport.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ServiceModel;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;


namespace Client
{
    /// <summary>
    /// path1 names the person table and path2 the benefit table: the directory of each becomes the
    /// connection's data source and the file name without extension becomes the table name.
    /// </summary>
    public struct ImportParams
    {
        public string path1;
        public string path2;
        public bool fullPacket;
    }

    internal class PfrImportPresenter : Presenter<IPfrImportView>
    {
        /// <summary>
        /// One worker serves every run; RunWorkerAsync throws InvalidOperationException if it is
        /// started again while still busy.
        /// </summary>
        private BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// These counters total all batches of one run; they are reset in TypedView_StartImport and
        /// raised only in worker_ProgressChanged.
        /// </summary>
        private int _count;
        private int _other;
        private int _personNotFound;
        private int _doublePersons;
        private int _doublePatients;

        protected override string GetCaption()
        {
            return "Импорт федеральных льготников из базы ПФР";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            TypedView.DoImport += new Action<ImportParams>(TypedView_StartImport);
            TypedView.CancelImport += new EventHandler(TypedView_CancelImport);

            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            // Both flags are required: without them ReportProgress and CancelAsync throw
            // InvalidOperationException.
            _worker.WorkerReportsProgress = true;
            _worker.WorkerSupportsCancellation = true;
        }

        protected override void OnClosed()
        {
            // CancelAsync only sets CancellationPending; DoWork checks it between rows, so the row
            // and any batch call already under way still finish.
            _worker.CancelAsync();
            base.OnClosed();
        }

        private void TypedView_CancelImport(object sender, EventArgs e)
        {
            _worker.CancelAsync();
        }

        private void TypedView_StartImport(ImportParams importParams)
        {

            TypedView.SetRunState();
            // The counters are reset before the worker starts because the progress handler only
            // adds to them.
            _count = 0;
            _other = 0;
            _personNotFound = 0;
            _doublePatients = 0;
            _doublePersons = 0;

            TypedView.ShowProgress = true;
            _worker.RunWorkerAsync(importParams);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the object[] built in DoWork: index 0 holds the batch's results, index
            // 1 the persons rejected in that batch only.
            List<ImportResult> res = (List<ImportResult>)((object[])e.UserState)[0];
            foreach (ImportResult r in res)
            {
                // Each result stands for one person sent, e.g. a batch of ten with two
                // PersonNotFound adds 10 to _count and 2 to _personNotFound.
                _count++;
                switch (r)
                {
                    // A PersonNotFound result is counted in _personNotFound; the other errors not
                    // listed here are counted in _other.
                    case ImportResult.OK:
                        break;
                    case ImportResult.PersonNotFound:
                        _personNotFound++;
                        break;
                    case ImportResult.DoublePersons:
                        _doublePersons++;
                        break;
                    default:
                        _other++;
                        break;
                }
            }
            // Only the latest batch's rejected persons are passed here, while the counters are
            // running totals.
            TypedView.SetStatistics(_count, _other, _personNotFound, _doublePersons, _doublePatients, (List<Person>)((object[])e.UserState)[1]);
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs after DoWork returns, throws or stops on cancellation, so the view is
            // switched back and the PatientView cache cleared in every case.
            TypedView.SetStopState();
            Directory<PatientView>.ClearCache();
            TypedView.ShowProgress = false;

            if (e.Error != null)
            {
                // FaultException<string> and BusinessLogicException are passed on as they are; any
                // other exception is replaced by a generic message, so its details do not reach
                // OnException.
                if (e.Error is FaultException<string> || e.Error is BusinessLogicException)
                {
                    OnException(e.Error);
                }
                else
                {
                    OnException(new BusinessLogicException("Произошла ошибка при импорте базы ПФР"));
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread; any exception thrown here reaches worker_RunWorkerCompleted
        /// as e.Error.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {

            string path1 = ((ImportParams)e.Argument).path1;
            string path2 = ((ImportParams)e.Argument).path2;
            bool fullPacket = ((ImportParams)e.Argument).fullPacket;

            // строка подключения
            DbConnectionStringBuilder connectionStringBuilder1 = new DbConnectionStringBuilder();
            // Two separate connections are built because the two tables may lie in different
            // directories.
            connectionStringBuilder1.Add("Provider", "VFPOLEDB");
            connectionStringBuilder1.Add("Data Source", System.IO.Path.GetDirectoryName(path1));
            connectionStringBuilder1.Add("Extended Properties", "dBASE IV");
            connectionStringBuilder1.Add("User ID", "Admin");
            connectionStringBuilder1.Add("Password", "");

            DbConnectionStringBuilder connectionStringBuilder2 = new DbConnectionStringBuilder();
            connectionStringBuilder2.Add("Provider", "VFPOLEDB");
            connectionStringBuilder2.Add("Data Source", System.IO.Path.GetDirectoryName(path2));
            connectionStringBuilder2.Add("Extended Properties", "dBASE IV");
            connectionStringBuilder2.Add("User ID", "Admin");
            connectionStringBuilder2.Add("Password", "");

            using (DbConnection connection1 = new OleDbConnection(connectionStringBuilder1.ConnectionString))
            {
                using (DbConnection connection2 = new OleDbConnection(connectionStringBuilder2.ConnectionString))
                {
                    // Both connections are opened first: connection2 serves one nested query per
                    // person while the reader on connection1 stays open.
                    connection1.Open();
                    connection2.Open();

                    // The column order matters, since ReadPersonData reads by ordinal: 0 npp, 1
                    // ss, 2 sn_pol, 3 to 5 the name parts, 6 w, 7 dr, 8 adres_r, 12 and 13 the
                    // inclusion dates, 14 kod.
                    string commandText = String.Format("SELECT `npp`, `ss`, `sn_pol`, `fam`, `im`, `ot`, `w`, `dr`, `adres_r`, `kod_izm`, `lkn1`, `lkn2`, `d_b_fr`, `d_e_fr`, `kod` FROM {0}", System.IO.Path.GetFileNameWithoutExtension(path1));
                    using (OleDbCommand command = new OleDbCommand(commandText, (OleDbConnection)connection1))
                    {
                        OleDbDataReader reader = command.ExecuteReader();
                        int currentRow = 0;
                        List<Person> people = new List<Person>();
                        try
                        {
                            // InitPfrImport is called before any batch is sent; the matching
                            // FinishPfrImport sits in the finally block.
                            if (fullPacket)
                            {
                                Proxy.Instance.InitPfrImport(User.Instance.UserId);
                            }
                            // Read runs before the cancellation check, so on cancel one more row
                            // is consumed but not processed.
                            while (reader.Read() && !_worker.CancellationPending)
                            {
                                // npp is read as a decimal and truncated to int; it is the key
                                // used to find the person's documents.
                                int personId = (int)reader.GetDecimal(0);
                                Person person = ReadPersonData(reader);
                                person.Recusant = false;
                                person.Documents = LoadBenefits(personId, path2, (OleDbConnection)connection2);
                                person.Documents.ForEach(doc =>
                                {
                                    // && binds tighter than ||: a document is deactivated when its
                                    // own finish date or the person's inclusion finish date is
                                    // before today, e.g. a document valid until next year still
                                    // turns inactive if the person's inclusion ended yesterday.
                                    if (doc.FinishDate != null && doc.FinishDate.Value < DateTime.Today ||
                                        person.IncludingFinishDate != null && person.IncludingFinishDate.Value < DateTime.Today)
                                    {
                                        doc.Active = false;
                                    }
                                    // A single document with category code 999 marks the person as
                                    // Recusant, after which every one of the person's documents is
                                    // deactivated, including those checked before it.
                                    if (doc.CategoryCode.Trim() == "999")
                                    {
                                        person.Recusant = true;
                                    }
                                });
                                if (person.Recusant)
                                {
                                    person.Documents.ForEach(doc => doc.Active = false);
                                }
                                people.Add(person);
                                currentRow++;
                                // Results are mapped back by position, so this relies on
                                // AddPfrData returning one result per person in the order sent.
                                if (currentRow % 10 == 0)
                                {
                                    var res = Proxy.Instance.AddPfrData(people, User.Instance.UserId);
                                    List<Person> bad = new List<Person>();
                                    for (int i = 0; i < res.Count; i++)
                                    {
                                        if (res[i] != ImportResult.OK)
                                        {
                                            people[i].ImportResult = res[i];
                                            bad.Add(people[i]);
                                        }
                                    }
                                    _worker.ReportProgress(0, new object[] { res, bad });
                                    // Clearing people does not empty bad, which is a separate list
                                    // holding its own references to the rejected persons.
                                    people.Clear();
                                }
                            }
                            // This sends the last, partial batch: with 23 rows, two batches of ten
                            // go out in the loop and the remaining three here. With a multiple of
                            // ten rows, or after cancellation, nothing is sent.
                            if ((currentRow % 10 > 0) && (!_worker.CancellationPending))
                            {
                                var res = Proxy.Instance.AddPfrData(people, User.Instance.UserId);
                                List<Person> bad = new List<Person>();
                                for (int i = 0; i < res.Count; i++)
                                {
                                    if (res[i] != ImportResult.OK)
                                    {
                                        people[i].ImportResult = res[i];
                                        bad.Add(people[i]);
                                    }
                                }
                                _worker.ReportProgress(0, new object[] { res, bad });
                            }
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // FinishPfrImport also runs after an error or a cancellation; its own
                            // failure is swallowed so that it does not replace the exception from
                            // the import.
                            if (fullPacket)
                            {
                                try
                                {
                                    Proxy.Instance.FinishPfrImport(User.Instance.UserId);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }            
        }

        private Person ReadPersonData(OleDbDataReader reader)
        {
            Person person = new Person();
            // Spaces and hyphens are removed from the SNILS, e.g. "123-456-789 01" becomes
            // "12345678901".
            person.Snils = reader.GetString(1).Trim().Replace(" ","").Replace("-","");
            person.PolicyNumber = reader.GetString(2).Trim();
            // When the policy field holds several words, only the text after the last space is
            // kept, e.g. "AB 123456" becomes "123456".
            if (person.PolicyNumber.Contains(" "))
	        {
                person.PolicyNumber = person.PolicyNumber.Substring(person.PolicyNumber.LastIndexOf(' ') + 1);
	        }
            person.LastName = MakePascalCase(reader.GetString(3).Trim());
            person.FirstName = MakePascalCase(reader.GetString(4).Trim());
            person.SecondName = MakePascalCase(reader.GetString(5).Trim());
            person.Sex = reader.GetString(6).Trim();
            // DateTime.Parse uses the current culture; a birth date that cannot be parsed throws
            // and ends the whole import, unlike the optional finish date below.
            person.DateOfBirth = DateTime.Parse(reader.GetString(7));
            // The pattern takes an optional six-digit postal code, optionally followed by a comma,
            // and treats the rest as the address: "123456,Town, Street 1" gives postal code
            // "123456" and address "Town, Street 1". A line break in the text makes the match
            // fail, and the else branch keeps the whole text as the address.
            Regex r = new Regex(@"^((?<postalCode>[0-9]{6}),?)?(?<address>.*)$", RegexOptions.Compiled);
            Match match = r.Match(reader.GetString(8).Trim());
            if (match.Success)
            {
                person.RegistrationAddress = match.Groups["address"].Value;
                if (match.Groups["postalCode"].Success)
                {
                    person.RegistrationPostalCode = match.Groups["postalCode"].Value;
                }
                else
                {
                    person.RegistrationPostalCode = "";
                }
            }
            else
            {
                person.RegistrationAddress = reader.GetString(8).Trim();
                person.RegistrationPostalCode = "";
            }
            person.IncludingStartDate = DateTime.Parse(reader.GetString(12));
            // Any failure, whether an empty or malformed date or a DBNull value, leaves
            // IncludingFinishDate unset, and the person then counts as having no end of inclusion.
            try
            {
                person.IncludingFinishDate = DateTime.Parse(reader.GetString(13));
            }
            catch
            {
            }
            person.HcuCode = reader.GetString(14).Trim();
            return person;
        }

        /// <summary>
        /// Runs one query per person against the second table, selecting rows whose npp equals
        /// personId and whose pr_vibor is one of the two listed letters.
        /// </summary>
        private List<BenefitDocument> LoadBenefits(int personId, string path2, OleDbConnection connection2)
        {
            List<BenefitDocument> documents = new List<BenefitDocument>();
            string commandText = string.Format("SELECT `c_katl`, `name_dl`, `ser_dl`, `numb_dl`, `name_vd`, `date_vd`, `date_bl`, `date_el` FROM {0} WHERE `npp` = {1} and (`pr_vibor` = 'Г' or `pr_vibor` = 'А')", System.IO.Path.GetFileNameWithoutExtension(path2), personId.ToString());
            using (OleDbCommand command = new OleDbCommand(commandText, connection2))
            {
                using (OleDbDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    // Documents start active; DoWork later deactivates them by date or by category
                    // code.
                    BenefitDocument document = new BenefitDocument() { Active = true};
                    document.CategoryCode = reader.GetString(0).Trim();
                    document.DocumentTypeName = reader.GetString(1).Trim();
                    document.Series = reader.GetString(2).Trim();
                    document.Number = reader.GetString(3).Trim();
                    document.Issuer = reader.GetString(4).Trim();
                    document.IssueDate = DateTime.Parse(reader.GetString(5));
                    document.StartDate = DateTime.Parse(reader.GetString(6));
                    try
                    {
                        // The finish date is optional in the same way as the person's: if parsing
                        // fails, FinishDate stays unset and the document never expires by date.
                        document.FinishDate = DateTime.Parse(reader.GetString(7));
                    }
                    catch
                    {
                    }

                    documents.Add(document);
                }
            }
            return documents;
        }

        /// <summary>
        /// Upper-cases the first character and lower-cases the rest with the current culture, so
        /// "IVANOV" becomes "Ivanov" and "ANNA-MARIA" becomes "Anna-maria". An empty string is
        /// returned unchanged and a single character is just upper-cased.
        /// </summary>
        private string MakePascalCase(string p)
        {
            StringBuilder s = new StringBuilder();
            if (p.Length > 1)
            {
                s.Append(p.Substring(0, 1).ToUpper());
                s.Append(p.Substring(1).ToLower());
            }
            else if (p.Length == 0)
            {
                return p;
            }
            else
            {
                s.Append(p.ToUpper());
            }
            return s.ToString();
        }
    }
}
