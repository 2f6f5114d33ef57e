using System.Data;
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Import.Foms;
using Action = GALBERIX.DrugBenefit.Entities.Action;
using System.ServiceModel;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.ClientProxy
{
    /// <summary>
    /// Process-wide entry point to the benefit service. Each service method sends its call through
    /// the Client property, which reconnects when needed. Most methods also turn a FaultException
    /// carrying a BusinessLogicError into a BusinessLogicException built from the fault's
    /// validation results.
    /// </summary>
    public class Proxy : IBenefitProxy
    {
        /// <summary>
        /// Created lazily by Instance and then kept for the life of the process. Only its _client
        /// field changes when a connection is recreated.
        /// </summary>
        private static Proxy _instance;

        /// <summary>
        /// Синхронизируем доступ
        /// </summary>
        private static object locker = new object();

        /// <summary>
        /// Time of the last call made through the Client property. It starts at construction, so
        /// the first idle check measures time from when the instance was created.
        /// </summary>
        private DateTime _lastAccessTime = DateTime.Now;

        /// <summary>
        /// Клиентский прокси-класс
        /// </summary>
        private Client _client;

        /// <summary>
        /// Адрес, заданный в ReOpen
        /// </summary>
        private static string _address;

        /// <summary>
        /// Получает экземпляр прокси-класса
        /// </summary>
        /// <value>The instance.</value>
        public static Proxy Instance
        {
            // This getter is the single way in to the shared proxy. Every path to the client
            // starts here, so the null and state checks below run before any caller gets the
            // instance.
            get
            {
                // Creation and replacement happen under the shared lock, so two threads never
                // build or swap the client at the same time. CreateNewProxy and CloseProxy take
                // the same lock again, which a Monitor allows on the thread that already holds it.
                lock (locker)
                {
                    if (_instance == null)
                    {
                        // The instance has to be assigned before CreateNewProxy runs, because
                        // CreateNewProxy and CloseProxy write to and read from _instance._client.
                        _instance = new Proxy();
                        // A brand new instance has no client yet. CloseProxy returns at once when
                        // the client is null, so this only builds the first client.
                        CreateNewProxy();
                    }
                    else if (_instance._client.State == CommunicationState.Closing ||
                             _instance._client.State == CommunicationState.Closed ||
                             _instance._client.State == CommunicationState.Faulted)
                    {
                        // A channel that is closing, closed or faulted cannot carry further calls.
                        // Replace it so that callers get a usable client. An Opened or Created
                        // client is kept, and the Client property opens a Created one on first
                        // use.
                        CreateNewProxy();
                    }
                }

                // The instance is returned outside the lock. Another thread may replace its client
                // afterwards, but the instance itself is never replaced once it has been created.
                return _instance;
            }
        }

        /// <summary>
        /// Gets the client.
        /// </summary>
        /// <value>The client.</value>
        private Client Client
        {
            get
            {
                // One caller at a time: concurrent callers would both try to open the same channel.
                lock (locker)
                {
                    // Reopen the connection when it has sat idle at least as long as the binding's
                    // CloseTimeout, measured from the previous call through this property. For
                    // example, with a CloseTimeout of one minute and a last call 90 seconds ago, the
                    // old client is closed and a new one built before this call goes out. A gap of
                    // exactly the timeout also counts, because the comparison uses ">= 0".
                    if (DateTime.Now.Subtract(_lastAccessTime).CompareTo(_client.Endpoint.Binding.CloseTimeout) >= 0)
                    {
                        CreateNewProxy();
                    }

                    // Stamp the access time before opening, so that the time spent opening counts
                    // towards the next call's idle period rather than this one's.
                    _lastAccessTime = DateTime.Now;

                    // Keep trying until the channel reports Opened. Only ObjectDisposedException is
                    // handled here, by building a fresh client and trying again. Any other exception
                    // from Open, such as a communication or timeout failure, leaves this property and
                    // reaches the caller of the service method.
                    while (_client.State != CommunicationState.Opened)
                    {
                        try
                        {
                            _client.Open();
                        }
                        catch (ObjectDisposedException exception1)
                        {
                            // The client that Open was called on has been disposed, so it cannot be
                            // reused. Replace it and let the loop open the new instance.
                            CreateNewProxy();
                        }
                    }

                    // Service methods must read the client through this property rather than the
                    // field, so that every call gets the idle check and an opened channel.
                    return _client;
                }
            }
        }

        /// <summary>
        /// Защищенный конструктор для предотвращения создания экземпляра класса
        /// </summary>
        protected Proxy()
        {
        }

        /// <summary>
        /// Создает новый прокси-класс в экземпляре прокси-класса
        /// </summary>
        private static void CreateNewProxy()
        {
            // Closing the old client and assigning the new one happen under one lock, so no other
            // thread can see the client field set to null between the two steps. This requires
            // _instance to be set already.
            lock (locker)
            {
                // The old channel has to be released before the field is overwritten. Otherwise
                // its connection would stay held with nothing left to reference it.
                CloseProxy();

                // Builds the client from the default endpoint configuration, or at the address
                // last passed to ReOpen.
                _instance._client = _address == null ? new Client() : new Client("WSHttpBinding_IBenefitProxy", _address);
            }
        }

        /// <summary>
        /// Переоткрывает прокси по новому заданному адресу
        /// </summary>
        /// <param name="address">The address.</param>
        public void ReOpen(string address)
        {
            // Same lock as the other connection changes, so this swap cannot interleave with a
            // recreation triggered from Instance or from the Client property.
            lock (locker)
            {
                // The current client is shut down or aborted before the new one takes its place.
                CloseProxy();
                // Uses the named endpoint configuration with the given address in place of the
                // configured one. The new client is not opened here; the Client property opens it
                // on the next service call.
                _address = address;
                _instance._client = new Client("WSHttpBinding_IBenefitProxy", address);
            }
        }

        /// <summary>
        /// Закрывает прокси-класс
        /// </summary>
        private static void CloseProxy()
        {
            lock (locker)
            {
                // A missing client needs no closing. This is the normal case the first time
                // CreateNewProxy runs.
                if (_instance._client == null)
                {
                    return;
                }

                try
                {
                    // In these states a graceful Close is not possible: Close on a faulted channel
                    // throws, and closing or closed channels have nothing left to close. Abort
                    // releases resources at once without talking to the server.
                    if (_instance._client.State == CommunicationState.Closing ||
                        _instance._client.State == CommunicationState.Closed ||
                        _instance._client.State == CommunicationState.Faulted)
                    {
                        _instance._client.Abort();
                    }
                    else
                    {
                        // A graceful Close lets the channel finish its shutdown exchange. It can
                        // throw if the server cannot be reached or the close times out, and those
                        // cases are handled below.
                        _instance._client.Close();
                    }
                }
                catch (CommunicationException exception1)
                {
                    // If Close fails with a communication error, the channel is left unusable, so
                    // it is aborted to free local resources.
                    _instance._client.Abort();
                }
                catch (TimeoutException exception2)
                {
                    // If Close runs past the binding's CloseTimeout it throws TimeoutException,
                    // and the channel still needs aborting.
                    _instance._client.Abort();
                }
                catch (Exception exception3)
                {
                    // Any other failure while closing is also ended with Abort, so that CloseProxy
                    // does not throw for close errors raised inside the try block.
                    _instance._client.Abort();
                }
                finally
                {
                    // The field is always cleared, so the next step in CreateNewProxy or ReOpen
                    // starts from an empty slot whether closing worked or not.
                    _instance._client = null;
                }
            }
        }

        /// <summary>
        /// Получает действия пользователя
        /// </summary>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns></returns>
        public List<ActionCode> GetUserActions(Guid userId)
        {
            // Only FaultException<BusinessLogicError> is translated into a business exception.
            // Other communication and timeout exceptions reach the caller unchanged, and they
            // leave the channel in a state that makes Instance build a new client on its next
            // access.
            try
            {
                return Client.GetUserActions(userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                // The caller gets only the validation results from the fault detail, not the fault
                // itself.
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Выписать рецепт, заранее с расчетом пользователя прав на запись рецептов в выбранных аптеках
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns> 0: Код ошибки
        ///           1: Номер созданнного рецепта
        ///           2: Объект ошибки PrescriptionErrors
        /// </returns>
        public object[] WriteOutPrescription(Prescription prescription, Guid userId)
        {
            try
            {
                // The result is an untyped array. Element 0 holds the error code, element 1 the
                // number of the created prescription, and element 2 a PrescriptionErrors object,
                // as the summary states. Callers must cast each element themselves.
                return Client.WriteOutPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Откат состояния рецепта для рецептов находящихся в частично обслуженном или полностью обслуженном состояниях
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Код пользователя</param>
        /// <param name="state">Состояние, в которое необходимо привести рецепт</param>
        public void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state)
        {
            try
            {
                Client.RestoreStatePrescription(prescription, userId, state);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Процедура обслуживания рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="drugs">Список обслуживаемых медикаментов</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void ReleasePrescription(Prescription prescription,List<DrugsToRelease> drugs, Guid userId)
        {
            try
            {
                Client.ReleasePrescription(prescription, drugs, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Процедура редактирования рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void EditPrescription(Prescription prescription, Guid userId)
        {
            try
            {
                Client.EditPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Процедура отсрочки рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void DeferPrescription(Prescription prescription, Guid userId)
        {
            try
            {
                Client.DeferPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Процедура отмены рецепта
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void CancelPrescription(Prescription prescription, Guid userId)
        {
            try
            {
                Client.CancelPrescription(prescription, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение данных пациента
        /// </summary>
        /// <param name="patient">Объект пациента</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public Patient SavePatient(Patient patient, Guid userId)
        {
            try
            {
                return Client.SavePatient(patient, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить все медикаменты, которые когда-либо выписывались из конкретной аптеки
        /// </summary>
        /// <param name="pharmacyId">идентификатор аптеки</param>
        /// <returns>список медикаментов</returns>
        public List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId)
        {
            // This call has no fault translation, so a FaultException<BusinessLogicError> from the
            // service reaches the caller as a FaultException, not as a BusinessLogicException.
            var resultPharmDrugsView = Client.GetPharmacyDrugsSummary(pharmacyId, drugId, isDrugName, userId);
            return resultPharmDrugsView;
        }

        /// <summary>
        /// Получить данные по выписанному рецепту для обслуживания аптекой
        /// </summary>
        /// <param name="pharmacyId">Идентификатор аптеки</param>
        /// <param name="hcuId">Идентификатор ЛПУ</param>
        /// <param name="prescriptionId">Идентификатор рецепта</param>
        /// <param name="drugId">Идентификатор Drug'а</param>
        /// <param name="budget">Принадлежность рецепта к бюджету</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns></returns>
        public List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId)
        {
            // Also has no fault translation, so service faults reach the caller unchanged.
            var drugsToRelease =
                Client.GetDrugsToRelease(pharmacyId,
                    hcuId,
                    prescriptionId,
                    drugId,
                    budget,
                    userId);
            return drugsToRelease;
        }


        /// <summary>
        /// Добавление/редактирование списка названий препаратов
        /// </summary>
        /// <param name="drugNames">Список препаратов</param>
        /// <returns>Идентификаторы сохраненных названий в том же порядке, что и входные</returns>
        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            // According to the summary, the returned identifiers are in the same order as the
            // input list, so the caller can match each result to its input by position. There is
            // no fault translation here.
            return Client.SaveDrugNameList(drugNames, userId);
        }

        /// <summary>
        /// Добавление/редактирование названия препарата
        /// </summary>
        /// <param name="drugName">Добавляемое название препарата</param>
        /// <returns>Идентификатор добавленного или измененного препарата</returns>
        public int SaveDrugName(DrugName drugName, Guid userId)
        {
            // There is no fault translation here, so callers have to handle FaultException
            // directly.
            return Client.SaveDrugName(drugName, userId);
        }

        /// <summary>
        /// Добавление/редактирование препарата
        /// </summary>
        /// <param name="drug">Добавляемый препарат</param>
        public int SaveDrug(Drug drug, Guid userId)
        {
            try
            {
                // Unlike SaveDrugName and SaveDrugNameList, this call turns business faults into
                // BusinessLogicException.
                return Client.SaveDrug(drug, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение категории пользователя
        /// </summary>
        /// <param name="category">Категорию для сохранения</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId)
        {
            // There is no fault translation here, so a business fault surfaces as FaultException.
            return Client.SaveBenefitCategory(category, userId);
        }

        /// <summary>
        ///Сохранение нозологии пользователя
        /// </summary>
        /// <param name="disease">Объект для сохранения</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public Guid SaveDisease(Disease disease, Guid userId)
        {
            // There is no fault translation here, so a business fault surfaces as FaultException.
            return Client.SaveDisease(disease, userId);
        }

        /// <summary>
        /// Сохранение фармакологической группы
        /// </summary>
        /// <param name="pharmacologicalGroup">Данные о фармакологической группе (обязательо необходимо присутствие объекта PharmacologicalGroupCategory с известным Id в свойстве PharmacologicalGroupCategory)</param>
        /// <param name="guid">Идентификатор пользователя</param>
        /// <returns>Идентификатор сохранённого объекта</returns>
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid)
        {
            // According to the summary, the group must carry a PharmacologicalGroupCategory with a
            // known Id. That rule is not checked on this side; the service enforces it. The result
            // is nullable.
            return Client.SavePharmacologicalGroup(pharmacologicalGroup, guid);
        }

        /// <summary>
        /// Сохранение фармакологической группы 665 Н
        /// </summary>
        /// <param name="pharmacologicalGroup">Данные о фармакологической группе (обязательо необходимо присутствие объекта PharmacologicalGroupCategory с известным Id в свойстве PharmacologicalGroupCategory)</param>
        /// <param name="guid">Идентификатор пользователя</param>
        /// <returns>Идентификатор сохранённого объекта</returns>
        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid)
        {
            // Carries the same category requirement as SavePharmacologicalGroup. The result is
            // nullable and there is no fault translation.
            return Client.SavePharmacologicalGroup665(pharmacologicalGroup, guid);
        }


        /// <summary>
        /// Saves a unit of measure and passes the service's nullable identifier through. There is
        /// no fault translation here.
        /// </summary>
        public int? SaveMeasureUnit(MeasureUnit unit, Guid guid)
        {
            return Client.SaveMeasureUnit(unit, guid);
        }

        /// <summary>
        /// Сохранение лекарственной формы 
        /// </summary>
        /// <param name="unit">Данные о лекарственной форме</param>
        /// <param name="guid">Идентификатор пользователя</param>
        /// <returns>Идентификатор сохранённого объекта</returns>
        public int? SaveDosageForm(DosageForm unit, Guid guid)
        {
            // There is no fault translation here, and the nullable identifier comes back as the
            // service returns it.
            return Client.SaveDosageForm(unit, guid);
        }

        /// <summary>
        /// Сохранение упаковки 
        /// </summary>
        /// <param name="unit">Данные о упаковки</param>
        /// <param name="guid">Идентификатор пользователя</param>
        /// <returns>Идентификатор сохранённого объекта</returns>
        public int? SavePackingName(PackingName unit, Guid guid)
        {
            // There is no fault translation here, and the nullable identifier comes back as the
            // service returns it.
            return Client.SavePackingName(unit, guid);
        }

        /// <summary>
        /// Сохранение вида наибольшей закупки 
        /// </summary>
        /// <param name="purchaseType">Данные о виде закупки</param>
        /// <param name="guid">Идентификатор пользователя</param>
        /// <returns>Идентификатор сохранённого объекта</returns>
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid)
        {
            // There is no fault translation here, and the nullable identifier comes back as the
            // service returns it.
            return Client.SavePurchaseType(purchaseType, guid);
        }

        /// <summary>
        /// Получить данные для произвольного отчёта 
        /// </summary>
        /// <param name="grouping">Группировка</param>
        /// <param name="filters">Фильтры</param>
        /// <param name="userId">Guid пользователя</param>
        /// <returns>Данные для отчёта</returns>
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            try
            {
                // The filters dictionary maps each filter kind to an untyped value. That value has
                // to be a type the service contract can serialize, otherwise the call fails on the
                // client side before the request is sent.
                return Client.GetRemainsCustomReport(grouping, filters, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить данные для отчёта по выписанным рецептам.
        /// </summary>
        /// <param name="grouping">Группировка</param>
        /// <param name="filters">Фильтры</param>
        /// <param name="userId">Guid пользователя</param>
        /// <returns>Данные для отчёта</returns>
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId)
        {
            try
            {
                // Takes the same grouping and filter shapes as the remains report. The same
                // serialization rule applies to the filter values.
                return Client.GetPrescriptionCustomReport(grouping, filters, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Добавить новую информацию о праве на льготу
        /// </summary>
        /// <param name="benefit">Льгота</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификатор льготы, назначенный пользователю</returns>
        public Guid AddBenefit(Benefit benefit, Guid userId)
        {
            try
            {
                return Client.AddBenefit(benefit, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить информацию о праве на льготу
        /// </summary>
        /// <param name="benefit">Льгота для удаления</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void RemoveBenefit(Benefit benefit, Guid userId)
        {
            try
            {
                Client.RemoveBenefit(benefit, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить записи из справочника
        /// </summary>
        /// <param name="entity">Сущность</param>
        /// <param name="condition">Условие</param>
        /// <param name="maxCount">Максимальное количество, которое можно получить за один раз</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Список сущностей</returns>
        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            // maxCount caps how many records one call returns, so callers that need more have to
            // page. There is no fault translation here.
            return Client.GetDirectory(entity, condition, maxCount, userId);
        }

        /// <summary>
        /// Получить записи из справочника, сжатые GZip-ом
        /// </summary>
        /// <param name="entityName">Сущность</param>
        /// <param name="condition">Условие</param>
        /// <param name="maxCount">Максимальное количество, которое можно получить за один раз</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Список сущностей</returns>
        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            // Returns Deflate-compressed bytes, not entities, so the caller has to decompress them.
            // There is no fault translation here.
            return Client.GetDirectoryCompressed(entityName, condition, maxCount, userId);
        }

        /// <summary>
        /// Добавить (обновить) информацию об организации
        /// </summary>
        /// <param name="organization">Организация</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификатор организации</returns>
        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            // There is no fault translation here, unlike DeleteOrganization below.
            return Client.SaveOrganization(organization, userId);
        }

        /// <summary>
        /// Удалить информацию об организации
        /// </summary>
        /// <param name="organizationId">Идентификатор удаляемой организации</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void DeleteOrganization(Guid organizationId, Guid userId)
        {
            try
            {
                Client.DeleteOrganization(organizationId, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение (изменение) накладной в ЦСУ
        /// </summary>
        /// <param name="invoiceDocument">Документ о поступлении в Центральный склад</param>
        /// <param name="userId">Идентификатор пользователя</param>        
        /// <returns>Уникальный номер созданного документа</returns>
        public int SaveInvoiceCW(InvoiceDocumentCW invoiceDocument, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                // The document header and its drug items are sent together in one call. The
                // returned int is the number of the saved document.
                return Client.SaveInvoiceCW(invoiceDocument, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Блокировка накладной с целью запрета ее редактирования
        /// </summary>
        /// <param name="invoice">Накладная для блокировки</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            try
            {
                // While an invoice is locked it cannot be edited. UnLockInvoiceCW releases the
                // lock.
                Client.LockInvoiceCW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Снятие блокировки с накладной с целью разрешения ее редактирования
        /// </summary>
        /// <param name="invoice">Документ поступления для снятия блокировки</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId)
        {
            try
            {
                Client.UnLockInvoiceCW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение (изменение) документа из старой версии в ЦСУ
        /// </summary>
        /// <param name="invoiceDocument">Документ о поступлении в Центральный склад</param>
        /// <param name="userId">Идентификатор пользователя</param>        
        /// <returns>Уникальный номер созданного документа</returns>
        public int SaveInputOldDrugDocument(InputOldDrugDocument invoiceDocument, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInputOldDrugDocument(invoiceDocument, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение (изменение) расходной накладной
        /// </summary>
        /// <param name="deductionInvoice">Списание с расходной накладной</param>
        /// <param name="writeOffPositions">Позиции накладной</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns></returns>
        public int SaveWriteOff(DeductionInvoice deductionInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            try
            {
                // The write-off header and its positions go in one call. Business faults are
                // translated as usual.
                return Client.SaveWriteOff(deductionInvoice, writeOffPositions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Добавить или изменить Документ о списании (Аптеки)
        /// </summary>
        /// <param name="document"></param>
        /// <param name="writeOffPositions"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int SaveWriteOffInPharmacy(WriteOffInPharmacy document, List<WarehouseDrugs> writeOffPositions, Guid userId)
        {
            try
            {
                return Client.SaveWriteOffInPharmacy(document, writeOffPositions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение (изменение) накладной с склада на склад.
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWW(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить документ о поступлении с поставщика
        /// </summary>
        /// <param name="invoice">Документ (накладная)</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Id сохранённого документа</returns>
        public int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWP(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептовать накладную с поставщика.
        /// </summary>
        /// <param name="invoice">накладная.</param>
        /// <param name="userId">Пользователь.</param>

        public void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId)
        {
            try
            {
                // The invoice is accepted on the service side, and any rule it breaks comes back
                // as BusinessLogicException.
                Client.AcceptInvoiceWP(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }

        }

        /// <summary>
        /// Сохранение даты оприходования
        /// </summary>
        /// <param name="document">Документ с датой оприходования</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void SaveAcceptedDate(WarehouseDocument document, Guid userId)
        {
            try
            {
                Client.SaveAcceptedDate(document, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранение документа о поступлении с поставщика
        /// </summary>
        /// <param name="invoice">Документ (накладная)</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Id сохранённого документа</returns>
        public int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePW(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептовать накладной поставщику
        /// </summary>
        public void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId)
        {
            try
            {
                Client.AcceptInvoicePW(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить документ о поступлении с поставщика по ЛПУ
        /// </summary>
        /// <param name="invoice">Документ</param>
        /// <param name="userId">Пользователь</param>
        /// <returns>Id сохранённого документа</returns>
        public int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePP(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Акцептовать документ 
        /// </summary>
        public void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId)
        {
            try
            {
                Client.AcceptInvoicePP(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить накладную о поступлении с склада ЦСУ
        /// </summary>
        /// <param name="invoice">Данные накладной</param>
        /// <param name="userId">Пользователь провёдший операцию</param>
        /// <returns>ID документа в базе</returns>
        public int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWC(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить документ о проведении ревизии
        /// </summary>
        /// <param name="inventory">Документ</param>
        /// <param name="positions">Оставшиеся позиции ревизии</param>
        /// <param name="userId">Пользователь</param>     
        /// <returns>Сохранённый документ ревизии</returns>
        public InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId)
        {
            try
            {
                // Returns the inventory document as saved by the service, not just an identifier.
                // Callers should use the returned object from then on.
                return Client.SaveInventory(inventory, positions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить ревизию
        /// </summary>
        /// <param name="document"></param>
        public void DeleteInventory(InventoryDocument document, Guid userId)
        {
            try
            {
                Client.DeleteInventory(document, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        #region Excess

        /// <summary>
        /// Сохранить документ из раздела 'Излишки, давшие экономию'
        /// </summary>
        /// <param name="invoice">Объект документа</param>
        /// <returns>Идентификатор созданного документа</returns>
        public int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceSurplus(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        #endregion

        /// <summary>
        /// Удалить документ
        /// </summary>
        /// <param name="document">Объект документа</param>
        /// <param name="userId">Пользователь</param>
        public void DeleteDocument(WarehouseDocument document, Guid userId)
        {
            try
            {
                Client.DeleteDocument(document, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить Документ перемещения со склада в протокол уничтожения
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoiceWHCU(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удаление Документа о списании (ЦСУ)
        /// </summary>
        /// <param name="invoice">Накладная</param>
        /// <param name="userId">Пользователь, выполнивший удаление</param>
        public void DeleteWriteOff(DeductionInvoice invoice, Guid userId)
        {
            try
            {
                Client.DeleteWriteOff(invoice, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удаление Документа о списании (Аптеки)
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void DeleteWriteOffInPharmacy(WriteOffInPharmacy document, Guid userId)
        {
            try
            {
                Client.DeleteWriteOffInPharmacy(document, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить Документ перемещения со аптеки в ЛПУ.
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public int SaveInvoicePLPU(InvoiceDocumentPLPU invoice, List<WarehouseDrugs> drugItems, Guid userId)
        {
            try
            {
                return Client.SaveInvoicePLPU(invoice, drugItems, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить роль
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификатор роли</returns>
        public int SaveRole(Role role, Guid userId)
        {
            try
            {
                return Client.SaveRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }

        }

        /// <summary>
        /// Удалить роль
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void DeleteRole(Role role, Guid userId)
        {
            try
            {
                Client.DeleteRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить список действий, которые разрешены роли
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public List<Action> GetActionsForRole(Role role, Guid userId)
        {
            try
            {
                return Client.GetActionsForRole(role, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Добавить действие в список доступных роли
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="action">Действие</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void AddActionToRole(Role role, Action action, Guid userId)
        {
            try
            {
                Client.AddActionToRole(role, action, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Удалить действие из списка достую пых действий роли
        /// </summary>
        /// <param name="role">Роль</param>
        /// <param name="action">действие</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void RemoveActionFromRole(Role role, Action action, Guid userId)
        {
            try
            {
                Client.RemoveActionFromRole(role, action, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить учетную запись
        /// </summary>
        /// <param name="account">Учетная запись</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификатор учетной записи</returns>
        public System.Guid SaveAccount(Account account, Guid userId)
        {
            try
            {
                return Client.SaveAccount(account, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }

        }

        /// <summary>
        /// Удалить учетную запись
        /// </summary>
        /// <param name="account">Учетная запись</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void DeleteAccount(Account account, Guid userId)
        {
            try
            {
                Client.DeleteAccount(account, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить список ролей, определенных для учетной записи
        /// </summary>
        /// <param name="account">Учетная запись</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Роли</returns>
        public List<Role> GetAccountRoles(Account account, Guid userId)
        {
            try
            {
                return Client.GetAccountRoles(account, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить роли служащего
        /// </summary>
        /// <param name="employee">Служащий</param>
        /// <param name="roles">Роли</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId)
        {
            try
            {
                Client.SetEmployeeRoles(employee, roles, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// получить роли злужащей
        /// </summary>
        /// <param name="employee">Служащий</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public List<Role> GetEmployeeRoles(Employee employee, Guid userId)
        {
            try
            {
                return Client.GetEmployeeRoles(employee, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

         /// <summary>
        /// Сохранить сертификат
        /// </summary>
        /// <param name="certificate">Сертификат</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификатор сертификата</returns>
        public int SaveCertificate(Certificate certificate, Guid userId)
        {
            try
            {
                return Client.SaveCertificate(certificate, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }
        
        /// <summary>
        /// Обновить позиции заказа
        /// </summary>
        /// <param name="order">Заказ</param>
        /// <param name="positions">Измененные позиции заказа</param>
        /// <param name="userId">Пользователь</param>
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId)
        {
            try
            {
                // Only the changed positions are sent, as the parameter description states.
                Client.UpdateOrderPostitions(order, positions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сменить состояние заказа на указанное
        /// </summary>
        /// <param name="order">Заказ</param>
        /// <param name="state">Новое состояние</param>
        /// <param name="userId">Пользователь</param>
        public void ChangeOrderState(Order order, OrderState state, Guid userId)
        {
            try
            {
                Client.ChangeOrderState(order, state, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить текущий заказ
        /// </summary>
        /// <param name="order">Заказ</param>
        /// <param name="orderPositions">Позиции заказа</param>
        /// <param name="userId">Пользователь</param>
        /// <returns></returns>
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId)
        {
            try
            {
                return Client.SaveOrder(order, orderPositions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить текущий шаблон позиций заказа апетеки
        /// </summary>
        /// <param name="orderTemplate">шаблон</param>
        /// <param name="userId">Пользователь</param>
        /// <returns></returns>
        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId)
        {
            try
            {
                return Client.SaveOrderTemplate(orderTemplate, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить шаблон по идентификатору
        /// </summary>
        /// <param name="id">Идентификатор шаблона</param>
        /// <param name="userId">Пользователь</param>
        /// <returns></returns>
        public OrderTemplate GetOrderTemplate(int id, Guid userId)
        {
            try
            {
                return Client.GetOrderTemplate(id, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить заявку с аптек
        /// </summary>
        /// <param name="order">Заявка</param>
        /// <param name="orderPositions">Позиции заявки</param>
        /// <param name="userId">Пользователь</param>
        /// <returns>Идентификатор сохраненной заявки</returns>
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId)
        {
            try
            {
                return Client.SaveSummaryOrder(order, orderPositions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить группу
        /// </summary>
        /// <param name="drugGroup">Группа</param>
        /// <param name="userId">Пользователь внесший операцию</param>
        /// <returns>Идентификатор сохраненной записи</returns>
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            try
            {
                return Client.SaveDrugGroup(drugGroup, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Сохранить или обновить данные о закупочных документов
        /// </summary>
        /// <param name="Purchase">закупочные документы</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Идентификаторы возможных типов документов или ошибок, если таковые имеются</returns>
        public SavePurchaseResult SavePurchase(Purchase Purchase, List<PurchasePosition> positions, Guid userId)
        {
            try
            {
                // Returns a structured result rather than a plain identifier. It can carry errors
                // as well as document type identifiers, so callers have to inspect it even when no
                // exception is thrown.
                return Client.SavePurchase(Purchase, positions, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Получить версию справочника
        /// </summary>
        /// <param name="directory">Справочник</param>
        /// <param name="clientRevision">Текущая ревизия клиента</param>
        /// <param name="userId">Пользователь</param>
        /// <returns>Список изменений начиная с текущей ревизии клиента</returns>
        public List<String> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            try
            {
                // Returns the changes made since the client's revision. Passing the current
                // revision asks only for what is new.
                return Client.GetDirectoryVersion(directory, clientRevision, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        /// <summary>
        /// Обновить информацию об активности клиентов в логах на сервере
        /// </summary>
        /// <param name="type">Тип записи</param>
        /// <param name="message">Сообщение</param>
        /// <param name="version">Версия клиента</param>
        /// <param name="userId">Пользователь</param>
        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            // Activity logging call with no fault translation. A failure here reaches the caller
            // as it is.
            Client.AddClientActivityInfo(type, message, version, userId);
        }

        /// <summary>
        /// Экспорт данных ФОМС в систему ЛЛО
        /// </summary>
        /// <param name="records">База данных ФОМС</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Сообщения об ошибках</returns>
        public List<ImportResult> AddFomsPolicies(List<Record> records, Guid userId)
        {
            // Row-level import errors come back in the returned list instead of being thrown.
            // There is no fault translation here.
            return Client.AddFomsPolicies(records, userId);
        }

        /// <summary>
        /// Compressed form of AddFomsPolicies. The bytes must be in the format the service expects;
        /// no compression is done here.
        /// </summary>
        public List<ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId)
        {
            return Client.AddFomsPoliciesCompressed(recordsCompressed, userId);
        }

        /// <summary>
        /// Инициализация начала импорта.
        /// </summary>
        /// <param name="userId">Идентификатор пользователя проводящего импорт. По данному пользователю определяется какой регион необходимо обработать.</param>
        public void InitFomsImport(Guid userId)
        {
            // Starts a FOMS import run. The region is chosen by the user, as the parameter
            // description states. It goes before AddFomsPolicies calls, and FinishFomsImport
            // closes the run.
            Client.InitFomsImport(userId);
        }

        /// <summary>
        /// Финализация.
        /// </summary>
        /// <param name="userId">Идентификатор пользователя проводящего импорт. По данному пользователю определяется какой регион необходимо обработать.</param>
        public void FinishFomsImport(Guid userId)
        {
            // Ends a FOMS import run started by InitFomsImport for the same user.
            Client.FinishFomsImport(userId);
        }
        
        /// <summary>
        /// Экспорт данных ФФОМС в систему ЛЛО
        /// </summary>
        /// <param name="records">База данных ФФОМС</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Сообщения об ошибках</returns>
        public List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record> records, Guid userId)
        {
            // Row-level import errors come back in the result list. There is no fault translation
            // here.
            return Client.AddFederalDoctorCertificates(records, userId);
        }

        /// <summary>
        /// Инициализация начала импорта.
        /// </summary>
        /// <param name="userId">Идентификатор пользователя проводящего импорт. По данному пользователю определяется какой регион необходимо обработать.</param>
        public void DoctorsImport(Guid userId)
        {
            // Doctors import step, keyed by user in the same way as the other import calls.
            Client.DoctorsImport(userId);
        }

        /// <summary>
        /// Обработать данные из ПФР.
        /// </summary>
        /// <param name="persons">Данные о физ. лицах</param>
        /// <param name="userId">Идентификатор пользователя</param>
        /// <returns>Сообщения об ошибках</returns>
        public List<GALBERIX.DrugBenefit.Entities.Import.Pfr.ImportResult> AddPfrData(List<GALBERIX.DrugBenefit.Entities.Import.Pfr.Person> persons, Guid userId)
        {
            // Row-level import errors come back in the result list. It is bracketed by
            // InitPfrImport and FinishPfrImport.
            return Client.AddPfrData(persons, userId);
        }

        /// <summary>
        /// Инициализация начала импорта.
        /// </summary>
        /// <param name="userId">Идентификатор пользователя проводящего импорт. По данному пользователю определяется какой регион необходимо обработать.</param>
        public void InitPfrImport(Guid userId)
        {
            // Starts a PFR import run for the user's region.
            Client.InitPfrImport(userId);
        }

        /// <summary>
        /// Финализация.
        /// </summary>
        /// <param name="userId">Идентификатор пользователя проводящего импорт. По данному пользователю определяется какой регион необходимо обработать.</param>
        public void FinishPfrImport(Guid userId)
        {
            // Ends a PFR import run for the same user.
            Client.FinishPfrImport(userId);
        }

        /// <summary>
        /// Сохранить рецепты, выписанные в ЭФАРМЕ
        /// </summary>
        /// <param name="records">Рецепты</param>
        /// <param name="userId">Идентификатор пользователя проводящего импорт.</param>
        /// <returns></returns>
        public List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.Prescription> records, Guid userId)
        {
            // Import results come back per record. There is no fault translation here.
            return Client.AddEfarmaPrescriptions(records, userId);
        }

        /// <summary>
        /// Сохранить запись о рецепте, не подлежащем дальнейшей обработке
        /// </summary>
        /// <param name="prescription">Рецепт</param>
        /// <param name="userId">Идентификатор пользователя</param>
        public void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId)
        {
            // Saves a record of a prescription that will not be processed further. There is no
            // fault translation here.
            Client.SaveNotImportedPrescription(prescription, userId);
        }

        /// <summary>
        /// Report call. Null dates and a null hcuId are passed to the service unchanged, and the
        /// service decides how to treat them.
        /// </summary>
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return Client.GetPrReportByBenefit(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate,releaseEndDate, userId);
        }

        /// <summary>
        /// Takes the same parameters and null handling as GetPrReportByBenefit.
        /// </summary>
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId)
        {
            return Client.GetPrReportByNosology(budget, hcuId, writeOutStartDate, writeOutEndDate, releaseStartDate, releaseEndDate, userId);
        }

        /// <summary>
        /// Merges the patient delPatientId into patientId. The argument order matters. There is no
        /// fault translation here.
        /// </summary>
        public int MergePatients(Guid patientId, Guid delPatientId, Guid userId)
        {
            return Client.MergePatients(patientId, delPatientId, userId);
        }

        /// <summary>
        /// Report over the given date range. There is no fault translation here.
        /// </summary>
        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetPensionerBenefits(startDate, endDate, userId);
        }

        /// <summary>
        /// Report over the given date range. There is no fault translation here.
        /// </summary>
        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetPensionerPrescriptions(startDate, endDate, userId);
        }


        /// <summary>
        /// Returns an untyped DataSet, so callers read its tables by name or position.
        /// </summary>
        public System.Data.DataSet GetLpuPharmacyReference(Guid userId)
        {
            return Client.GetLpuPharmacyReference(userId);
        }


        /// <summary>
        /// Report over the given date range. There is no fault translation here.
        /// </summary>
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetDisabledBenefits(startDate, endDate, userId);
        }

        /// <summary>
        /// Report over the given date range. There is no fault translation here.
        /// </summary>
        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.GetDisabledPrescriptions(startDate, endDate, userId);
        }

        /// <summary>
        /// Report over the given date range. There is no fault translation here.
        /// </summary>
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId)
        {
            return Client.DrugReportByCat(startDate, endDate, userId);
        }

        public void ImportSevenNosology(string ResidenceAddress, DateTime Date, string Inquiries, bool FindByName, Guid userId)
        {
            try
            {
                // Business faults from this import are turned into BusinessLogicException, unlike
                // the other import calls above.
                Client.ImportSevenNosology(ResidenceAddress, Date, Inquiries, FindByName, userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }

        public void ClearRecusantAttribute(Guid userId)
        {
            try
            {
                // Business faults are turned into BusinessLogicException here as well.
                Client.ClearRecusantAttribute(userId);
            }
            catch (FaultException<BusinessLogicError> exception)
            {
                throw new BusinessLogicException(exception.Detail.ValidationResults);
            }
        }
    }
}
