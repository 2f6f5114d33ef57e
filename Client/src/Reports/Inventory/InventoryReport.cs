/*
 * Base for printed inventory reports. Subclasses supply the column names and turn a position into
 * a row. Fill rebuilds a DataTable from Positions and sets it as the report data source. Fill runs
 * whenever the Positions list changes or PrintCounts is set.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GALBERIX.DrugBenefit.Entities;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Printed inventory form: one table row per stored inventory line, in the columns the
    /// concrete report lists; rebuilt whenever the positions or PrintCounts change.
    /// </summary>
    internal abstract class InventoryReport : XtraReport, IInventoryReport
    {
        private readonly BindingSource _document = new BindingSource();
        private readonly BindingSource _positions = new BindingSource();
        private bool _printCounts;

        protected InventoryReport()
        {
            _positions.ListChanged += delegate { Fill(); };
        }

        public BindingSource Document
        {
            get { return _document; }
        }

        public BindingSource Positions
        {
            get { return _positions; }
        }

        public bool PrintCounts
        {
            get { return _printCounts; }
            set { _printCounts = value; Fill(); }
        }

        protected abstract string[] Columns { get; }

        /// <summary>
        /// Returns values in Columns order; returning more values than there are columns makes
        /// Rows.Add throw.
        /// </summary>
        protected abstract object[] Row(int number, InventoryPositionView position);

        private void Fill()
        {
            DataTable table = new DataTable();
            foreach (string column in Columns)
                table.Columns.Add(column);
            int number = 0;
            foreach (object item in _positions.List)
                if (item is InventoryPositionView)
                    table.Rows.Add(Row(++number, (InventoryPositionView)item));
            DataSource = table;
        }
    }
}
