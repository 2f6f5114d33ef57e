/*
 * A panel for importing doctors' prescribing licences. It follows the same path as the other
 * import panels: OnStart passes the chosen path to StartImport subscribers. The listener then
 * reports back through SetStatistics, which shows one counter per rejection cause and lists the
 * rejected Record rows in the grid.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate;

namespace Client
{
    /// <summary>
    /// Import of doctors' prescribing licences; lists the records the service rejected.
    /// </summary>
    public class FederalDoctorCertificateImportPanel : ImportPanel, IFederalDoctorCertificateImportView
    {
        public FederalDoctorCertificateImportPanel()
        {
            _badRecordsBindingSource.DataSource = typeof(Record);
            AddColumns("LastName", "Фамилия", "FirstName", "Имя", "SecondName", "Отчество", "EmployeeNo", "Табельный номер",
                "JobCode", "Код должности", "HcuOgrn", "ОГРН ЛПУ", "HcuName", "ЛПУ", "OrderStart", "Начало",
                "OrderFinish", "Окончание", "ImportResult", "Результат");
        }

        public event Action<string> StartImport;

        protected override void OnStart(string path)
        {
            if (StartImport != null)
                StartImport(path);
        }

        public void SetStatistics(int _count, int _other, int _employeeJobNotFound, int _employeeNotFound, int _hcuNotFound, int _tooManyEmployeesFound, int _notActual, List<Record> badRecords)
        {
            // The placeholder order differs from the parameter order: _employeeNotFound fills {1}
            // although _employeeJobNotFound is declared first, _notActual is counted as an already
            // existing licence, and _other comes last as {6}. Keep the argument list in step with
            // the captions when adding a counter.
            ShowStatistics(String.Format("Обработано записей: {0}\nНе найден сотрудник: {1}\nНе найдена должность сотрудника: {2}\n"
                + "Найдено несколько сотрудников: {3}\nНе найдено ЛПУ: {4}\nТакая лицензия уже есть: {5}\nПрочие ошибки: {6}",
                _count, _employeeNotFound, _employeeJobNotFound, _tooManyEmployeesFound, _hcuNotFound, _notActual, _other));
            AddBadRecords(badRecords);
        }
    }
}
