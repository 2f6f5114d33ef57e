/*
 * Read-only projection of rows from the [gtbenefit].[VW_Ввод_остатков] view. Each row is a
 * document with its number, dates, sum, warehouse division, budget and contractor details. Mapped
 * fields carry FieldMap and DataMember, while the organization name and TotalSum are held apart
 * from the view columns. GetExtendEntity loads the matching full InputOldDrugDocument through the
 * data proxy.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    [TableMap("[gtbenefit].[VW_Ввод_остатков]")]
    [DataContract]
    public class InputOldDrugDocumentView : Directory<InputOldDrugDocumentView>, IEntityView
    {
        #region Поля

        #region Идентификаторы

        /// <summary>
        /// The id here is an int, unlike the Guid ids of the other views. A condition on _id must
        /// therefore use an int value, because DirectoryCache compares with Equals, where a long or
        /// Guid never equals an int.
        /// </summary>
        [DataMember]
        [FieldMap("id")]
        protected int _id;

        [FieldMap("Организация_ID")]
        [DataMember]
        private Guid _organizationId;
        /// <summary>
        /// Has no FieldMap or DataMember, so it is not read from a view column and not serialized.
        /// Its JoinWith attribute names OrganizationId and FullName instead.
        /// </summary>
        [JoinWith("OrganizationId", "FullName")]
        public string _organizationName;

        #endregion

        #region Реквизиты

        [DataMember]
        [FieldMap("DocumentNumber")]
        protected string _documentNumber;
        [DataMember]
        [FieldMap("CreatedDate")]
        protected DateTime _createdDate;
        [FieldMap("DocSumm")]
        [DataMember]
        protected decimal _docSumm;
        [FieldMap("WarehouseDivision")]
        [DataMember]
        protected string _warehouseDivision;
        [FieldMap("Budget")]
        [DataMember]
        protected byte _budget;
        [DataMember]
        [FieldMap("Contractor")]
        protected string _contractor;
        [DataMember]
        [FieldMap("ContractorCode")]
        protected string _contractorCode;
        [DataMember]
        [FieldMap("ContractorAddress")]
        protected string _contractorAddress;
        [FieldMap("InputDocumentDate")]
        [DataMember]
        private DateTime? _inputDocumentDate;
        [FieldMap("InputDocumentNumber")]
        [DataMember]
        private string _inputDocumentNumber;
        #endregion

        #region Прочее

        /// <summary>
        /// Neither mapped nor serialized; it holds only what is assigned through TotalSum.
        /// </summary>
        private string _totalSum;

        /// <summary>
        /// Boxes the int id as the generic identifier.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        #endregion

        #endregion

        #region Свойства

        #region Идентификаторы

        public int Id
        {
            get { return _id; }
        }

        [Association(typeof(Organization), "Id")]
        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        public string OrganizationName
        {
            get { return _organizationName; }
        }

        #endregion

        #region Реквизиты

        [Field("№ документа")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        [Field("Дата ввода")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        [Field("Сумма")]
        public decimal DocSumm
        {
            get { return _docSumm; }
        }

        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        public byte Budget
        {
            get { return _budget; }
        }

        [Field("Поставщик")]
        public string Contractor
        {
            get { return _contractor; }
        }

        [Field("Код поставщика")]
        public string ContractorCode
        {
            get { return _contractorCode; }
        }

        [Field("Адрес поставщика")]
        public string ContractorAddress
        {
            get { return _contractorAddress; }
        }

        public DateTime? InputDocumentDate
        {
            get
            {
                return _inputDocumentDate;
            }
        }

        public string InputDocumentNumber
        {
            get
            {
                return _inputDocumentNumber;
            }
        }

        #endregion

        /// <summary>
        /// The only property in the class with a setter.
        /// </summary>
        public string TotalSum
        {
            get
            {
                return _totalSum;
            }
            set
            {
                _totalSum = value;
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Finds the document by its _id field with the same int id. Zero matches and several
        /// matches both reach the throw.
        /// </summary>
        public Entity GetExtendEntity()
        {
            List<InputOldDrugDocument> list = Directory<InputOldDrugDocument>.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));
            if (list.Count == 1)
                return list[0];
            throw new Exception("По одному идентификатору найдено более одной накладной");
        }

        public Type GetExtendEntityType()
        {
            return typeof(InputOldDrugDocument);
        }

        #endregion
    }
}
