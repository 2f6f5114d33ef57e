/*
 * Holds one read-only report row for a prescription, filled from the report view through the base
 * directory's field mapping. Every column is a public field with no setter logic, so nothing here
 * tracks changes or saves. The only member with behaviour is Identifier, which returns Id.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Рецепт для отчета
    /// </summary>
    [TableMap("gtbenefit.RP_Prescriptions")]
    public class PrescriptionReportView : Directory<PrescriptionReportView>
    {
        #region Атрибуты сущности

        /// <summary>
        /// Also serves as the entity identifier. A row with no value assigned here keeps
        /// Guid.Empty.
        /// </summary>
        [FieldMap("id")]
        public Guid Id;

        [FieldMap("Hcu_ID")]
        public Guid Hcu_ID;

        /// <summary>
        /// Nullable, unlike Hcu_ID and WriteOutDoctor_ID, so a row can carry no value here.
        /// </summary>
        [FieldMap("Pharmacy_ID")]
        public Guid? Pharmacy_ID;

        [FieldMap("WriteOutDoctor_ID")]
        public Guid WriteOutDoctor_ID;

        [FieldMap("Patient_ID")]
        public Guid Patient_ID;

        /// <summary>
        ///  Ф.И.О. Получателя
        /// </summary>
        [FieldMap("PatientFio")]
        public string PatientFio;

        /// <summary>
        /// СНИЛС
        /// </summary>
        [FieldMap("Snils")]
        public string Snils;

        [FieldMap("InsurancePolicy_ID")]
        public Guid? InsurancePolicy_ID;

        /// <summary>
        /// Номер полиса
        /// </summary>
        [FieldMap("InsurancePolicyNumber")]
        public string InsurancePolicyNumber;

        [FieldMap("BenefitCategory_ID")]
        public Guid BenefitCategory_ID;

        [FieldMap("Disease_ID")]
        public Guid Disease_ID;

        /// <summary>
        /// Дата рождения
        /// </summary>
        [FieldMap("DateOfBirth")]
        public DateTime? BirthDate;

        /// <summary>
        /// Номер рецепта
        /// </summary>
        [FieldMap("PrescriptionNumber")]
        public string PrescriptionNumber;

        /// <summary>
        /// Серия рецепта
        /// </summary>
        [FieldMap("PrescriptionSeries")]
        public string PrescriptionSeries;

        /// <summary>
        /// Дата отоваривания
        /// </summary>
        [FieldMap("ReleaseDate")]
        public DateTime? ReleaseDate = null;

        /// <summary>
        /// Not nullable, unlike ReleaseDate above, which starts as null.
        /// </summary>
        [FieldMap("WriteOutDate")]
        public DateTime WriteOutDate;

        [FieldMap("State_Id")]
        public int State_Id;

        /// <summary>
        /// Статус
        /// </summary>
        [FieldMap("State")]
        public string State;

        [FieldMap("Budget")]
        public Budget Budget;

        /// <summary>
        /// Starts as false, so it stays false unless a value is assigned to it.
        /// </summary>
        [FieldMap("Семь_нозологий")]
        public bool SevenNosology = false;

        [FieldMap("ReleaseDrugCount")]
        public decimal? ReleaseDrugCount;

        [FieldMap("ReleasePriceSum")]
        public decimal? ReleasePriceSum;

        /// <summary>
        /// Торговое наименование
        /// </summary>
        [FieldMap("DrugName")]
        public string DrugName;

        [FieldMap("Contractor_ID")]
        public Guid Contractor_ID;

        [FieldMap("DrugProducer_ID")]
        public Guid DrugProducer_ID;

        /// <summary>
        /// The link to the column is made through the string in FieldMap, not the field name.
        /// Renaming the field keeps the mapping, but changing the string breaks it.
        /// </summary>
        [FieldMap("ТРН_ID")]
        public int? TRN_ID;

        [FieldMap("МНН_ID")]
        public int? MNN_ID;

        [FieldMap("DrugGroup_ID")]
        public int? DrugGroup_ID;
        
        /// <summary>
        ///  Метка отсутствия товара (да/нет)
        /// </summary>
        [FieldMap("NoGoods")]
        public bool NoGoods;

        /// <summary>
        /// Признак жизненно важного препарата
        /// </summary>
        [FieldMap("isEssential")]
        public bool IsEssential;

        /// <summary>
        ///  Эквивалент в федеральной льготе в руб.
        /// </summary>
        [FieldMap("FederalBenefitsCount")]
        public int FederalBenefitsCount;

        /// <summary>
        ///  Эквивалент в региональной льготе в руб.
        /// </summary>
        [FieldMap("RegionalBenefitsCount")]
        public int RegionalBenefitsCount;


        #endregion

        #region Конструкторы

        /// <summary>
        /// The parameterless constructor below passes null to the base class as the proxy.
        /// </summary>
        public PrescriptionReportView(IBenefitProxy proxy) : base(proxy) { }

        public PrescriptionReportView()
            : base(null) { }

        #endregion

        #region IEntity<Guid> Members

        /// <summary> Возвращает идентификатор сущности </summary>
        public override object Identifier
        {
            // Boxes the Guid, so the returned object is never null, even when Id is Guid.Empty.
            get { return Id; }
        }

        #endregion
    }
}
