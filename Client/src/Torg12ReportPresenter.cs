/*
 * Shows a printed form for a stock document in a report viewer. The exact runtime type of Entity,
 * together with the IsSurplus and IsInvoice flags, picks both the window caption and an RDLC file.
 * LoadData fetches the document's drug lines through Directory<T>.Get, wraps the header and the
 * lines in BindingSource objects, adds them as named ReportDataSource entries, sets report
 * parameters and refreshes the viewer. OnViewSet performs the first load, so the flags must be set
 * before the view is attached. RefreshEntity re-reads a matching document by Id, clears the data
 * sources and loads again, and failures become a ProgramLogicException sent to OnException.
 */
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.ClientProxy;
using System;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;

namespace Client
{
    /// <summary>
    /// Presenter bound to an IReportView. Its Entity decides which family of reports is shown, and
    /// the two write-only flags choose among the report variants for that entity type.
    /// </summary>
    internal class Torg12ReportPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Surplus variant flag, read only by GetCaption and LoadData. A change made after loading
        /// shows only on the next LoadData, which runs on view set or on a matching RefreshEntity.
        /// </summary>
        private bool _isSurplus = false;
        public bool IsSurplus
        {
            set
            {
                this._isSurplus = value;
            }
        }

        /// <summary>
        /// Invoice variant flag, read together with _isSurplus. When both are set, each entity type
        /// resolves the pair in its own order, as described at the branches below.
        /// </summary>
        private bool _isInvoice = false;
        public bool IsInvoice
        {
            set
            {
                this._isInvoice = value;
            }
        }

        /// <summary>
        /// Drug lines of the current document. It is recreated on every LoadData and filled with
        /// the List returned by Directory&lt;T&gt;.Get, which the sum loops cast back to
        /// List&lt;T&gt;.
        /// </summary>
        private BindingSource _drugItemBindingSource;
        /// <summary>
        /// Header of the current document: a BindingSource whose DataSource is Entity itself,
        /// recreated on every LoadData.
        /// </summary>
        private BindingSource _invoiceDocument;

        /// <summary>
        /// Looks up the title by exact runtime type and by the flags. GetType equality is used, so
        /// subclasses do not match. A null Entity, or a type with no branch such as
        /// InvoiceDocumentSurplus, gets the generic caption at the end.
        /// </summary>
        protected override string GetCaption()
        {
            if (Entity != null)
            {
                if (Entity.GetType() == typeof(InvoiceCWView))
                {
                    // Surplus is tested before invoice here. With both flags set, an InvoiceCWView
                    // gets the write-off caption, although LoadData shows the StillageCard report
                    // for it.
                    if (this._isSurplus)
                    {
                        return "Акт списания";
                    }

                    if (this._isInvoice)
                    {
                        return "Стеллажная карточка";
                    }

                    return "Приходная накладная";
                }

                if (Entity.GetType() == typeof(InvoiceDocumentWPView))
                {
                    // For this type invoice wins over surplus. With both flags set, the caption is
                    // the invoice one, while LoadData tests surplus first and shows SimpleWP.rdlc.
                    if (this._isInvoice)
                    {
                        return "Счет-фактура";
                    }

                    if (this._isSurplus)
                    {
                        return "Внешнее перемещение";
                    }

                    return "Накладная преремещения в аптеку";
                }

                if (Entity.GetType() == typeof(InvoiceDocumentWWView))
                {
                    return "Внутренняя накладная перемещения";
                }

                if (Entity.GetType() == typeof(InvoiceDocumentPPView))
                {
                    return "Накладная перемещения аптека-аптека";
                }

                if (Entity.GetType() == typeof(DeductionInvoiceView))
                {
                    return "Акт списания";
                }

                // Surplus alone switches the WC caption. The invoice flag has no effect on the
                // title here, though LoadData uses it to choose WCLetter.rdlc.
                if (Entity.GetType() == typeof(InvoiceDocumentWCView))
                {
                    if (this._isSurplus)
                    {
                        return "Счет-фактура на возврат";
                    }

                    return "Возвратная накладная поставщику";
                }

                if (Entity.GetType() == typeof(InvoiceDocumentPWView))
                {
                    return "Возвратная накладная на склад";
                }

                // Only both flags together give the acceptance-act caption. Invoice alone or
                // surplus alone falls through to the transfer caption, which matches the HCUAct
                // choice in LoadData only for the pair.
                if (Entity.GetType() == typeof(InvoiceDocumentWHCUView))
                {
                    if (this._isInvoice && this._isSurplus)
                    {
                        return "АКТ приема-передачи";
                    }

                    return "Накладная перемещения в ЛПУ";
                }
            }

            return "Накладная";
        }


