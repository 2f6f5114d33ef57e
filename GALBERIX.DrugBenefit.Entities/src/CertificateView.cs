using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление Декларации о соответствии
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_Certificate]")]
    public class CertificateView : Directory<CertificateView>, IEntityView
    {
        #region Поля
        /// <summary>
        /// Идентификатор декларации о соответствии
        /// </summary>
        [FieldMap("id")]
        [DataMember]
        protected int _id;
        /// <summary>
        /// Дата начала действия сертификата
        /// </summary>
        [FieldMap("StartDate")]
        [DataMember]
        protected DateTime? _startDate = null;
        /// <summary>
        /// Дата окончания действия сертификата
        /// </summary>
        [FieldMap("FinishDate")]
        [DataMember]
        protected DateTime? _finishDate = null;
        /// <summary>
        /// Заявитель
        /// </summary>
        [FieldMap("DeclaratorName")]
        [DataMember] 
        protected string _declaratorName = null;
        /// <summary>
        /// Номер свидетельства о регистрации(декларации)
        /// </summary>
        [FieldMap("RegistrationCertificate")]
        [DataMember] 
        protected string _registrationCertificate = null;
        /// <summary>
        /// Номер декларации 
        /// </summary>
        [FieldMap("Number")]
        [DataMember] 
        protected string _number = "";
        /// <summary>
        /// Организация выдавшая регистрационное удостоверение
        /// </summary>
        [DataMember]
        [FieldMap("RegisterOrganizationName")]
        protected string _registerOrganizationName = "";
        #endregion

        #region Свойства
        
        /// <summary>
        /// Boxed int key from the view; only this id links the view to its Certificate.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }
        
        /// <summary>
        /// Идентификатор
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        /// <summary>
        /// Номер ДС
        /// </summary>
        [Field("Номер декларации")]
        public string Number
        {
            get { return _number; }
        }
        /// <summary>
        /// Дата регистрации декларации
        /// </summary>
        [Field("Дата регистрации декларации")]
        public DateTime? StartDate
        {
            get { return _startDate; }
        }
        /// <summary>
        /// Дата окончания действия декларации
        /// </summary>
        [Field("Дата окончания действия")]
        public DateTime? FinishDate
        {
            get { return _finishDate; }
        }
        /// <summary>
        /// Заявитель
        /// </summary>
        [Field("Декларант")]
        public string DeclaratorId
        {
            get { return _declaratorName; }
        }
        /// <summary>
        /// Номер регистрационного удостоверения
        /// </summary>
        public string RegistrationCertificate
        {
            get { return _registrationCertificate; }
        }
        /// <summary>
        /// Орган регистрации
        /// </summary>
        [Field("Орган регистрации декларации")]
        public string RegisterOrganizationName
        {
            get { return _registerOrganizationName; }
        }

        #endregion

        #region Конструкторы
        /// <summary>
        /// Создает новый экземпляр класса CertificateView
        /// </summary>
        /// <param name="proxy">прокси для соединения с БД</param>
        public CertificateView(IBenefitProxy proxy)
            : base(proxy)
        { 
        }

        /// <summary>
        /// Parameterless constructor, used for deserialization; GetExtendEntity needs DataProxy to
        /// be set.
        /// </summary>
        public CertificateView()
        { }
        #endregion

        /// <summary>
        /// Получает расширенную сущность
        /// </summary>
        public Entity GetExtendEntity()
        {
            // Looks the certificate up by the view's id through the same proxy this view holds.
            List<Certificate> list = Certificate.Get(DataProxy, new Condition("_id", Comparison.Equal, Id));
            // Zero matches and more than one match both throw, so callers always receive exactly
            // one entity.
            if (list.Count == 1)
            {
                return list[0];
            }
            else
            {
                throw new Exception("Не найдено сертификата по данному представлению или найдено более одного.");
            }
        }

        /// <summary>
        /// Must stay in step with the type returned by GetExtendEntity.
        /// </summary>
        public Type GetExtendEntityType()
        {
            return typeof(Certificate);
        }
    }
}
