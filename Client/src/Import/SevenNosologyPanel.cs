using System;
using System.Data;

namespace Client
{
    /// <summary>
    /// Import of the seven nosology register: shows the rows read from the file and marks each
    /// one as the service accepts or rejects it.
    /// </summary>
    public class SevenNosologyPanel : ImportPanel, ISevenNosologyView
    {
        const string StateColumn = "Результат";
        const string ReasonColumn = "Причина";
        DataTable _table;
        int _loaded;
        int _failed;

        public event Action<string> DoImport;

        protected override void OnStart(string path)
        {
            if (DoImport != null)
                DoImport(path);
        }

        /// <summary>
        /// The table of the previous run is dropped rather than cleared, so its rows stay intact.
        /// </summary>
        public new void SetRunState()
        {
            _badRecordsBindingSource.DataSource = null;
            base.SetRunState();
        }

        public void SetDataTable(DataTable tb)
        {
            _table = tb;
            _loaded = _failed = 0;
            tb.Columns.Add(StateColumn, typeof(string));
            tb.Columns.Add(ReasonColumn, typeof(string));
            _gridView.Columns.Clear();
            foreach (DataColumn column in tb.Columns)
                AddColumns(column.ColumnName, column.ColumnName);
            _badRecordsBindingSource.DataSource = tb;
            ShowStatistics(String.Format("Записей в файле: {0}", tb.Rows.Count));
        }

        public void setState(int id, bool success, string reason)
        {
            _table.Rows[id][StateColumn] = success ? "Загружено" : "Ошибка";
            _table.Rows[id][ReasonColumn] = reason;
            if (success)
                _loaded++;
            else
                _failed++;
            ShowStatistics(String.Format("Записей в файле: {0}\nЗагружено: {1}\nОшибок: {2}", _table.Rows.Count, _loaded, _failed));
        }
    }
}