        /// <summary>
        /// First load of the report. Unlike RefreshEntity, nothing is cleared from the viewer
        /// before loading.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            this.LoadData();
        }

        /// <summary>
        /// Handles a change notice for any entity. It acts only when the incoming entity has the
        /// same type and Identifier as the extended entity behind the shown view; it then re-reads
        /// the view from the server and reloads the report.
        /// </summary>
        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            try
            {
                if (base.Entity != null)
                {
                    // Entity is cast to IEntityView, and the comparison is made against its
                    // extended entity rather than the view object itself. This way a view and the
                    // record it presents are matched by type and Identifier.
                    Entity entityView = (base.Entity as IEntityView).GetExtendEntity();
                    if (entityView.GetType() == entity.GetType() && entityView.Identifier.Equals(entity.Identifier))
                    {
                        // Stays null for entity types with no branch below, such as
                        // InvoiceDocumentWHCUView or DeductionInvoiceView. In that case the report
                        // is left unchanged.
                        Entity updateGuiEntity = null;
                        if (base.Entity.GetType() == typeof(InvoiceCWView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            // The view is re-read by its Id with a single equality condition. If
                            // no row comes back, storages[0] throws and the catch reports it
                            // through OnException.
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceCWView).Id));

                            List<InvoiceCWView> storages = Directory<InvoiceCWView>.Get(Proxy.Instance, conditions);

                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentPWView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentPWView).Id));

                            List<InvoiceDocumentPWView> storages = Directory<InvoiceDocumentPWView>.Get(Proxy.Instance, conditions);

                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentSurplus))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentSurplus).Id));

                            List<InvoiceDocumentSurplus> storages = Directory<InvoiceDocumentSurplus>.Get(Proxy.Instance, conditions);

                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentWPView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentWPView).Id));

                            List<InvoiceDocumentWPView> storages = Directory<InvoiceDocumentWPView>.Get(Proxy.Instance, conditions);

                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentWWView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentWWView).Id));

                            List<InvoiceDocumentWWView> storages = Directory<InvoiceDocumentWWView>.Get(Proxy.Instance, conditions);

                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentPPView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentPPView).Id));
                            List<InvoiceDocumentPPView> storages = Directory<InvoiceDocumentPPView>.Get(Proxy.Instance, conditions);
                            updateGuiEntity = storages[0];
                        }
                        else if (Entity.GetType() == typeof(InvoiceDocumentWCView))
                        {
                            List<Condition> conditions = new List<Condition>();
                            conditions.Add(new Condition("_id", Comparison.Equal, (base.Entity as InvoiceDocumentWCView).Id));
                            List<InvoiceDocumentWCView> storages = Directory<InvoiceDocumentWCView>.Get(Proxy.Instance, conditions);
                            updateGuiEntity = storages[0];
                        }
                        if (updateGuiEntity != null)
                        {
                            // Clearing is needed because LoadData only adds ReportDataSource
                            // entries. Without it, the old and new sources with the same names
                            // would both be present in the viewer.
                            base.TypedView.EntityReportViewer.DataSources.Clear();
                            // Entity is replaced before LoadData so that the reload builds the
                            // report from the freshly read view rather than the stale one.
                            base.Entity = updateGuiEntity;
                            this.LoadData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are not rethrown. The exception message is appended to the fixed text and
                // handed to OnException, and the viewer keeps whatever state it reached.
                base.OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }

        /// <summary>
        /// Builds the report for Entity. For each exact runtime type it fetches the drug lines by
        /// _documentId, sets ReportPath, adds named data sources and sets parameters, then
        /// refreshes the viewer once at the end. A type with no branch only gets Saved set and
        /// RefreshReport.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (base.Entity != null)
                {
                    // Saved is set on every load, including reloads triggered by RefreshEntity.
                    base.Entity.Saved = true;
                    if (base.Entity.GetType() == typeof(InvoiceCWView))
                    {
                        // The BindingSource is typed for the view class but points at the single
                        // entity object. BindingSource wraps a non-list object in a one-item list,
                        // so the report sees a single header row.
                        this._invoiceDocument = new BindingSource(typeof(InvoiceCWView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(InvoiceCWDrugItem), "");
                        // Drug lines belong to the document through _documentId being equal to the
                        // view's Id.
                        ICondition condition = new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceCWView).Id);
                        this._drugItemBindingSource.DataSource = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, condition);

                        decimal sum = 0;
                        foreach (InvoiceCWDrugItem drug in (List<InvoiceCWDrugItem>)this._drugItemBindingSource.DataSource)
                        {
                            sum += drug.SummTotal;
                        }
                        // The invoice flag selects the StillageCard report. It is fed the purchase
                        // record and the drug lines, but not the InvoiceCWView header.
                        if (this._isInvoice)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\StillageCard.rdlc";
                            BindingSource _purchaseBindingSource = new BindingSource(typeof(InvoiceCWDrugItem), "");
                            List<PurchaseView> purchases = Directory<PurchaseView>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, (base.Entity as InvoiceCWView).PurchaseId));
                            // A missing purchase, whether a null or an empty list, is replaced by
                            // a blank PurchaseView. This way the report still gets a data source
                            // under that name.
                            if (purchases != null && purchases.Count > 0)
                            {
                                _purchaseBindingSource.DataSource = purchases[0];
                            }
                            else
                            {
                                _purchaseBindingSource.DataSource = new PurchaseView();
                            }

                            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_PurchaseView", _purchaseBindingSource));
                        }
                        else
                        {
                            // Without the invoice flag, the OpisCW report gets the header here
                            // and, after this if/else, the drug lines.
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\OpisCW.rdlc";
                            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceCWView", _invoiceDocument));
                        }

                        // Added in both variants. The name string must match a dataset name in the
                        // chosen RDLC file for the rows to bind.
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceCWDrugItem", _drugItemBindingSource));

                        // Surplus sets the caption parameter on whichever CW report was chosen
                        // above. With both flags set, the StillageCard report receives it.
                        if (this._isSurplus)
                        {
                            List<ReportParameter> reportParameters = new List<ReportParameter>();
                            reportParameters.Add(new ReportParameter("caption", "Акт ввода излишков"));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParameters);
                        }
                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentPWView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentPWView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        ICondition condition = new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentPWView).Id);
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, condition);

                        decimal sum = 0;
                        foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                        {
                            sum += drug.SumPrice;
                        }

                        {
                            // PW documents have one report regardless of either flag.
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\OrderToW.rdlc";
                            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentPWView", _invoiceDocument));
                        }

                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));

                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentSurplus))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentSurplus), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        ICondition condition = new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentSurplus).Id);
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, condition);

                        decimal sum = 0;
                        foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                        {
                            sum += drug.SumPrice;
                        }

                        {
                            // Surplus documents always use Surplus.rdlc. They always get the same
                            // caption parameter that the CW surplus variant sets.
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Surplus.rdlc";
                            base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentSurplus", _invoiceDocument));
                        }

                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        List<ReportParameter> parameters = new List<ReportParameter>();
                        parameters.Add(new ReportParameter("caption", "Акт ввода излишков"));
                        base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);

                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentWPView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentWPView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentWPView).Id));
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);

                        // Surplus is checked before invoice, so both flags together give
                        // SimpleWP.rdlc. These two variants receive no parameters.
                        if (this._isSurplus)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\SimpleWP.rdlc";
                        }
                        else if (this._isInvoice)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceFCW.rdlc";
                        }
                        else
                        {
                            // Only the Torg12WP variant needs the total. Example: lines with
                            // SumPrice 100.50 and 20.25 give a sum of 120.75, passed to Money as
                            // the double 120.75. High is then spelled in male gender and Low in
                            // female gender, and both are joined with the ruble and kopeck
                            // abbreviations into Sum_text.
                            decimal sum = 0;
                            foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                            {
                                sum += drug.SumPrice;
                            }
                            Money sum_money = new Money((double)sum);
                            string sum_text = NumberToRussianString.NumberToString(sum_money.High, NumberToRussianString.WordGender.Male);
                            string sum_kop = NumberToRussianString.NumberToString(sum_money.Low, NumberToRussianString.WordGender.Female);

                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Torg12WP.rdlc";
                            List<ReportParameter> torg12_params = new List<ReportParameter>();
                            torg12_params.Add(new ReportParameter("Sum_text", sum_text + " руб. " + sum_kop + " коп."));

                            // Row_count is the number of drug lines spelled out in words. For
                            // example, a list of 3 lines is passed as 3 with male gender.
                            string row_count = NumberToRussianString.NumberToString(((List<DocumentDrugs>)this._drugItemBindingSource.DataSource).Count, NumberToRussianString.WordGender.Male);
                            torg12_params.Add(new ReportParameter("Row_count", row_count));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(torg12_params);
                        }
                        // Both data sources are added for all three WP variants, after the branch
                        // has set the path.
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentWPView", _invoiceDocument));

                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentWWView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentWWView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentWWView).Id));
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);

                        // For WW the total and its words are computed before the flag check. They
                        // are used only by the WHTransferDocument variant.
                        decimal sum = 0;
                        foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                        {
                            sum += drug.SumPrice;
                        }
                        Money sum_money = new Money((double)sum);
                        string sum_in_word = NumberToRussianString.NumberToString(sum_money.High, NumberToRussianString.WordGender.Male);
                        string sum_kop = NumberToRussianString.NumberToString(sum_money.Low, NumberToRussianString.WordGender.Female);
                        if (this._isSurplus)
                        {

                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\RecvAct.rdlc";

                            // The contractor comes from the first drug line's ContractorId. An
                            // empty drug list, or no matching organization, makes the [0] indexing
                            // throw, and control ends in the catch.
                            LogicalOperation lo = new LogicalOperation(LogicalOperationType.And);
                            lo.Conditions.Add(new Condition("_id", Comparison.Equal,((List<DocumentDrugs>)this._drugItemBindingSource.DataSource)[0].ContractorId));

                            List<OrganizationView> contractors = Directory<OrganizationView>.Get(Proxy.Instance, lo);
                            string addr;
                            // The legal address is preferred, and an empty or null one falls back
                            // to the postal address. A null postal address becomes an empty
                            // string, so the parameter never gets null. Example: LegalAddress
                            // empty and PostalAddress null give addr = string.Empty.
                            if (!string.IsNullOrEmpty(contractors[0].LegalAddress))
                               addr = contractors[0].LegalAddress;
                            else
                            addr = contractors[0].PostalAddress;
                            if (addr == null)
                                addr = string.Empty;
                            List<ReportParameter> parameters = new List<ReportParameter>();
                            parameters.Add(new ReportParameter("contractorAddress", addr));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(parameters);
                        }
                        else
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\WHTransferDocument.rdlc";
                            List<ReportParameter> wht_params = new List<ReportParameter>();
                            // Rubles and kopecks are joined here into one sumInWord string. The WC
                            // report instead takes them as separate parameters.
                            wht_params.Add(new ReportParameter("sumInWord", sum_in_word + " руб. " + sum_kop + " коп."));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(wht_params);
                        }

                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentWWView", _invoiceDocument));

                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentPPView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentPPView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentPPView).Id));
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);
                        // PP documents have a single report with no parameters and ignore both
                        // flags.
                        base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Torg12PP.rdlc";
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentPPView", _invoiceDocument));
                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentWCView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentWCView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentWCView).Id));
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);

                        // Surplus is checked before invoice again, so both flags together give
                        // InvoiceFWC.rdlc.
                        if (this._isSurplus)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceFWC.rdlc";
                        }
                        else if (this._isInvoice)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\WCLetter.rdlc";
                        }
                        else
                        {
                            // positionCount is the line count spelled with female gender, unlike
                            // Row_count in the WP and WHCU reports, which uses male gender. sumRub
                            // and sumCop are passed as separate parameters.
                            string position_count = NumberToRussianString.NumberToString(((List<DocumentDrugs>)this._drugItemBindingSource.DataSource).Count, NumberToRussianString.WordGender.Female);
                            decimal sum = 0;
                            foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                            {
                                sum += drug.SumPrice;
                            }
                            Money sum_money = new Money((double)sum);
                            string sum_in_word = NumberToRussianString.NumberToString(sum_money.High, NumberToRussianString.WordGender.Male);
                            string sum_kop = NumberToRussianString.NumberToString(sum_money.Low, NumberToRussianString.WordGender.Female);
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\TorgWC.rdlc";
                            List<ReportParameter> torg12_params = new List<ReportParameter>();
                            torg12_params.Add(new ReportParameter("positionCount", position_count));
                            torg12_params.Add(new ReportParameter("sumRub", sum_in_word));
                            torg12_params.Add(new ReportParameter("sumCop", sum_kop));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(torg12_params);
                        }
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentWCView", _invoiceDocument));
                    }
                    else if (base.Entity.GetType() == typeof(InvoiceDocumentWHCUView))
                    {
                        this._invoiceDocument = new BindingSource(typeof(InvoiceDocumentWHCUView), "");
                        this._invoiceDocument.DataSource = base.Entity;

                        this._drugItemBindingSource = new BindingSource(typeof(DocumentDrugs), "");
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_documentId", Comparison.Equal, (base.Entity as InvoiceDocumentWHCUView).Id));
                        this._drugItemBindingSource.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, conditions);
                        // Invoice alone gives InvoiceWHCU and both flags give HCUAct. Every other
                        // case, surplus alone included, gives Torg12WHCU with the spelled-out
                        // total and row count.
                        if (this._isInvoice && !this._isSurplus)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\InvoiceWHCU.rdlc";
                        }
                        else if (this._isInvoice && this._isSurplus)
                        {
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\HCUAct.rdlc";
                        }
                        else
                        {
                            decimal sum = 0;
                            foreach (DocumentDrugs drug in (List<DocumentDrugs>)this._drugItemBindingSource.DataSource)
                            {
                                sum += drug.SumPrice;
                            }
                            Money sum_money = new Money((double)sum);
                            string sum_text = NumberToRussianString.NumberToString(sum_money.High, NumberToRussianString.WordGender.Male);
                            string sum_kop = NumberToRussianString.NumberToString(sum_money.Low, NumberToRussianString.WordGender.Female);
                            base.TypedView.EntityReportViewer.ReportPath = "Reports\\Torg12Report\\Torg12WHCU.rdlc";
                            List<ReportParameter> torg12_params = new List<ReportParameter>();
                            torg12_params.Add(new ReportParameter("Sum_text", sum_text + " руб. " + sum_kop + " коп."));

                            string row_count = NumberToRussianString.NumberToString(((List<DocumentDrugs>)this._drugItemBindingSource.DataSource).Count, NumberToRussianString.WordGender.Male);
                            torg12_params.Add(new ReportParameter("Row_count", row_count));
                            base.TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(torg12_params);
                        }
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", _drugItemBindingSource));
                        base.TypedView.EntityReportViewer.DataSources.Add(new ReportDataSource("GT_DrugBenefit_Entities_InvoiceDocumentWHCUView", _invoiceDocument));
                    }
                    // Runs once after whichever branch was taken, including for a non-null entity
                    // of a type with no branch. The viewer is redrawn with whatever path and
                    // sources it holds.
                    base.TypedView.EntityReportViewer.RefreshReport();
                }
            }
            catch (Exception ex)
            {
                // Same handling as in RefreshEntity: any failure in fetching or binding is
                // reported rather than rethrown, and RefreshReport is skipped because it sits
                // inside the try.
                base.OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }
    }
}
