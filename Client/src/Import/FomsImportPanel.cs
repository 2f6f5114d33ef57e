/*
 * A policy import panel that adds a start-row spinner to the base parameters and hides the
 * rejected-records grid. On start it raises FomsImport with the path and the start row.
 * SetStatistics only prints the counters.
 */
using System;

namespace Client
{
    /// <summary>
    /// Import of insurance policies from the FOMS table; it has no list of rejected records.
    /// </summary>
    public partial class FomsImportPanel : ImportPanel, IFomsImportView
    {
        public FomsImportPanel()
        {
            InitializeComponent();
            // The panel never receives rejected records, so the grid would always stay empty.
            _gridControl.Visible = false;
        }

        public event FomsImportEventHandler FomsImport;

        protected override void OnStart(string path)
        {
            // The designer limits the spinner to the range 1 to int.MaxValue, so the cast to int
            // cannot overflow and the start row is at least 1.
            if (FomsImport != null)
                FomsImport(path, (int)_startRowNumericUpDown.Value);
        }

        public void SetStatistics(int _count, int _other, int _personNotFound, int _doublePersons, int _doublePatients)
        {
            ShowStatistics(String.Format("Обработано записей: {0}\nНе найдено лиц: {1}\nДвойники лиц: {2}\nДвойники пациентов: {3}\nПрочие ошибки: {4}",
                _count, _personNotFound, _doublePersons, _doublePatients, _other));
        }
    }
}
