namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Коды текстовых справочников ConstDirectory, у которых нет своего перечисления.
    /// </summary>
    public static class Domain
    {
        /// <summary>Период закупки</summary>
        public enum PurchasePeriodType : byte
        {
            Year = 0,
            FirstHalfYear = 1,
            SecondHalfYear = 2
        }

        /// <summary>Состояние партии ЛС (коды совпадают с DrugItemState, где значения общие)</summary>
        public enum DrugItemState : byte
        {
            Assets = 0,
            Reserved = 1,
            Store = 2,
            ToDistrib = 3,
            WriteOff2Analyze = 4,
            WriteOff2Defects = 5,
            WriteOff2DefectiveLeasing = 6,
            Moving = 7
        }

        /// <summary>Список, в который входит ЛС (коды совпадают с Budget)</summary>
        public enum ByteDrugType : byte
        {
            RegionalDrugList = 1,
            FederalDrugList = 2,
            AllDrugList = 3
        }
    }
}
