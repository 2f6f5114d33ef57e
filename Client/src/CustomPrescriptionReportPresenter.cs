/*
 * Loads the data for a prescription register report on a background worker, binds it to the view,
 * and prints the view's report grid through a preview dialog. Loading runs in two modes chosen by
 * the boolean worker argument. One mode fills the filter directories. A refresh instead builds
 * report rows from the view's grouping, filters and total fields. The worker returns a positional
 * list, and LoadEntityBck_RunWorkerCompleted tells the modes apart by its length and binds each
 * entry by index, so both methods must agree on the order. Errors raised in the worker reach the
 * completion handler and are passed to OnException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;

using DevExpress.Data;
using DevExpress.XtraPrinting;
using Controls.PrintingLinks;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPivotGrid;

namespace Client
{
    /// <summary>
    /// Presenter for an ICustomReportView. The view raises PrintReport and RefreshMasterDetailGrid
    /// and supplies the grouping, visual grouping, filters and totals that drive the report query.
    /// </summary>
    class CustomPrescriptionReportPresenter : Presenter<ICustomReportView>
    {
        protected override string GetCaption()
        {
            return "Реестр рецептов";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();

            // Both handlers are attached when the view is set, before the first load starts.
            TypedView.PrintReport += new EventHandler(TypedView_PrintReport);
            TypedView.RefreshMasterDetailGrid += new EventHandler(TypedView_RefreshMasterDetailGrid);

            TypedView.ShowProgress = true;
            // The first load passes true, which is the flag DoWork reads from e.Argument to fetch
            // the filter directories rather than report rows.
            RunAsyncLoad(true);
        }

        void TypedView_RefreshMasterDetailGrid(object sender, EventArgs e)
        {
            // A refresh loads with false, so only the report rows are rebuilt and the filter lists
            // stay as they were bound.
            TypedView.ShowProgress = true;
            RunAsyncLoad(false);
        }

        /// <summary>
        /// Метод, называемый из бэкграунд воркера для загрузки
        /// данных отчета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // результат выборки
            List<object> result = new List<object>();

            // Directories are added in a fixed order: 0 pharmacies, 1 LPU, 2 doctors, 3 patients,
            // 4 diseases, 5 benefit categories, 6 MNN names, 7 TRN names, 8 drugs. The completion
            // handler reads them back by these indices.
            if ((bool)e.Argument)
            {
                // фильтр по типу организации "Аптека"
                List<OrganizationView> pharmacies = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId",
                    Comparison.Equal, OrganizationType.Pharmacy));
                result.Add(pharmacies);

                // фильтр по типу организации "ЛПУ"
                List<OrganizationView> lpus = Directory<OrganizationView>.Get(Proxy.Instance, new Condition("_organizationTypeId",
                    Comparison.Equal, OrganizationType.Lpu));
                result.Add(lpus);

                // фильтр по типу доктора "Выписка рецептов"
                List<DoctorPermission> doctors = Directory<DoctorPermission>.Get(Proxy.Instance, new Condition("_employeePermissionCodeId",
                    Comparison.Equal, EmployeePermissionCodes.WriteOutPrescription));
                result.Add(doctors);

                // пациенты
                List<PatientView> patients = new List<PatientView>();
                // The patient list stays empty but still occupies index 3, so the entries after it
                // keep their positions.
                result.Add(patients);

                // Фильтр по заболеваниям
                List<Disease> diseases = Directory<Disease>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
                result.Add(diseases);

                //Категории льгот
                List<BenefitCategory> categories = Directory<BenefitCategory>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
                result.Add(categories);

                // Фильтр по МНН
                LogicalOperation mnnCondition = new LogicalOperation(LogicalOperationType.And);
                // The two conditions are joined with And, so the query returns only non-deleted
                // names flagged as MNN.
                mnnCondition.Conditions.Add(new Condition("_isMnn", Comparison.Equal, true));
                mnnCondition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                List<DrugName> mnns = Directory<DrugName>.Get(Proxy.Instance, mnnCondition);
                result.Add(mnns);

                // Фильтр по ТРН
                mnnCondition.Conditions.Clear();
                // The same LogicalOperation is reused. The Clear before this line drops the MNN
                // conditions, so the second query asks for non-deleted names with _isMnn false
                // instead of combining all four conditions.
                mnnCondition.Conditions.Add(new Condition("_isMnn", Comparison.Equal, false));
                mnnCondition.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                List<DrugName> trns = Directory<DrugName>.Get(Proxy.Instance, mnnCondition);
                result.Add(trns);

                //Фильтр по лекарственным средствам
                List<DrugView> drugs = Directory<DrugView>.Get(Proxy.Instance);
                // The grouped list from DrugHelper replaces the raw drug list, and the grouped
                // list is what gets bound at index 8.
                drugs = DrugHelper.GetDrugViewGroups(drugs);
                result.Add(drugs);
            }
            else
            {
                // Without at least one grouping field there is nothing to query. The exception
                // ends the worker and arrives as e.Error in the completion handler.
                if (TypedView.Grouping.Count == 0)
                {
                    throw new BusinessLogicException("Не указаны поля отчета");
                }

                // рецепты отчета
                List<PrescriptionsCustomReport> prescriptions = new List<PrescriptionsCustomReport>();
                Dictionary<CustomReportFilters, object> filters = TypedView.Filters;

                // Если в фильтре только аптеки и нет филтра по ЛПУ,
                // то ищем связанные с аптеками ЛПУ и ставим их в фильтр
                if (filters.ContainsKey(CustomReportFilters.PharmacyList) &&
                    !filters.ContainsKey(CustomReportFilters.HcuList))
                {
                    // When pharmacies are filtered but HCUs are not, the HCU filter is derived
                    // from pharmacy associations. For example, with pharmacies A and B, where A is
                    // linked to H1 and H2 and B is linked to H2, HcuList becomes H1, H2 and the
                    // pharmacy list becomes A, B, Guid.Empty. If no pharmacy has associations,
                    // HcuList is added as an empty list.
                    List<object> hcuIds = new List<object>();
                    // Each entry of the pharmacy list is unboxed as a Guid, so the view must store
                    // pharmacy ids as Guid values.
                    foreach (Guid item in (List<Object>)filters[CustomReportFilters.PharmacyList])
                    {
                        List<HcuPharmacyAssociation> assocs = Directory<HcuPharmacyAssociation>.Get(Proxy.Instance,
                            new Condition("_pharmacyId", Comparison.Equal, item));
                        if (assocs.Count > 0)
                        {
                            foreach (HcuPharmacyAssociation assoc in assocs)
                            {
                                // The Contains check keeps each HCU id only once, even when
                                // several pharmacies share it.
                                if (!hcuIds.Contains(assoc.HcuId.Value))
                                {
                                    hcuIds.Add(assoc.HcuId.Value);
                                }
                            }
                        }
                    }
                    // The derived list goes into the same filters dictionary that is passed to the
                    // query below, together with the Guid.Empty added to the pharmacy list.
                    filters.Add(CustomReportFilters.HcuList, hcuIds);

                    // Добавляем пустой ИД, чтобы показать рецепты, где аптека не указана
                    ((List<object>)filters[CustomReportFilters.PharmacyList]).Add(Guid.Empty);
                }

                // The query receives the view's grouping, visual grouping, the filters as amended
                // above and the current user id. The returned rows are then screened by the
                // selected totals.
                List<PrescriptionsCustomReport> reportItems = PrescriptionsCustomReport.GetPrescriptions(Proxy.Instance, TypedView.Grouping, TypedView.VisualGrouping, filters, User.Instance.UserId);
                foreach (PrescriptionsCustomReport item in reportItems)
                {
                    bool addToReport = false;

                    // An item is kept when any selected total has a value: a non-zero or null
                    // DrugCount or DrugSumPrice, or a non-zero PrescritionsCount. For example,
                    // with totals DrugCount and PrescriptionsCount, a row with DrugCount 0 and
                    // PrescritionsCount 3 is kept. With no totals selected, no row is kept.
                    foreach (CustomReportTotals total in TypedView.TotalFields)
                    {
                        switch (total)
                        {
                            case CustomReportTotals.DrugCount:
                                // A null count is treated as a value here, so rows whose count is
                                // unknown are kept.
                                if (item.DrugCount != 0 || item.DrugCount == null)
                                {
                                    addToReport = true;
                                }
                                break;
                            case CustomReportTotals.DrugSumPrice:
                                if (item.DrugSumPrice != 0 || item.DrugSumPrice == null)
                                {
                                    addToReport = true;
                                }
                                break;
                            case CustomReportTotals.PrescriptionsCount:
                                if (item.PrescritionsCount != 0)
                                {
                                    addToReport = true;
                                }
                                break;
                        }

                        if (addToReport)
                        {
                            prescriptions.Add(item);
                            // Breaking after the first match adds each item at most once, however
                            // many totals match.
                            break;
                        }
                    }
                }
                // This branch returns a one-element list, which the completion handler recognises
                // by its count.
                result.Add(prescriptions);
            }

            e.Result = result;
        }

        /// <summary>
        /// Событие, возникающее после завершения воркера
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress indicator is hidden and the error is handed to OnException,
            // leaving the current bindings unchanged.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }

            // More than one entry means the directory load. The indices below must match the order
            // in which DoWork added the lists.
            if (((List<object>)e.Result).Count > 1)
            {
                TypedView.BindingList["pharmasy"].DataSource = ((List<object>)e.Result)[0];
                TypedView.BindingList["hcu"].DataSource = ((List<object>)e.Result)[1];
                // The budget and state lists come from ConstDirectory rather than from the worker
                // result.
                TypedView.BindingList["budget"].DataSource = ConstDirectory.Inst.FinSource;
                TypedView.BindingList["doctor"].DataSource = ((List<object>)e.Result)[2];
                TypedView.BindingList["disease"].DataSource = ((List<object>)e.Result)[4];
                TypedView.BindingList["benefitCategory"].DataSource = ((List<object>)e.Result)[5];
                TypedView.BindingList["state"].DataSource = ConstDirectory.Inst.PrescriptionStateText;
                TypedView.BindingList["mnn"].DataSource = ((List<object>)e.Result)[6];
                TypedView.BindingList["trn"].DataSource = ((List<object>)e.Result)[7];
                TypedView.BindingList["drugs"].DataSource = ((List<object>)e.Result)[8];
            }
            else
            {
                // A single entry is the screened prescription list, bound through
                // RemainsBindingSource.
                TypedView.RemainsBindingSource.DataSource = ((List<object>)e.Result)[0];
            }

            // Progress is hidden only after the bindings are set.
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// Печать отчета
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TypedView_PrintReport(object sender, EventArgs e)
        {
            // A new PrintingSystem is built for each print request. The document is assembled from
            // three links in order: a 14 pt title block, a 10 pt subheader and the view's report
            // grid.
            PrintingSystem ps = new PrintingSystem();
            ps.ShowMarginsWarning = false;

            CompositeLink cl = new CompositeLink(ps);

            WrappedStringListHeaderLink headerLink = new WrappedStringListHeaderLink(new Font("Arial", 14));
            // The second string is a blank line that separates the title from what follows.
            headerLink.List = new string[] { "Реестр рецептов", " " };
            headerLink.CreateDocument(ps);
            cl.Links.Add(headerLink);

            WrappedStringListHeaderLink subHeaderLink = new WrappedStringListHeaderLink(new Font("Arial", 10));
            // The subheader link is created without any strings assigned.
            subHeaderLink.CreateDocument(ps);
            cl.Links.Add(subHeaderLink);

            PrintableComponentLink link = new PrintableComponentLink(ps);
            link.Component = TypedView.ReportGrid;
            link.CreateDocument(ps);
            cl.Links.Add(link);

            // The composite document is built after all three links have been added, so its
            // content follows the order in which they were added.
            cl.CreateDocument(ps);
            // The preview's main menu is hidden, and the listed commands are set to
            // CommandVisibility.None, removing export, send, page setup, scaling and direct
            // printing from the preview.
            ps.PreviewFormEx.PrintBarManager.MainMenu.Visible = false;
            ps.SetCommandVisibility(new PrintingSystemCommand[]{
                    PrintingSystemCommand.ClosePreview,
                    PrintingSystemCommand.ExportCsv,
                    PrintingSystemCommand.FillBackground,
                    PrintingSystemCommand.ExportRtf,
                    PrintingSystemCommand.ExportTxt,
                    PrintingSystemCommand.ExportXls,
                    PrintingSystemCommand.ExportHtm,
                    PrintingSystemCommand.ExportPdf,
                    PrintingSystemCommand.PageSetup,
                    PrintingSystemCommand.PrintDirect,
                    PrintingSystemCommand.Scale,
                    PrintingSystemCommand.SendCsv,
                    PrintingSystemCommand.SendRtf,
                    PrintingSystemCommand.SendTxt,
                    PrintingSystemCommand.SendXls,
                    PrintingSystemCommand.SendMht,
                    PrintingSystemCommand.SendPdf,
                    PrintingSystemCommand.EditPageHF,
                    PrintingSystemCommand.SendGraphic,
                    PrintingSystemCommand.ExportGraphic,
                }, CommandVisibility.None);
            // The page is fixed at A4 portrait before the preview opens. Further settings are
            // taken from the default printer according to the PrinterSettingsUsing flags.
            ps.PageSettings.PaperKind = PaperKind.A4;
            ps.PageSettings.Landscape = false;
            ps.PageSettings.AssignDefaultPrinterSettings(new PrinterSettingsUsing(false,
                true, true));
            // The preview is shown modally, so this handler returns only after the user closes it.
            ps.PreviewFormEx.ShowDialog();
        }
    }
}
