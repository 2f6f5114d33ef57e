/*
 * One drug line of a document, read from [gtbenefit].[VW_DocumentDrugs]. The stored unit price
 * already includes VAT, and `_vat` is a percentage rate. From these the class derives the per-unit
 * VAT part, the totals with and without VAT, and the VAT total. `SumVat` is defined as the
 * difference of the two totals, so the three sums always agree with each other.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[VW_DocumentDrugs]")]
    [DataContract]
    public class DrugItemView : Directory<DrugItemView>, IEntityView
    {
        [DataMember]
        [FieldMap("Document_ID")]
        private int _documentId;

        [DataMember]
        [FieldMap("Drug_ID")]
        private int _drugId;

        [DataMember]
        [FieldMap("DrugName")]
        private string _name = "";

        [DataMember]
        [FieldMap("DrugLatinName")]
        private string _latinName;

        [FieldMap("DrugCode")]
        [DataMember]
        private string _code;

        [DataMember]
        [FieldMap("Price")]
        private decimal _price;

        /// <summary>
        /// Has no `FieldMap`, so it keeps its empty default unless a value arrives through
        /// serialization.
        /// </summary>
        [DataMember]
        private string _measure = "";

        [FieldMap("DrugDosage")]
        [DataMember]
        private string _dosage;

        [FieldMap("Count")]
        [DataMember]
        private long _quantity;

        /// <summary>
        /// A percentage, not a fraction: 10 means 10%, as the division by 100 + rate in `VatPrice`
        /// shows.
        /// </summary>
        [DataMember]
        [FieldMap("VAT")]
        private decimal _vat;

        /// <summary>
        /// Always null, so rows have no key of their own; `DocumentId` and `DrugId` are the only
        /// identifying values.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        public int DocumentId
        {
            get { return _documentId; }
            
        }

        public int DrugId
        {
            get { return _drugId; }
            
        }

        [Field("Название")]
        public string Name
        {
            get { return _name; }
            
        }

        [Field("Лат. название")]
        public string LatinName
        {
            get { return _latinName; }
            
        }

        public string Code
        {
            get { return _code; }
            
        }

        /// <summary>
        /// The VAT-inclusive price of one unit, as used by `VatPrice` and `SumWithVat`.
        /// </summary>
        [Field("Цена за еденицу")]
        public decimal Price
        {
            get { return _price; }
            
        }

        public string Measure
        {
            get { return _measure; }
        }

        [Field("Дозировка")]
        public string Dosage
        {
            get { return _dosage; }
            
        }

        [Field("Количество")]
        public long Quantity
        {
            get { return _quantity; }
            
        }

        public decimal Vat
        {
            get { return _vat; }
            
        }

        /// <summary>
        /// Quantity times the net unit price. For example, 3 units at 110 with 10% VAT give 3 ×
        /// (110 − 10) = 300.
        /// </summary>
        public decimal SumWithoutVat
        {
            get
            {
                // The `long` quantity is promoted to `decimal` before multiplying, so no rounding
                // happens at this step.
                return _quantity * (_price - VatPrice);
            }
        }

        /// <summary>
        /// VAT part of one unit, extracted from the VAT-inclusive price. For example, price 110 at
        /// 10% gives 10.
        /// </summary>
        public decimal VatPrice
        {
            get
            {
                // Takes the rate's share out of a price that already contains it. A rate of 0
                // gives 0, and a rate of 20 on a price of 120 gives 20.
                return _price * _vat / (100m + _vat); 
            }
        }

        /// <summary>
        /// Difference of the two totals. For the example of 3 units at 110 with 10% VAT, this is
        /// 330 − 300 = 30.
        /// </summary>
        public decimal SumVat
        {
            get
            {
                return SumWithVat - SumWithoutVat;
            }
        }

        /// <summary>
        /// No VAT is added here, because the price already includes it: 3 units at 110 give 330.
        /// </summary>
        public decimal SumWithVat
        {
            get
            {
                return _quantity * _price;
            }
        }

        public DrugItemView(IBenefitProxy proxy) : base(proxy) { }

        public DrugItemView() : base(null) { }

        public Entity GetExtendEntity()
        {
            throw new Exception("Не реализовано получение сущности DrugItem");
        }

        public Type GetExtendEntityType()
        {
            throw new NotImplementedException();
        }
    }
}
