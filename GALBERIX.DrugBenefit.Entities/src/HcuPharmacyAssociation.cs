/*
 * Maps one cacheable row that links a pharmacy to a health-care unit. Both ids are read-only once
 * loaded, and only the unit id may be null.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Привязка аптеки к ЛПУ
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[Привязка_ЛПУ_Аптека]")]
    [Cacheable]
    public class HcuPharmacyAssociation : Directory<HcuPharmacyAssociation>
    {
        #region Fileds
        [DataMember]
        [FieldMap("HCU_ID")]
        protected Guid? _hcuId;

        [DataMember]
        [FieldMap("Pharmacy_ID")]
        protected Guid _pharmacyId;
        #endregion Fileds

        /// <summary>
        /// Passes null as the base constructor argument, so this instance gets no proxy of its own.
        /// </summary>
        public HcuPharmacyAssociation():base(null)
        { 
        }

        #region Propreties
        public Guid? HcuId
        {
            get { return _hcuId; }
        }

        public Guid PharmacyId
        {
            get { return _pharmacyId; }
        }

        /// <summary>
        /// Always returns null, because the link has no single key and is told apart only by its
        /// HcuId and PharmacyId pair.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }
        #endregion

    }
}
