using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Report row filled by column mapping; all values are read-only and only the mapper sets them.
    /// </summary>
    [Serializable]
    public class DrugReportByCat
    {
        /// <summary>
        /// Возраст
        /// </summary>
        [FieldMap("age")]
        int _age;
        /// <summary>
        /// Код льготы
        /// </summary>
        [FieldMap("benefit")]
        string _benefitCode;
        /// <summary>
        /// Пол
        /// </summary>
        [FieldMap("sex")]
        string _sex;

        /// <summary>
        /// Количество полуученных
        /// </summary>
        [FieldMap("col_3")]
        int _col3;
        /// <summary>
        /// Отпущенное количество
        /// </summary>
        [FieldMap("col_4")]
        int _col4;
        /// <summary>
        /// Сумма (цена*количество) по отпущенным
        /// </summary>
        [FieldMap("col_5")]
        decimal _col5;
        /// <summary>
        /// Идентификатор медикамента
        /// </summary>
        [FieldMap("col_6")]
        Guid _col6;
        /// <summary>
        /// Ограниченный лист
        /// </summary>
        [FieldMap("col_7")]
        int _col7;
        /// <summary>
        /// Признак штучности
        /// </summary>
        [FieldMap("col_8")]
        Guid? _col8;
        /// <summary>
        /// Единица выпуска товара
        /// </summary>
        [FieldMap("col_9")]
        Guid _col9;
        /// <summary>
        /// Кратность упаковки
        /// </summary>
        [FieldMap("col_11")]
        Guid? _col11;
        /// <summary>
        /// Признак неликвида
        /// </summary>
        [FieldMap("col_13")]
        Guid? _col13;
        /// <summary>
        /// Единица измерения товара в классификаторе
        /// </summary>
        [FieldMap("col_15")]
        Guid? _col15;

        /// <summary>
        /// Возраст
        /// </summary>
        public int Age
        {
            get { return _age; }
        }

        /// <summary>
        /// Код льготы
        /// </summary>
        public string BenefitCode
        {
            get { return _benefitCode; }
        }

        /// <summary>
        /// Пол
        /// </summary>
        public string Sex
        {
            get { return _sex; }
        }

        /// <summary>
        /// Количество полуученных
        /// </summary>
        public int Col3
        {
            get { return _col3; }
        }

        /// <summary>
        /// Отпущенное количество
        /// </summary>
        public int Col4
        {
            get { return _col4; }
        }

        /// <summary>
        /// Сумма (цена*количество) по отпущенным
        /// </summary>
        public decimal Col5
        {
            get { return _col5; }
        }

        /// <summary>
        /// Идентификатор медикамента
        /// </summary>
        public Guid Col6
        {
            get { return _col6; }
        }

        /// <summary>
        /// Ограниченный лист
        /// </summary>
        public int Col7
        {
            get { return _col7; }
        }

        /// <summary>
        /// Признак штучности
        /// </summary>
        public Guid? Col8
        {
            get { return _col8; }
        }

        /// <summary>
        /// Единица выпуска товара
        /// </summary>
        public Guid Col9
        {
            get { return _col9; }
        }

        /// <summary>
        /// Кратность упаковки
        /// </summary>
        public Guid? Col11
        {
            get { return _col11; }
        }

        /// <summary>
        /// Признак неликвида
        /// </summary>
        public Guid? Col13
        {
            get { return _col13; }
        }

        /// <summary>
        /// Единица измерения товара в классификаторе
        /// </summary>
        public Guid? Col15
        {
            get { return _col15; }
        }
    }
}
