using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities.Import.Foms;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using GALBERIX.DrugBenefit.Entities.Import.Prescriptions;

namespace GALBERIX.DrugBenefit.Entities
{
    [ServiceContract(SessionMode = SessionMode.NotAllowed)]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Account))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.AccountPermission))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Action))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.ActionCode))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Address))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Benefit))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.BenefitCancelReason))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.BenefitCategory))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.BenefitView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Budget))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Certificate))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.CertificateView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Condition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Country))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Disease))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DeductionInvoice))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DeductionInvoiceView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.WriteOffPosition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DocumentDrugs))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Import.Pfr.BenefitDocument))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.BenefitDocumentType))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DosageForm))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Drug))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugItemState))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugItemView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugMeasure))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugName))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugNameWithCount))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Employee))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.EmployeePermission))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.HcuPharmacyAssociation))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InputOldDrugDocument))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InputOldDrugDocumentView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InputOutputView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InsurancePolicy))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InventoryDocument))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InventoryPosition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceCWDrugItem))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceCWView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentCW))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPLPU))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPP))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPPView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPW))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentPWView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentSurplus))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentSurplusView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWC))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWCView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWP))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWPView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWW))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWWView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.LogicalOperation))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.LogicalOperationType))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.MeasureUnit))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Order))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrderPosition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrderState))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrderPositionsView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Organization))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrganizationTypeName))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrganizationView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PackingName))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Patient))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PatientView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PatientViewWithLpu))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PharmacologicalGroup))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PharmTerGroup))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Prescription))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.NotImportedPrescription))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PrescriptionSeries))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PrescriptionState))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PrescriptionView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Purchase))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PurchasePosition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PurchasePositionView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PurchaseType))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PurchaseView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Role))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoicePositionState))]
    [ServiceKnownType(typeof(System.Data.DataTable))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.Subdivision))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.WarehouseDivision))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.WarehouseDrugs))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DeductionByInvoicePosition))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DeductionReason))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWHCU))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InvoiceDocumentWHCUView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InventoryView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.InventoryPositionView))]
    [ServiceKnownType(typeof(System.Collections.Generic.List<object>))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DocumentType))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PrescriptionsMonitorng))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PrReportByBenefit))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PharmacologicalGroup665))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugGroupWithRemains))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugGroup))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.FactCountInPurchase))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.OrderTemplate))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.DrugReportByCat))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.ONLSReportView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.ONLSBenefitView))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PensionerReport))]
    [ServiceKnownType(typeof(GALBERIX.DrugBenefit.Entities.PensionerReportByMNN))]
    public interface IBenefitProxy
    {
        /// <summary>
        /// Получить список разрешений для пользователя
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<ActionCode> GetUserActions(Guid userId);

        /// <summary>
        /// Выписать рецепт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        object[] WriteOutPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// Выдать рецепт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        void ReleasePrescription(Prescription prescription, List<DrugsToRelease> drugs, Guid userId);

        /// <summary>
        /// Редактировать рецепт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        void EditPrescription(Prescription prescription, Guid userId);

        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        void DeferPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// Отменить рецепт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        void CancelPrescription(Prescription prescription, Guid userId);

        /// <summary>
        /// Восстановить состояние рецепта
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        [FaultContract(typeof(string))]
        void RestoreStatePrescription(Prescription prescription, Guid userId, PrescriptionState state);

        /// <summary>
        /// Получить товары аптеки и сумму остатков
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<PharmacyDrugsView> GetPharmacyDrugsSummary(Guid pharmacyId, int? drugId, bool isDrugName, Guid userId);

        /// <summary>
        /// Получить медикаменты для выдачи
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<DrugsToRelease> GetDrugsToRelease(Guid pharmacyId, Guid hcuId, Guid prescriptionId, int drugId, byte budget, Guid userId);

        /// <summary>
        /// Вставка списка названий препаратов.
        /// Если id присутствует, выполняется редактирование записи по незаполненному kod, 
        /// в случае отсутствия - создание записи.
        /// </summary>
        /// <returns>Ошибка 50005 - заполнен обязательный параметр</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId);

        /// <summary>
        /// Сохранение названия препарата.
        /// Если id присутствует, выполняется редактирование записи по незаполненному kod, 
        /// в случае отсутствия - создание записи.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveDrugName(DrugName drugName, Guid userId);

        /// <summary>
        /// Сохранение препарата.
        /// Если id присутствует, выполняется редактирование записи, 
        /// в случае отсутствия - создание записи.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveDrug(Drug drug, Guid userId);

        /// <summary>
        /// Получить список идентификаторов элементов справочника имеющих версию большую или равную заданной
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId);

        /// <summary>
        /// Получить список элементов справочника в соответствии с заданными условиями
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId);

        /// <summary>
        /// Получить список элементов справочника в соответствии с заданными условиями
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId);

        /// <summary>
        /// Выделить льготу
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        Guid AddBenefit(Benefit benefit, Guid userId);

        /// <summary>
        /// Снять льготу
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void RemoveBenefit(Benefit benefit, Guid userId);

        /// <summary>
        /// Сохранить информацию о пациенте
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        Patient SavePatient(Patient patient, Guid userId);

        /// <summary>
        /// Объединить двух пациентов
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int MergePatients(Guid patientId, Guid delPatientId, Guid userId);

        /// <summary>
        /// Создать накладную
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceCW(InvoiceDocumentCW invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);

        /// <summary>
        /// Заблокировать накладную
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void LockInvoiceCW(InvoiceDocumentCW invoice, Guid userId);

        /// <summary>
        /// Разблокировать накладную
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void UnLockInvoiceCW(InvoiceDocumentCW invoice, Guid userId);

        /// <summary>
        /// Создать параметры накладной
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInputOldDrugDocument(InputOldDrugDocument invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной списания ЦС
        /// </summary>
        /// <returns>Код сохраненной записи</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveWriteOff(DeductionInvoice deductionInvoice, List<WarehouseDrugs> writeOffPositions, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной списания для аптек
        /// </summary>
        /// <returns>Код сохраненной записи</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveWriteOffInPharmacy(WriteOffInPharmacy document, List<WarehouseDrugs> writeOffPositions, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной передачи медикаментов в аптечный склад
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceWW(InvoiceDocumentWW invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной передачи в аптеку
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceWP(InvoiceDocumentWP invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Принять накладную передачи на склад
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void AcceptInvoiceWP(InvoiceDocumentWP invoice, Guid userId);

        /// <summary>
        /// Сохранить дату принятия документа
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void SaveAcceptedDate(WarehouseDocument document, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной прихода из аптеки - Transfer From Pharmacy
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoicePW(InvoiceDocumentPW invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Принять накладную прихода из аптеки - Transfer From Pharmacy
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void AcceptInvoicePW(InvoiceDocumentPW invoice, Guid userId);

        /// <summary>
        /// Сохранить параметры накладной прихода в аптеку
        /// </summary>
        /// <returns>Идентификатор накладной</returns>
        [OperationContract]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoicePP(InvoiceDocumentPP invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Подтвердить параметры накладной передачи в аптеку
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void AcceptInvoicePP(InvoiceDocumentPP invoice, Guid userId);

        /// <summary>
        /// Сохранить документ перемещения по подразделению - Within the branch
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceWC(InvoiceDocumentWC invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Сохранить документ инвентаризации
        /// </summary>
        /// <returns> Возвращает сохраненный инвентарь, с обновленными полями итоговых сумм</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        InventoryDocument SaveInventory(InventoryDocument inventory, List<InventoryPosition> positions, Guid userId);

        /// <summary>
        /// Удалить документ инвентаризации
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DeleteInventory(InventoryDocument document, Guid userId);

        /// <summary>
        /// Сохранить накладную Излишки
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceSurplus(InvoiceDocumentSurplus invoice, List<InvoiceCWDrugItem> drugItems, Guid userId);

        /// <summary>
        /// Удалить документ
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DeleteDocument(WarehouseDocument document, Guid userId);

        /// <summary>
        /// Сохранить документ списания внутренних потерь
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoiceWHCU(InvoiceDocumentWHCU invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Удалить накладную списания
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DeleteWriteOff(DeductionInvoice invoice, Guid userId);

        /// <summary>
        /// Удалить документ списания аптеки
        /// </summary>        
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DeleteWriteOffInPharmacy(WriteOffInPharmacy document, Guid userId);

        /// <summary>
        /// Создать документ списания внутренних потерь аптек
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int SaveInvoicePLPU(InvoiceDocumentPLPU invoice, List<WarehouseDrugs> drugItems, Guid userId);

        /// <summary>
        /// Удалить группу пользователей.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void DeleteRole(Role role, Guid userId);

        /// <summary>
        /// Сохранить группу пользователей/
        /// Если id присутствует, выполняется редактирование записи, 
        /// в случае отсутствия - создание записи.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveRole(Role role, Guid userId);

        /// <summary>
        /// Получить список действий для группы пользователей
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<Action> GetActionsForRole(Role role, Guid userId);

        /// <summary>
        /// Добавить действие для группы пользователей
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void AddActionToRole(Role role, Action action, Guid userId);

        /// <summary>
        /// Удалить действие из группы пользователей
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void RemoveActionFromRole(Role role, Action action, Guid userId);

        /// <summary>
        /// Сохранить аккаунт.
        /// Если id присутствует, выполняется редактирование записи, 
        /// в случае отсутствия - создание записи.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        Guid SaveAccount(Account account, Guid userId);

        /// <summary>
        /// Удалить аккаунт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void DeleteAccount(Account account, Guid userId);

        /// <summary>
        /// Получить список групп пользователей, к которым привязан аккаунт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        List<Role> GetAccountRoles(Account account, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        void SetEmployeeRoles(Employee employee, List<Role> roles, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        List<Role> GetEmployeeRoles(Employee employee, Guid userId);

        /// <summary>
        /// Добавить или отредактировать сертификат специалиста
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveCertificate(Certificate certificate, Guid userId);

        /// <summary>
        /// Создать заявку
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId);

        /// <summary>
        /// Создать/редактировать шаблон
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId);

        /// <summary>
        /// Получить шаблон
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        OrderTemplate GetOrderTemplate(int id, Guid userId);

        /// <summary>
        /// Обновить позиции заявки
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId);

        /// <summary>
        /// Изменить состояние заявки
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        void ChangeOrderState(Order order, OrderState state, Guid userId);

        /// <summary>
        /// Создать сводную заявку аптеки
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        int SaveDrugGroup(DrugGroup drugGroup, Guid userId);

        /// <summary>
        /// Обработать и сохранить записи в таблице ФОМС
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPolicies(List<GALBERIX.DrugBenefit.Entities.Import.Foms.Record> records, Guid userId);

        /// <summary>
        /// Обработать и сохранить записи в таблице ФОМС
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GALBERIX.DrugBenefit.Entities.Import.Foms.ImportResult> AddFomsPoliciesCompressed(byte[] recordsCompressed, Guid userId);

        /// <summary>
        /// Действия, которые нужно выполнить до произведения импорта
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void InitFomsImport(Guid userId);

        /// <summary>
        /// Действия, которые нужно выполнить после произведения импорта
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void FinishFomsImport(Guid userId);

        /// <summary>
        /// Обработать и правильно проставить атрибуты записи в таблице врачей
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.ImportResult> AddFederalDoctorCertificates(List<GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate.Record> records, Guid userId);

        /// <summary>
        /// Обработать и правильно проставить атрибуты записей в таблице сертификатов
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DoctorsImport(Guid userId);

        /// <summary>
        /// Добавить записи из информационной базы ПФР в промежуточную таблицу
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GALBERIX.DrugBenefit.Entities.Import.Pfr.ImportResult> AddPfrData(List<Person> persons, Guid userId);

        /// <summary>
        /// Действия, которые нужно выполнить до произведения импорта в таблицу ПФР
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void InitPfrImport(Guid userId);

        /// <summary>
        /// Действия, которые нужно выполнить после произведения импорта в таблицу ПФР
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void FinishPfrImport(Guid userId);

        /// <summary>
        /// Обработать и сохранить записи в таблице рецептов
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.ImportResult> AddEfarmaPrescriptions(List<GALBERIX.DrugBenefit.Entities.Import.Prescriptions.Prescription> records, Guid userId);

        /// <summary>
        /// Сохранить не импортированный рецепт
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void SaveNotImportedPrescription(NotImportedPrescription prescription, Guid userId);

        /// <summary>
        /// Импортировать заболевание для семи нозологий
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void ImportSevenNosology(string fio, DateTime birthDay, string pNumber, bool isFirst, Guid userId);

        /// <summary>
        /// Получить отчет списки выделенных и выписанных рецептов по категалогам льгот
        /// </summary>
        /// <param name="budget">Тип бюджет</param>
        /// <param name="hcuId">Код медицинской организации</param>
        /// <param name="writeOutStartDate">Дата выписки начало</param>
        /// <param name="writeOutEndDate">Дата выписки конец</param>
        /// <param name="releaseStartDate">Дата выдачи начало</param>
        /// <param name="releaseEndDate">Дата выдачи конец</param>
        /// <param name="userId">Код пользователя</param>
        /// <returns>Возвращает список сгруппированный по БЛ</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, 
            DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId);

        /// <summary>
        /// Получить отчет списки выделенных и выписанных рецептов по нозологиям
        /// </summary>
        /// <param name="budget">Тип бюджет</param>
        /// <param name="hcuId">Код медицинской организации</param>
        /// <param name="writeOutStartDate">Дата выписки начало</param>
        /// <param name="writeOutEndDate">Дата выписки конец</param>
        /// <param name="releaseStartDate">Дата выдачи начало</param>
        /// <param name="releaseEndDate">Дата выдачи конец</param>
        /// <param name="userId">Код пользователя</param>
        /// <returns>Возвращает список сгруппированный по нозологиям</returns>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate,
            DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId);

        /// <param name="grouping">Группируемые поля</param>
        /// <param name="filters">Фильтры по выбранным полям</param>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping,
            Dictionary<CustomReportFilters, object> filters, Guid userId);

        /// <param name="grouping">Группируемые поля</param>
        /// <param name="filters">Фильтры по выбранным полям</param>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping,
            Dictionary<CustomReportFilters, object> filters, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<PensionerReport> GetPensionerBenefits(DateTime startDate,
            DateTime endDate, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate,
            DateTime endDate, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<DisabledReport> GetDisabledBenefits(DateTime startDate,
            DateTime endDate, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate,
            DateTime endDate, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        List<DrugReportByCat> DrugReportByCat(DateTime startDate,
            DateTime endDate, Guid userId);


        /// <summary>
        /// Сохранить фармакологическую группу
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid);

        /// <summary>
        /// Сохранить фармакологическую группу 665
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid);

        /// <summary>
        /// Сохранить категорию льгот
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        Guid SaveBenefitCategory(BenefitCategory category, Guid userId);


        #region Организация

        /// <summary>
        /// Сохранить организацию
        /// Если id присутствует, выполняется редактирование записи,
        /// в случае отсутсвия - создание записи
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        Guid SaveOrganization(Organization organization, Guid userId);

        /// <summary>
        /// Удалить организацию
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void DeleteOrganization(Guid organizationId, Guid userId);

        #endregion Организация

        /// <summary>
        /// Сохранить единицу измерения
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SaveMeasureUnit(MeasureUnit measureUnit, Guid guid);

        /// <summary>
        /// Сохранить форму выпуска
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SaveDosageForm(DosageForm dosageForm, Guid guid);

        /// <summary>
        /// Сохранить фасовку
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SavePackingName(PackingName packingName, Guid guid);

        #region Заболевание

        /// <summary>
        /// Сохранить заболевание
        /// Если id присутствует, выполняется редактирование записи,
        /// в случае отсутсвия - создание записи
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        Guid SaveDisease(Disease disease, Guid userId);

        #endregion Заболевание

        #region ТорговаяОперация

        /// <summary>
        /// Сохранить торговую операцию
        /// Если id присутствует, выполняется редактирование записи,
        /// в случае отсутсвия - создание записи
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        int? SavePurchaseType(PurchaseType purchaseType, Guid guid);

        /// <summary>
        /// Сохранить поставку и позиции в ней.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        SavePurchaseResult SavePurchase(Purchase Purchase, List<PurchasePosition> positions, Guid userId);

        #endregion ТорговаяОперация

        /// <summary>
        /// Сохранить информацию о неопознанной ошибке в клиентском приложении
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void AddClientActivityInfo(string type, string message, string version, Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        System.Data.DataSet GetLpuPharmacyReference(Guid userId);

        [OperationContract]
        [FaultContract(typeof(string))]
        [FaultContract(typeof(BusinessLogicError))]
        void ClearRecusantAttribute(Guid userId);
    }
}
