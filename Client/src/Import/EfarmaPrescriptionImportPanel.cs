/*
 * A panel for importing prescriptions from one file. The base ImportPanel hands the chosen path to
 * OnStart, which raises StartImport so a listener can run the import. The listener then calls
 * SetStatistics, which shows the processed and rejected counts and fills the grid with the
 * rejected Prescription records.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities.Import.Prescriptions;

namespace Client
{
    /// <summary>
    /// Import of prescriptions from a dBASE table; lists the prescriptions the service rejected.
    /// </summary>
    public class EfarmaPrescriptionImportPanel : ImportPanel, IEfarmaPrescriptionImportView
    {
        public EfarmaPrescriptionImportPanel()
        {
            // The grid is bound to the Prescription type so the columns can use its property
            // names; AddColumns takes its arguments as alternating property names and column
            // captions.
            _badRecordsBindingSource.DataSource = typeof(Prescription);
            AddColumns("PrescriptionSeries", "Серия", "PrescriptionNumber", "Номер", "WriteOutDate", "Дата выписки",
                "LastName", "Фамилия", "FirstName", "Имя", "SecondName", "Отчество", "Snils", "СНИЛС",
                "HcuOGRN", "ОГРН ЛПУ", "DrugId", "Код ЛС", "DiseaseCode", "МКБ", "ImportResult", "Результат");
        }

        public event Action<string> StartImport;

        protected override void OnStart(string path)
        {
            // With no subscriber, a start request is silently ignored.
            if (StartImport != null)
                StartImport(path);
        }

        public void SetStatistics(int _count, int _other, List<Prescription> badRecords)
        {
            ShowStatistics(String.Format("Обработано рецептов: {0}\nНе загружено: {1}", _count, _other));
            AddBadRecords(badRecords);
        }
    }
}
