using GALBERIX.DrugBenefit.Entities;

namespace Client.Reports.Inventory
{
    /// <summary>
    /// Inventory list of goods: recorded stock, and the counted stock only when PrintCounts is set
    /// (otherwise the counted columns are left blank to be filled in by hand).
    /// </summary>
    internal class GoodsInventoryReport : InventoryReport
    {
        protected override string[] Columns
        {
            get { return new string[] { "№", "Наименование", "Производитель", "Серия", "Срок годности", "Цена", "Количество по учету", "Сумма по учету", "Количество фактически", "Сумма фактически" }; }
        }

        protected override object[] Row(int number, InventoryPositionView p)
        {
            return new object[] { number, p.DrugName, p.DrugProducer, p.Series, p.ExpirationDate, p.Price.ToString("N2"), p.ExpectedCount, p.ExpectedSum.ToString("N2"),
                PrintCounts ? p.RealCount.ToString() : "", PrintCounts ? p.RealSum.ToString("N2") : "" };
        }
    }
}
