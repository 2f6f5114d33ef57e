/*
 * Read-only row of the view named in TableMap, giving a count for one drug group within a summary
 * order. Identifier is the summary order id alone, so several rows of the same order, one per drug
 * group, share one Identifier value.
 */
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Факт потребностей в закупке
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_FactCountInPurchase]")]
    public class FactCountInPurchase: Directory<FactCountInPurchase>
    {
        [DataMember]
        [FieldMap("SummaryOrder_Id")]
        private int _summaryOrderId;
        [DataMember]
        [FieldMap("DrugGroup_ID")]
        private int _drugGroupID;
        [DataMember]
        [FieldMap("Count")]
        private int _count;

        public int SummaryOrderId
        {
            get { return _summaryOrderId; }
        }

        public int DrugGroupID
        {
            get { return _drugGroupID; }
        }

        public int Count
        {
            get { return _count; }
        }

        public override object Identifier
        {
            get { return _summaryOrderId; }
        }

    }
}
