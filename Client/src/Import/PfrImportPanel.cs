/*
 * An import panel for two tables, beneficiaries and their documents. The base class supplies the
 * first path, and the documents path and the full-packet flag are read from this panel's own
 * controls. All three go out together in one ImportParams through DoImport. SetStatistics shows
 * the counters and lists the rejected Person rows.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;

namespace Client
{
    /// <summary>
    /// Import of federal beneficiaries from the two PFR tables (people and their benefit
    /// documents).
    /// </summary>
    public partial class PfrImportPanel : ImportPanel, IPfrImportView
    {
        public PfrImportPanel()
        {
            InitializeComponent();
            _badRecordsBindingSource.DataSource = typeof(Person);
            AddColumns("LastName", "Фамилия", "FirstName", "Имя", "SecondName", "Отчество", "DateOfBirth", "Дата рождения",
                "Snils", "СНИЛС", "PolicyNumber", "Полис", "HcuCode", "Код ЛПУ", "ImportResult", "Результат");
        }

        public event Action<ImportParams> DoImport;

        protected override void OnStart(string path)
        {
            // Convert.ToString turns a null EditValue into an empty string, so CheckFile always
            // gets a string.
            string documentsPath = Convert.ToString(_documentsPathButtonEdit.EditValue);
            // Only the documents path is checked here; when CheckFile rejects it or nobody
            // listens, no import starts.
            if (CheckFile(documentsPath) && DoImport != null)
            {
                // path1 is the beneficiaries table, path2 the documents table, and fullPacket
                // mirrors the check box at the moment of starting.
                ImportParams importParams = new ImportParams();
                importParams.path1 = path;
                importParams.path2 = documentsPath;
                importParams.fullPacket = _fullPacketCheckBox.Checked;
                DoImport(importParams);
            }
        }

        public void SetStatistics(int _count, int _other, int _personNotFound, int _doublePersons, int _doublePatients, List<Person> badPersons)
        {
            ShowStatistics(String.Format("Обработано записей: {0}\nНе найдено лиц: {1}\nДвойники лиц: {2}\nДвойники пациентов: {3}\nПрочие ошибки: {4}",
                _count, _personNotFound, _doublePersons, _doublePatients, _other));
            AddBadRecords(badPersons);
        }
    }
}
