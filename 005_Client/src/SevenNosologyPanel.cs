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

        public void SetDataTable(DataTable tb)
        {
            _table = tb;
            _loaded = _failed = 0;
            tb.Columns.Add(StateColumn, typeof(string));
            tb.Columns.Add(ReasonColumn, typeof(string));
            _badRecordsBindingSource.DataSource = tb;
            _gridControl.MainView.GridControl = _gridControl;
            ((DevExpress.XtraGrid.Views.Grid.GridView)_gridControl.MainView).Columns.Clear();
            foreach (DataColumn column in tb.Columns)
                AddColumns(column.ColumnName, column.ColumnName);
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
