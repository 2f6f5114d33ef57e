/*
 * Read-only organization row that serves as a common view over any kind of Organization, so one
 * list can open any of them for editing. IEntityView links it to the full entity. GetExtendEntity
 * loads the Organization with the same _id through DataProxy, and GetExtendEntityType reports that
 * type. The organization type name is not a column of the view; it sits in a JoinWith field keyed
 * by OrganizationTypeId, whose Association points at OrganizationTypeName.
 */
using System;
using System.Runtime.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление организации
    /// Используется для открытия редактирования с возможностью редактирования
    /// любых сущностей-наследников Organization
    /// </summary>
    [DataContract]
    [Cacheable(600)]
    [TableMap("[gtbenefit].[VW_Organization]")]
    public class OrganizationView :
        Directory<OrganizationView>,
        IEntityView
    {
        [DataMember]
        [FieldMap("id")]
        protected Guid _id;
        [DataMember]
        [FieldMap("Code")]
        protected string _code;
        [DataMember]
        [FieldMap("FullName")]
        public string _fullName;
        [DataMember]
        [FieldMap("Телефон")]
        protected string _phone;
        [DataMember]
        [FieldMap("LegalAddress")]
        protected string _legalAddress;
        [DataMember]
        [FieldMap("PostalAddress")]
        protected string _postalAddress;
        /// <summary>
        /// Has neither FieldMap nor DataMember, so it is not read from the view or serialized. Its
        /// JoinWith attribute names OrganizationTypeId as the key and Name as the value to take
        /// from the associated record.
        /// </summary>
        [JoinWith("OrganizationTypeId", "Name")]
        public string _organizationType;
        [DataMember]
        [FieldMap("OrganizationType")]
        protected Guid _organizationTypeId;
        [DataMember]
        [FieldMap("Удалена")]
        protected bool _deleted;

        public OrganizationView(IBenefitProxy proxy): base(proxy)
        {
        }

        public OrganizationView(): base(null)
        {
        }

        #region Реализация интерфейса IEntityView

        public Entity GetExtendEntity()
        {
            // Matches on _id, the same Guid that Identifier returns.
            var organizations = 
                Directory<Organization>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            // Throws both when nothing matches and when several rows match, so callers receive
            // either exactly one Organization or an exception.
            if (organizations.Count == 1)
            {
                return organizations[0];
            }
            else
            {
                throw new Exception("Не найдено или найдено более одной организации по уникальному идентификатору");
            }
        }

        public Type GetExtendEntityType()
        {
            return typeof (Organization);
        }

        #endregion

        public override object Identifier
        {
            get { return _id; }
        }

        #region Интерфейс биндинга со свойствами

        public Guid Id
        {
            get { return _id; }
        }

        [Field("Код")]
        public string Code
        {
            get { return _code; }
        }

        [Field("Наименование")]
        public string FullName
        {
            get { return _fullName; }
        }


        /// <summary>
        /// The only string property here without a Field attribute, so it gets no display name.
        /// </summary>
        public string Phone
        {
            get { return _phone; }
        }


        [Field("Юр. адрес")]
        public string LegalAddress
        {
            get { return _legalAddress; }
        }

        [Field("Почтовый адрес")]
        public string PostalAddress
        {
            get { return _postalAddress; }
        }

        [Field("Вид организации")]
        public string OrganizationType
        {
            get { return _organizationType; }
        }

        /// <summary>
        /// The Association names OrganizationTypeName as the record this id refers to; the
        /// _organizationType join uses this property as its key.
        /// </summary>
        [Association(typeof(OrganizationTypeName), "Id")]
        public Guid OrganizationTypeId
        {
            get { return _organizationTypeId; }
        }

        [Field("Удалена")]
        public bool Deleted
        {
            get { return _deleted; }
        }
        #endregion

    }
}
