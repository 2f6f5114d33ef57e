/*
 * Holds one postal address as a data-contract entity. Its protected fields are mapped by FieldMap
 * to columns of the table named in TableMap, and the Field attributes on the properties repeat the
 * same column names. Reads go straight through the properties to the fields. Every writable
 * property stores the new value and then sets the inherited Saved flag to false. Id and Country
 * have no setter, so the key and the country change only through the fields themselves. Identifier
 * and Id return the same nullable key, which stays null for an instance built by either
 * constructor until something writes the field.
 */
using System;

using System.Runtime.Serialization;

using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Адрес                    
    /// </summary>
    [TableMap("[dbo].[Адреса]")]
    [DataContract]
    public class Address : Directory<Address>
    {
        #region Поля
        /// <summary>
        /// Ключ адреса                    
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected Guid? _id;
            /// <summary>
        /// Почтовый индекс                    
        /// </summary>
        [DataMember]
        [FieldMap("Индекс")]
        protected string _index;
                
        /// <summary>
        /// Область                    
        /// </summary>
        [FieldMap("Область")]
        [DataMember]
        protected string _region;
                
        /// <summary>
        /// Район                    
        /// </summary>
        [FieldMap("Район")]
        [DataMember]
        protected string _district;
            /// <summary>
        /// Город/поселок                    
        /// </summary>
        [DataMember]
        [FieldMap("Город")]
        protected string _city;
                
        /// <summary>
        /// Населенный пункт                    
        /// </summary>
        [FieldMap("Населенный пункт")]
        [DataMember]
        protected string _populationAggregate;
            /// <summary>
        /// Улица                    
        /// </summary>
        [DataMember]
        [FieldMap("Улица")]
        protected string _street;
            /// <summary>
        /// Номер дома                    
        /// </summary>
        [DataMember]
        [FieldMap("Дом")]
        protected string _house;
            /// <summary>
        /// Номер корпуса                    
        /// </summary>
        [DataMember]
        [FieldMap("Корпус")]
        protected string _building;
                
        /// <summary>
        /// Номер квартиры                    
        /// </summary>
        [FieldMap("Квартира")]
        [DataMember]
        protected string _flat;
            /// <summary>
        /// Тип адреса                    
        /// </summary>
        [DataMember]
        [FieldMap("Тип адреса ID")]
        protected Guid _addressType;
            /// <summary>
        /// Страна                    
        /// </summary>
        [DataMember]
        [FieldMap("Страна")]
        protected Guid _country = new Guid("d2660019-4da4-4fe0-9e27-653b0d856e60");
                
        /// <summary>
        /// Ключ организации                    
        /// </summary>
        [FieldMap("Организация")]
        [DataMember]
        protected Guid? _organizationId;
        #endregion

        /// <summary>
        /// Ключ
        /// </summary>
        public override object Identifier
        {
            // Boxing a null Guid? gives a null reference, so Identifier is null for an address
            // whose key was never assigned; a set key comes back as a boxed Guid.
            get { return this._id; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public Address()
            : base(null)
        {
        }
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="proxy">Посредник</param>
        public Address(IBenefitProxy proxy) : base(proxy) { }

        #region Свойства
        /// <summary>
        /// Ключ адреса                    
        /// </summary>
        public Guid? Id
        {
            // Typed twin of Identifier; there is no setter, and no code in this class writes _id.
            get { return this._id; }
        }

        /// <summary>
        /// Почтовый индекс                    
        /// </summary>
        [Field("Индекс")]
        public string Index
        {
            // Returns the field as stored, which is null until assigned.
            get { return this._index; }
            set
            {
                // The value is stored without trimming or checks, and Saved is cleared even when
                // the new value equals the old one, so assigning the same index twice still leaves
                // Saved false.
                this._index = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Область                    
        /// </summary>
        [Field("Область")]
        public string Region
        {
            get { return this._region; }
            set
            {
                // Null is accepted here and still clears Saved.
                this._region = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Район                    
        /// </summary>
        [Field("Район")]
        public string District
        {
            get { return this._district; }
            set
            {
                this._district = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Город/поселок                    
        /// </summary>
        [Field("Город")]
        public string City
        {
            get { return this._city; }
            set
            {
                // City and PopulationAggregate are separate fields mapped to different columns, so
                // setting one leaves the other unchanged.
                this._city = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Населенный пункт                    
        /// </summary>
        [Field("Населенный пункт")]
        public string PopulationAggregate
        {
            get { return this._populationAggregate; }
            set
            {
                this._populationAggregate = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Улица                    
        /// </summary>
        [Field("Улица")]
        public string Street
        {
            get { return this._street; }
            set
            {
                this._street = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Номер дома                    
        /// </summary>
        [Field("Дом")]
        public string House
        {
            get { return this._house; }
            set
            {
                // House, Building and Flat are strings, so values such as a number with a letter
                // suffix are kept verbatim and nothing parses them as numbers.
                this._house = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Номер корпуса                    
        /// </summary>
        [Field("Корпус")]
        public string Building
        {
            get { return this._building; }
            set
            {
                this._building = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Номер квартиры                    
        /// </summary>
        [Field("Квартира")]
        public string Flat
        {
            get { return this._flat; }
            set
            {
                this._flat = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Тип адреса                    
        /// </summary>
        [Field("Тип адреса ID")]
        public Guid AddressType
        {
            // AddressType is a non-nullable Guid, so an address that never had it set reports
            // Guid.Empty rather than null.
            get { return this._addressType; }
            set
            {
                this._addressType = value; this.Saved = false;
            }
        }
                
        /// <summary>
        /// Страна                    
        /// </summary>
        [Field("Страна")]
        public Guid Country
        {
            // No setter: every new instance keeps the value from the field initializer unless the
            // protected field is written by a subclass or by deserialization.
            get { return this._country; }
        }
                
        /// <summary>
        /// Ключ организации                    
        /// </summary>
        [Field("Организация")]
        public Guid? OrganizationId
        {
            get { return this._organizationId; }
            set
            {
                // Unlike AddressType, the organization key is nullable, so null can be assigned,
                // and that assignment also clears Saved.
                this._organizationId = value; this.Saved = false;
            }
        }
        #endregion

    }
}
