/*
 * Runs end-to-end checks of the administration screens and of the server's import calls, signed in
 * as admin against one shared ServerFixture. Each test opens a screen with Screens.Create, finds
 * its controls by name, and drives it by setting entity properties or control text and clicking
 * buttons. It then checks the outcome by reading entities back through the proxy or by
 * authenticating. Errors collects the error windows an action opens. Answering replies to message
 * boxes from a 100 ms Windows Forms timer, sharing the static _answered counter and _messages list
 * with the tests' pump conditions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Client;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using Xunit;
using Foms = GALBERIX.DrugBenefit.Entities.Import.Foms;
using Imported = GALBERIX.DrugBenefit.Entities.Import.Prescriptions;

namespace Tests
{
    public class AdministrationJobTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Loaded once for the whole class from the employee numbered "3"; indexing [0] throws if
        /// there is none. The account test makes it the employee behind the new login.
        /// </summary>
        private static readonly Employee Pharmacist = Directory<Employee>.Get(Proxy.Instance, new Condition("_employeeNo", Comparison.Equal, "3"))[0];

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts by signing in as admin,
        /// while the ServerFixture is created once and shared.
        /// </summary>
        public AdministrationJobTests()
        {
            Screens.Login("admin");
        }

        private static WorkItem Show(string name, params object[] args)
        {
            WorkItem item = Screens.Create(name, args);
            SmartApplication.Instance.TabWorkspace.ShowWorkItem(item);
            return item;
        }

        /// <summary>
        /// Controls.Find with true searches all nested controls of the view. A missing name throws
        /// at [0] and a control of another type fails the cast, so a renamed control shows up as an
        /// exception rather than a failed assertion.
        /// </summary>
        private static T Find<T>(WorkItem item, string name) where T : Control
        {
            return (T)((Control)item.Presenter.View).Controls.Find(name, true)[0];
        }

        /// <summary>Texts of the errors windows opened by the action (closed afterwards).</summary>
        private static string Errors(System.Action action)
        {
            action();
            Screens.Pump(() => Application.OpenForms.OfType<DataErrorsForm>().Any());
            // Each open DataErrorsForm becomes its header followed by its listed errors, all
            // joined by new lines. When no window opened, the result is an empty string, which
            // lets a test assert that an action raised no errors.
            DataErrorsForm[] forms = Application.OpenForms.OfType<DataErrorsForm>().ToArray();
            string text = string.Join("\n", forms.Select(f => f.HeaderLabel.Text + "\n" + string.Join("\n", f.ErrorsListBox.Items.Cast<object>())));
            foreach (DataErrorsForm form in forms) form.Close();
            return text;
        }

        /// <summary>The account card's roles once its load has finished.</summary>
        private static BindingSource Loaded(WorkItem card)
        {
            // The BindingSource behind the card's role grid is returned so tests can add roles to
            // it directly; the pump condition takes an inner List<Role> as the sign that the card
            // has filled it.
            BindingSource roles = (BindingSource)Find<DevExpress.XtraGrid.GridControl>(card, "_roleGridControl").DataSource;
            Screens.Pump(() => roles.DataSource is List<Role>);
            return roles;
        }

        /// <summary>
        /// Shared between Answering's timer and the tests' Pump conditions, which wait for
        /// _answered to reach the number of boxes expected; _messages keeps box texts in the order
        /// answered.
        /// </summary>
        private static int _answered;
        private static readonly List<string> _messages = new List<string>();

        /// <summary>Runs the action while each message box the code shows is answered; returns how many were answered.</summary>
        private static int Answering(DialogResult answer, System.Action action)
        {
            _answered = 0;
            _messages.Clear();
            // A Windows Forms timer ticks on the UI thread, so boxes are answered only while the
            // action keeps messages flowing, as a modal box's own loop does.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Boxes are found by type name and their text is read from the non-public
                // msgbox_text field; setting DialogResult closes a modal form and hands the answer
                // back to the code that showed it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    _messages.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = answer;
                    _answered++;
                }
            };
            timer.Start();
            // Stopping the timer in finally keeps it from answering boxes of later tests when the
            // action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return _answered;
        }

        private static Role NewRole(string name, params ActionCode[] actions)
        {
            Role role = new Role(Proxy.Instance) { Name = name };
            role.Save();
            foreach (ActionCode code in actions)
                role.AddAction(new GALBERIX.DrugBenefit.Entities.Action { Id = (int)code });
            return role;
        }

        /// <summary>
        /// Each person carries one active benefit document of the given category, so two merged
        /// people leave two benefits; the PFR test expects category "999" to come back as
        /// BenefitNotFound.
        /// </summary>
        private static Person NewPerson(string lastName, string snils, string category = "081")
        {
            return new Person { LastName = lastName, FirstName = "Иван", SecondName = "Иванович", DateOfBirth = new DateTime(1960, 1, 2), Snils = snils, Sex = "М",
                Documents = new List<BenefitDocument> { new BenefitDocument { CategoryCode = category, DocumentTypeName = "Справка МСЭ", Number = "77", StartDate = new DateTime(2020, 1, 1), Active = true } } };
        }

        [Fact]
        public void RoleEditorSavesTheRoleWhichKeepsTheActionsGivenToIt()
        {
            // The editor opens on a fresh, unsaved role, and the save click must give it an Id and
            // mark it saved.
            WorkItem editor = Show("RoleEditorWorkItem", new Role(Proxy.Instance));
            Role role = (Role)editor.Presenter.Entity;
            role.Name = "Регистратура";
            Find<Button>(editor, "_saveButton").PerformClick();
            Assert.True(role.Id.HasValue && role.Saved);

            // The action is added after the editor's save and is expected on the server at once:
            // the next line reads the role's actions back through the proxy without saving again.
            role.AddAction(new GALBERIX.DrugBenefit.Entities.Action { Id = (int)ActionCode.ShowPatientJournal });

            Assert.Equal(new[] { "ShowPatientJournal" }, Proxy.Instance.GetActionsForRole(role, User.Instance.UserId).Select(a => a.Name));
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void AccountCardCreatesALoginThatSignsInWithTheActionsOfItsRoles()
        {
            Role role = NewRole("Кассир", ActionCode.ShowBenefitJournal);
            WorkItem card = Show("AccountEditorWorkItem", new Account(Proxy.Instance));
            BindingSource accountRoles = Loaded(card);
            Account account = (Account)card.Presenter.Entity;
            account.UserLogin = "kassa";
            account.Password = "secret";
            account.EmployeeInfo = Pharmacist;
            // The confirmation field must match Password for the apply to go through; the refusing
            // test below gives it a different value.
            Find<Control>(card, "_passwordCheckTextEdit").Text = "secret";
            accountRoles.Add(role);
            Find<Button>(card, "_applyButton").PerformClick();

            // Authenticate returns the matching account ids; the first must be the card's account,
            // and its role must grant ShowBenefitJournal.
            List<Guid> ids = BasicProxy.Instance.Authenticate("kassa", "secret");
            Assert.Equal(account.Id, ids[0]);
            Assert.Contains(ActionCode.ShowBenefitJournal, Proxy.Instance.GetUserActions(ids[0]));
            Assert.Equal(new[] { "Кассир" }, Directory<Account>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, ids[0]))[0].Roles.Select(r => r.Name));

            // The same account opened again takes a new login without retyping the password.
            WorkItem again = Show("AccountEditorWorkItem", account);
            Loaded(again);
            account.UserLogin = "kassa2";
            // An empty text from Errors means no errors window opened for the apply.
            Assert.Equal("", Errors(() => Find<Button>(again, "_applyButton").PerformClick()));
            // The old password still signs in under the new login, so the stored password survived
            // the change.
            Assert.Equal(account.Id, BasicProxy.Instance.Authenticate("kassa2", "secret")[0]);
        }

        [Fact]
        public void AccountCardRefusesAPasswordThatDiffersFromItsConfirmation()
        {
            WorkItem card = Show("AccountEditorWorkItem", new Account(Proxy.Instance));
            Loaded(card);
            Account account = (Account)card.Presenter.Entity;
            account.UserLogin = "other";
            account.Password = "one";
            Find<Control>(card, "_passwordCheckTextEdit").Text = "two";

            // The mismatch must show in an errors window and leave the account without an Id,
            // meaning nothing was stored.
            Assert.Contains("Пароли не совпадают", Errors(() => Find<Button>(card, "_applyButton").PerformClick()));
            Assert.Null(account.Id);
            // The refused entity is marked saved before the application closes, so closing does
            // not treat it as unsaved changes.
            card.Presenter.Entity.Saved = true;
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void UploadedFolderReachesTheUpdateStore()
        {
            // A unique temp folder holds VersionInfo/admin-test.htm; the store is expected to name
            // the file by its path relative to the folder, with a backslash.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            System.IO.Directory.CreateDirectory(Path.Combine(folder, "VersionInfo"));
            File.WriteAllText(Path.Combine(folder, "VersionInfo", "admin-test.htm"), "<p>новое</p>");
            WorkItem upload = Show("FileUpdateWorkItem");
            Find<Control>(upload, "_folderButtonEdit").Text = folder;
            Control navigator = Find<Control>(upload, "_journalDataNavigator");
            // Exactly one message box must appear during the upload, and the pump ends once the
            // journal navigator is enabled.
            Assert.Equal(1, Screens.ClosingMessageBoxes(() =>
            {
                Find<Button>(upload, "_uploadButton").PerformClick();
                Screens.Pump(() => navigator.Enabled);
            }));
            // The stored version must equal the hash FileEntity.GetFileHash computes from the
            // local copy.
            string hash = FileEntity.GetFileHash(Path.Combine(folder, "VersionInfo", "admin-test.htm"));
            Assert.Contains(FileEntity.GetFiles(BasicProxy.Instance), f => f.Name == "VersionInfo\\admin-test.htm" && f.FileVersion == hash);
            FileEntity.Update("VersionInfo\\admin-test.htm", true, null, BasicProxy.Instance);
            SmartApplication.Instance.CloseApplication();
        }

        [Theory]
        [InlineData("FomsImportWorkItem", "Произошла ошибка при чтении базы ФОМС")]
        [InlineData("SevenNosologyWorkItem", "Произошла ошибка при чтении базы 7 нозологий")]
        public void ImportScreenReportsTheDbfProviderError(string screen, string message)
        {
            // The file is named people.dbf but holds only 32 zero bytes, so reading it fails and
            // each screen must show its own read error; both cases overwrite the same temp file.
            string file = Path.Combine(Path.GetTempPath(), "people.dbf");
            File.WriteAllBytes(file, new byte[32]);
            WorkItem import = Show(screen);
            Find<Control>(import, "_pathButtonEdit").Text = file;

            Assert.Contains(message, Errors(() => Find<Button>(import, "_startButton").PerformClick()));
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void PfrImportRegistersThePersonAndFomsImportGivesThePolicy()
        {
            // The first person's default category gives OK and the second's "999" gives
            // BenefitNotFound; only the first is then looked up, as a patient with one benefit.
            Assert.Equal(new[] { ImportResult.OK, ImportResult.BenefitNotFound },
                Proxy.Instance.AddPfrData(new List<Person> { NewPerson("Пенсионеров", "555-000-111 22"), NewPerson("Безльготный", "555-000-111 33", "999") }, User.Instance.UserId).ToArray());
            Patient patient = Directory<Patient>.Get(Proxy.Instance, new Condition("_snils", Comparison.Equal, "555-000-111 22")).Single();
            Assert.Equal("Пенсионеров", patient.LastName);
            Assert.Equal(1, Directory<Benefit>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, patient.Id)).Count);

            // The first record's full name and date of birth are those of the patient just
            // imported, so it is expected to give that patient policy 5000; the second names
            // nobody known and should come back as PersonNotFound.
            List<Foms.Record> records = new List<Foms.Record> {
                new Foms.Record { Fio = "Пенсионеров Иван Иванович", DateOfBirth = new DateTime(1960, 1, 2), PolicyNumber = "5000" },
                new Foms.Record { Fio = "Неизвестный Иван", DateOfBirth = new DateTime(1960, 1, 2), PolicyNumber = "5001" } };
            // The records go over compressed by CompressHelper.CompressList, and the results come
            // back one per record in the same order.
            Assert.Equal(new[] { Foms.ImportResult.OK, Foms.ImportResult.PersonNotFound },
                Proxy.Instance.AddFomsPoliciesCompressed(CompressHelper.CompressList(records, null), User.Instance.UserId).ToArray());
            Assert.Equal("5000", Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, patient.Id)).Single().PolicyNumber);
        }

        [Fact]
        public void PrescriptionWithAnUnknownDoctorIsKeptAsNotImportedUntilSaved()
        {
            Proxy.Instance.AddPfrData(new List<Person> { NewPerson("Рецептов", "555-000-222 33") }, User.Instance.UserId);
            // Only the doctor is unknown here, so the single result is expected to be
            // DoctorNotFound and the record is kept under its prescription number.
            Imported.Prescription record = new Imported.Prescription { Snils = "555-000-222 33", HcuOGRN = "1027700000002", DoctorLastName = "Неизвестная",
                DrugId = 1, DiseaseCode = "I10", BenefitCode = "081", PrescriptionSeries = "77-А", PrescriptionNumber = "900001", Count = 1, WriteOutDate = DateTime.Today };

            Assert.Equal(Imported.ImportResult.DoctorNotFound, Proxy.Instance.AddEfarmaPrescriptions(new List<Imported.Prescription> { record }, User.Instance.UserId).Single());
            Condition number = new Condition("_prescriptionNumber", Comparison.Equal, "900001");
            NotImportedPrescription kept = Directory<NotImportedPrescription>.Get(Proxy.Instance, number).Single();

            // Saving the kept record must remove it from the not-imported list and create a
            // prescription with the same number in state Written.
            Proxy.Instance.SaveNotImportedPrescription(kept, User.Instance.UserId);
            Assert.Empty(Directory<NotImportedPrescription>.Get(Proxy.Instance, number));
            Assert.Equal(PrescriptionState.Written, Directory<Prescription>.Get(Proxy.Instance, number).Single().State);
        }

        [Fact]
        public void EmployeeToRoleEditorGivesTheEmployeeTheRolesChosen()
        {
            Role role = NewRole("Статистик", ActionCode.ShowPatientJournal);
            Employee feldsher = Directory<Employee>.Get(Proxy.Instance, new Condition("_employeeNo", Comparison.Equal, "5"))[0];
            WorkItem editor = Show("EmployeeToRoleWorkItem");
            // The grid row gets a Role with only its Id set, so the role name asserted below comes
            // from the server's copy.
            Find<Controls.PatientControl>(editor, "_employeeControl").Employee = feldsher;
            ((BindingSource)Find<DevExpress.XtraGrid.GridControl>(editor, "_roleGridControl").DataSource).Add(new Role { Id = role.Id });
            Find<Button>(editor, "_applyButton").PerformClick();

            Assert.True(feldsher.Saved);
            Assert.Equal(new[] { "Статистик" }, Proxy.Instance.GetEmployeeRoles(feldsher, User.Instance.UserId).Select(r => r.Name));

            // The same role chosen again in the grid's new row is refused with the screen's message; the answer No drops the row.
            DevExpress.XtraGrid.GridControl grid = Find<DevExpress.XtraGrid.GridControl>(editor, "_roleGridControl");
            string refused = null;
            ((DevExpress.XtraGrid.Views.Base.ColumnView)grid.MainView).InvalidRowException += (s, e) => refused = e.ErrorText;
            // The role grid is expected to host one DataGridView; its last row is the new row that
            // takes the repeated role through the cell editor.
            DataGridView cells = grid.Controls.OfType<DataGridView>().Single();
            cells.CurrentCell = cells[0, cells.RowCount - 1];
            cells.BeginEdit(true);
            cells.Controls.OfType<DevExpress.XtraEditors.BaseEdit>().Single().EditValue = role.Id;
            // Focus moves off the cell editor. The pump waits until the duplicate question has
            // been answered No and the employee is back to one role, and exactly one box must have
            // been shown.
            Assert.Equal(1, Answering(DialogResult.No, () => { cells.Focus(); Screens.Pump(() => _answered == 1 && feldsher.Roles.Count == 1); }));
            Assert.StartsWith("Обнаружено дублирование ролей", refused);
            Assert.Single(feldsher.Roles);
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void AccountSavedWithoutANewPasswordClosesAndStillSignsIn()
        {
            Account account = Directory<Account>.Get(Proxy.Instance, new Condition("_userLogin", Comparison.Equal, "warehouse"))[0];
            // The card is created but not yet shown, because it opens modally below; the timer
            // clicks apply from inside that window's loop once the role grid holds a List<Role>.
            WorkItem card = Screens.Create("AccountEditorWorkItem", account);
            Timer apply = new Timer { Interval = 200 };
            apply.Tick += delegate
            {
                if (!(((BindingSource)Find<DevExpress.XtraGrid.GridControl>(card, "_roleGridControl").DataSource).DataSource is List<Role>)) return;
                apply.Stop();
                Find<Button>(card, "_applyButton").PerformClick();
            };
            apply.Start();

            // The card is a modal window: the question "Данные не сохранены!" would be answered No.
            Assert.Equal(0, Answering(DialogResult.No, () => SmartApplication.Instance.WindowWorkspace.ShowWorkItem(card)));
            apply.Dispose();
            // The unchanged password still signs in, so applying without typing a new one kept it.
            Assert.Equal(account.Id, BasicProxy.Instance.Authenticate("warehouse", "warehouse")[0]);
        }

        [Fact]
        public void MergingPatientsMovesTheBenefitsAndWarnsOfADoubleOne()
        {
            // Two persons become two patients with one benefit each; the merge must ask two
            // questions, both answered Yes, and the first must name the patient being removed.
            Proxy.Instance.AddPfrData(new List<Person> { NewPerson("Двойников", "555-000-444 55"), NewPerson("Двойнов", "555-000-444 66") }, User.Instance.UserId);
            Patient kept = Directory<Patient>.Get(Proxy.Instance, new Condition("_snils", Comparison.Equal, "555-000-444 55")).Single();
            Patient twin = Directory<Patient>.Get(Proxy.Instance, new Condition("_snils", Comparison.Equal, "555-000-444 66")).Single();
            WorkItem merge = Show("MergePatientsWorkItem");
            Find<Controls.PatientControl>(merge, "_patientControl").Patient = kept;
            Find<Controls.PatientControl>(merge, "_delPatientControl").Patient = twin;

            Assert.Equal(2, Answering(DialogResult.Yes, () =>
            {
                Find<Button>(merge, "_mergeButton").PerformClick();
                Screens.Pump(() => _answered == 2);
            }));
            Assert.StartsWith("Пациент " + twin.PersonFio + " (", _messages[0]);
            Assert.Empty(Directory<Patient>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, twin.Id)));
            // The twin is gone and both benefits now sit on the kept patient: 1 + 1 = 2.
            Assert.Equal(2, Directory<Benefit>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal, kept.Id)).Count);
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void MergeWithoutASecondPatientIsRefused()
        {
            WorkItem merge = Show("MergePatientsWorkItem");
            // With neither patient field filled in, the merge must stop with an errors window.
            Assert.Contains("В одном из полей не задан пациент", Errors(() => Find<Button>(merge, "_mergeButton").PerformClick()));
            SmartApplication.Instance.CloseApplication();
        }

        [Fact]
        public void NotImportedPrescriptionIsCancelledThroughItsJournalRow()
        {
            // This relies on exactly one not-imported prescription numbered 000201 already being
            // on the server; Single throws otherwise.
            Condition number = new Condition("_prescriptionNumber", Comparison.Equal, "000201");

            ((NotImportedPrescription)Directory<NotImportedPrescriptionView>.Get(Proxy.Instance, number).Single().GetExtendEntity()).Cancel();
            Assert.Equal(PrescriptionState.Canceled, Directory<NotImportedPrescriptionView>.Get(Proxy.Instance, number).Single().State);
        }

        [Fact]
        public void DoctorCertificateGivesTheFederalRightOnce()
        {
            var record = new GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record { LastName = "Фельдшеров", FirstName = "Семён", SecondName = "Ильич",
                HcuOgrn = "1027700000002", JobCode = "28", CertificateStart = DateTime.Today };
            // The same record is sent twice: the first must come back as 0 and the repeat with a
            // different code, and the doctor must then hold the federal prescription permission.
            var results = Proxy.Instance.AddFederalDoctorCertificates(new[] { record, record }.ToList(), User.Instance.UserId);

            Assert.Equal(new[] { 0u, 7u }, results.Select(r => (uint)r));
            Assert.Contains(Directory<DoctorPermission>.Get(Proxy.Instance, new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.WriteOutFederalPrescription)),
                p => p.PersonFio == "Фельдшеров Семён Ильич");
        }

        [Fact]
        public void SevenNosologyMarksThePatientAndRefusesAnUnknownOne()
        {
            // The person is imported first, so the call that follows, given the same full name and
            // date of birth, has a patient to mark.
            Proxy.Instance.AddPfrData(new List<Person> { NewPerson("Нозологиев", "555-000-333 44") }, User.Instance.UserId);
            Proxy.Instance.ImportSevenNosology("Нозологиев Иван Иванович", new DateTime(1960, 1, 2), "", true, User.Instance.UserId);

            Assert.True(Directory<Patient>.Get(Proxy.Instance, new Condition("_snils", Comparison.Equal, "555-000-333 44")).Single().SevenNosology);
            // An unknown person must be refused with a FaultException whose string Detail is
            // checked.
            FaultException<string> refused = Assert.Throws<FaultException<string>>(() =>
                Proxy.Instance.ImportSevenNosology("Никто", new DateTime(1960, 1, 2), "", false, User.Instance.UserId));
            Assert.Equal("Пациент не найден", refused.Detail);
        }
    }
}
