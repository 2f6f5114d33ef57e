/*
 * Describes one stock movement row read from gtbenefit.RP_InputOutput. Each row is an invoice
 * position of a drug for an organization and warehouse division, with its price, series, budget
 * and source document. It also holds input and output quantities and sums. Each public field is
 * bound to a column by FieldMap, and the class has no DataContract attributes. Rows have no
 * identity, since Identifier throws NotSupportedException.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("gtbenefit.RP_InputOutput")]
    public class InputOutput : Directory<InputOutput>
    {

        [FieldMap("InvoicePosition_ID")]
        public Int32 InvoicePosition_ID;
        [FieldMap("Organization_ID")]
        public Guid Organization_ID;
        /// <summary>
        /// The nullable fields (division, certificate, expiration date, purchase year and period,
        /// pharmacological group) can hold no value. The non-nullable ones read their type's
        /// default, such as 0 or Guid.Empty, when the column gives nothing to set.
        /// </summary>
        [FieldMap("WarehouseDivision_ID")]
        public Int32? WarehouseDivision_ID;
        [FieldMap("Drug_ID")]
        public Int32 Drug_ID;
        [FieldMap("DrugProducerId")]
        public Guid DrugProducerId;
        [FieldMap("DrugText")]
        public String DrugText;
        [FieldMap("Certificate_ID")]
        public Int32? Certificate_ID;
        [FieldMap("Price")]
        public Decimal Price;        
        [FieldMap("Series")]
        public string Series;
        [FieldMap("ExpirationDate")]
        public DateTime? ExpirationDate;
        [FieldMap("PurchaseYear")]
        public int? PurchaseYear;
        [FieldMap("PurchasePeriod")]
        public Byte? PurchasePeriod;
        [FieldMap("Budget")]
        public Byte Budget;
        [FieldMap("Document_ID")] 
        public Int32 Document_ID;
        [FieldMap("DocumentType")]
        public Int32 DocumentType;
        [FieldMap("DocumentTypeText")]
        public String DocumentTypeText;
        [FieldMap("DocumentDate")]
        public DateTime DocumentDate;
        [FieldMap("DocumentText")]
        public String DocumentText;
        [FieldMap("InputCount")]
        public Decimal InputCount;
        [FieldMap("InputSumPrice")]
        public Decimal InputSumPrice;
        [FieldMap("OutputCount")]
        public Decimal OutputCount;
        [FieldMap("OutputSumPrice")]
        public Decimal OutputSumPrice;
        [FieldMap("DrugGroup_ID")]
        public Int32 DrugGroup_ID;
        [FieldMap("TRN_ID")]
        public Int32 TRN_ID;
        [FieldMap("DestinationOrganization_ID")]
        public Guid DestinationOrganization_ID;
        [FieldMap("SourceOrganization_ID")]
        public Guid SourceOrganization_ID;
        [FieldMap("Contractor_ID")]
        public Guid Contractor_ID;
        /// <summary>
        /// The field name Mnn_ID differs in case from its column MNN_ID; only the FieldMap string
        /// names the column.
        /// </summary>
        [FieldMap("MNN_ID")]
        public Int32 Mnn_ID;        
        [FieldMap("InputDocNum")]
        public string InputDocNum;
        [FieldMap("DrugCode")]
        public Int32 DrugCode;
        [FieldMap("PharmacologicalGroupId")]
        public Int32? PharmacologicalGroupId;
        [FieldMap("Hcu_ID")]
        public Guid Hcu_ID;
        

        /// <summary>
        /// The proxy goes to the base Directory; the parameterless constructor passes null in its
        /// place.
        /// </summary>
        public InputOutput(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        public InputOutput() : base(null){}
        /// <summary>
        /// Throws on every read, so any code that asks these rows for Identifier fails instead of
        /// getting a key.
        /// </summary>
        public override object Identifier
        {
            get { throw new NotSupportedException();}
            
        }
        
    }
}
