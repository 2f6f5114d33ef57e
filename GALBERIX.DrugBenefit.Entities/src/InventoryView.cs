using System;
using System.Collections.Generic;
using System.ServiceModel;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Read-only stock-taking summary mapped onto a database view. It is not saved directly;
    /// GetExtendEntity loads the editable InventoryDocument behind the row.
    /// </summary>
    [TableMap("[gtbenefit].[VW_Инвентаризация]")]
    [DataContract]
    public class InventoryView: Directory<InventoryView>, IEntityView
    {
        /// <summary>
        /// Keys the view row and matches the id of the InventoryDocument that GetExtendEntity
        /// loads.
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected int _id;
        [FieldMap("Номер_документа")]
        [DataMember]
        protected string _documentNumber;
        [FieldMap("Дата_создания")]
        [DataMember]
        protected DateTime _createdDate;
        /// <summary>
        /// Stored as a byte, so the budget code is limited to the range 0 to 255.
        /// </summary>
        [FieldMap("Бюджет")]
        [DataMember]
        protected byte _budget;
        [FieldMap("Организация_ID")]
        [DataMember]
        protected Guid _organizationId;
        [FieldMap("Отдел_склада_ID")]
        [DataMember]
        protected int _warehouseDivisionId;
        /// <summary>
        /// The surplus and deficit flags are separate, so a stock-taking can have one posted and
        /// not the other.
        /// </summary>
        [FieldMap("Излишки_введены")]
        [DataMember]
        protected bool _surplusTransacted;
        [FieldMap("Недостача_введена")]
        [DataMember]
        protected bool _deficitTransacted;
        [FieldMap("Организация")]
        [DataMember]
        protected string _organization;
        [FieldMap("Отдел_склада")]
        [DataMember]
        protected string _warehouseDivision;

        /// <summary>
        /// Возвращает объект, уникальный в рамках таблицы в БД
        /// </summary>
        public override object Identifier
        {
            // The identifier is the boxed int id, so comparing identifiers compares by value, not
            // by reference.
            get { return _id; }
        }

        /// <summary>
        /// Возвращает id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Возвращает значение  свойства № документа
        /// </summary>
        [Field("№ документа")]
        public string DocumentNumber
        {
            get { return _documentNumber; }
        }

        /// <summary>
        /// Возвращает значение  свойства Дата создания
        /// </summary>
        [Field("Дата создания")]
        public DateTime CreatedDate
        {
            get { return _createdDate; }
        }

        /// <summary>
        /// Возвращает значение  свойства Бюджет
        /// </summary>
        public byte Budget
        {
            get { return _budget; }
        }

        /// <summary>
        /// Возвращает значение  свойства OrganizationId
        /// </summary>
        public Guid OrganizationId
        {
            get { return _organizationId; }
        }

        /// <summary>
        /// Возвращает значение  свойства WarehouseDivisionId
        /// </summary>
        public int WarehouseDivisionId
        {
            get { return _warehouseDivisionId; }
        }

        /// <summary>
        /// Возвращает значение  свойства SurplusTransacted
        /// </summary>
        [Field("Излишки введены")]
        public bool SurplusTransacted
        {
            get { return _surplusTransacted; }
        }

        /// <summary>
        /// Возвращает значение  свойства DeficitTransacted
        /// </summary>
        [Field("Недостача введена")]
        public bool DeficitTransacted
        {
            get { return _deficitTransacted; }
        }

        /// <summary>
        /// Возвращает значение  свойства Organization
        /// </summary>
        [Field("Организация")]
        public string Organization
        {
            get { return _organization; }
        }

        /// <summary>
        /// Возвращает значение  свойства WarehouseDivision
        /// </summary>
        [Field("Отдел склада")]
        public string WarehouseDivision
        {
            get { return _warehouseDivision; }
        }

        /// <summary>
        /// Конструктор для запуска на клиенте
        /// </summary>
        public InventoryView(IBenefitProxy proxy)
            : base(proxy)
        {

        }

        /// <summary>
        /// Конструктор для запуска на сервере
        /// </summary>
        public InventoryView()
            : this(null)
        {
        }

        /// <summary>
        /// Подбирает сущность (InventoryDocument), имеющий то же самое значение <view>id</view>, что и этот
        /// </summary>
        /// <returns>Сущность (InventoryDocument)</returns>
        public Entity GetExtendEntity()
        {
            // Looks the document up by the view's id rather than by document number, because only
            // the id is guaranteed to match between the view and the table.
            List<InventoryDocument> lst = InventoryDocument.Get(DataProxy, new Condition("_id", Comparison.Equal, _id));

            // Exactly one match is accepted. Zero matches also fall through to the exception
            // below, even though its message speaks of more than one.
            if (lst.Count == 1)
            {
                return lst[0];
            }
            else
            {
                throw new Exception("По одному идентификатору найдено более одной инвентаризации");
            }
        }

        /// <summary>
        /// Подбирает тип для сущности (InventoryDocument), имеющий то же самое значение <view>id</view>, что и этот
        /// </summary>
        /// <returns>Тип сущности</returns>
        public Type GetExtendEntityType()
        {
            // Must stay in step with the type that GetExtendEntity returns, because callers use it
            // to pick an editor without loading the row.
            return typeof(InventoryDocument);
        }   
    }
}
