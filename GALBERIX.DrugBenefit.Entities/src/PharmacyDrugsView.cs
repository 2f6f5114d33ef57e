/*
 * Read-only summary row of drug quantities for a pharmacy: a drug group id with its regional and
 * federal counts. Instances come from the proxy's pharmacy drug summary, filtered by pharmacy and
 * optionally by one drug, for the current user. Since the properties have no setters, values enter
 * only through the attribute-marked fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    public class PharmacyDrugsView : Entity, IEntityView
    {
        #region Поля
        [FieldMap("Группа_ЛС_ID")]
        [DataMember]
        private int _groupId;
        [FieldMap("RegionalCount")]
        [DataMember]
        private decimal _regionalCount;
        [FieldMap("FederalCount")]
        [DataMember]
        private decimal _federalCount;

        #endregion
        #region Конструкторы
        public PharmacyDrugsView(IBenefitProxy proxy) : base(proxy) {}
        public PharmacyDrugsView() : base(null) {}
        #endregion
        #region Методы
        public Entity GetExtendEntity()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unfiltered variant: passes a null drug id and false for the name flag, so the summary
        /// covers the pharmacy's drugs without narrowing to one drug.
        /// </summary>
        public static List<PharmacyDrugsView> Get(IBenefitProxy dataProxy, Guid pharmacyId)
        {
            List<PharmacyDrugsView> pharmacyDrugsViews = dataProxy.GetPharmacyDrugsSummary(pharmacyId, null, false, User.Instance.UserId);
            return pharmacyDrugsViews;
        }

        /// <summary>
        /// Narrows the summary to one drug id; isDrugName is passed through unchanged to the proxy
        /// as its flag.
        /// </summary>
        public static List<PharmacyDrugsView> Get(IBenefitProxy dataProxy, Guid pharmacyId, Int32 drugId, Boolean isDrugName)
        {
            List<PharmacyDrugsView> pharmacyDrugsViews = dataProxy.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, User.Instance.UserId);
            return pharmacyDrugsViews;
        }
        #endregion
        #region Свойства
        public override object Identifier
        {
            // Always null; these summary rows have no identity of their own.
            get { return null; }
        }

        public int GroupId
        {
            get
            {
                return _groupId;
            }
        }
	

        public decimal RegionalCount
        {
            get
            {
                return _regionalCount;
            }
        }

        public decimal FederalCount
        {
            get
            {
                return _federalCount;
            }
        }
        #endregion


        public Type GetExtendEntityType()
        {
            throw new NotImplementedException();
        }
    }
}
