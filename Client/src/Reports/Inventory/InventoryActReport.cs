using GALBERIX.DrugBenefit.Entities;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Inventory result act: recorded against counted stock with the shortage and surplus of each
    /// line.
    /// </summary>
    internal class InventoryActReport : InventoryReport
    {
        protected override string[] Columns
        {
            get { return new string[] { "№", "Наименование", "Серия", "Цена", "По учету", "Фактически", "Недостача, кол-во", "Недостача, сумма", "Излишек, кол-во", "Излишек, сумма" }; }
        }

        protected override object[] Row(int number, InventoryPositionView p)
        {
            return new object[] { number, p.DrugName, p.Series, p.Price.ToString("N2"), p.ExpectedCount, p.RealCount,
                p.DifPositiveCount, p.DifPositiveSum.ToString("N2"), p.DifNegativeCount, p.DifNegativeSum.ToString("N2") };
        }
    }
}
