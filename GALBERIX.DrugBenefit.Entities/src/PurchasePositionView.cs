/*
 * Extends a purchase position with two aggregate columns from [gtbenefit].[VW_PurchasePosition],
 * the total count and total sum. Both are exposed rounded to two decimals, and null stays null. A
 * second constructor copies the listed base fields from an existing position.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using GALBERIX.DrugBenefit.Entities;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[VW_PurchasePosition]")]
    [DataContract]
    public class PurchasePositionView:PurchasePosition
    {
        [DataMember]
        [FieldMap("TotalCount")]
        protected decimal? _invoiceCount;

        [DataMember]
        [FieldMap("TotalSum")]
        protected decimal? _totalSum;

        public PurchasePositionView()
        {

        }

        /// <summary>
        /// The aggregate fields are not copied, so a view built from a plain position has null
        /// `InvoiceCount` and `TotalSum`.
        /// </summary>
        public PurchasePositionView(PurchasePosition position)
        {
            _contractorId = position.ContractorId;
            _count = position.Count;
            _drugGroupId = position.DrugGroupId;
            _id = position.Id;
            _lotNumber = position.LotNumber;
            _positionNumber = position.PositionNumber;
            _price = position.Price;
            _purchaseId = position.PurchaseCount;
        }

        public decimal? InvoiceCount
        {
            get
            {
                // `Math.Round(decimal, 2)` rounds halves to the even digit: 2.345 gives 2.34 and
                // 2.355 gives 2.36.
                return _invoiceCount == null ? (decimal?) null : Math.Round((_invoiceCount.Value), 2);
            }
        }

        public decimal? TotalSum
        {
            get
            {
                return _totalSum == null ? (decimal?)null : Math.Round((_totalSum.Value), 2);
            }
        }

    }
}
