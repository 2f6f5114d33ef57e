/*
 * Shows the report for an input-old-drugs document. When the view is set, LoadData binds the
 * current entity and its drug item rows as two named report data sources, refreshes the viewer and
 * logs the timings. RefreshEntity reacts to a change of the same entity: it re-reads the document
 * view from the server, clears the viewer's data sources and runs LoadData again. Any failure
 * during that refresh is reported through OnException.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;

using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Logging;
namespace Client
{
    internal class InputOldDrugsReportPresenter : Presenter<IReportView>
    {
        protected override string  GetCaption()
	    {
		    return "Ввод остатков";
	    }
	
        /// <summary>
        /// Loads the report only after the base setup, because LoadData works on TypedView's report
        /// viewer.
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            LoadData();
        }

        private void LoadData()
        {
            // With no entity nothing is bound and the viewer is left as it is.
            if (Entity != null)
            {
                LogEntry log = new LogEntry();
                DateTime dt1 = DateTime.Now;
                Entity.Saved = true;
                System.Windows.Forms.BindingSource inputOldDrugsBindingSource = new System.Windows.Forms.BindingSource(typeof(InputOldDrugDocumentView), "");
                inputOldDrugsBindingSource.DataSource = Entity;
                System.Windows.Forms.BindingSource invoiceCwDrugItemBindingSource =
                    new System.Windows.Forms.BindingSource(typeof(InvoiceCWDrugItem), "");
                // Item rows are fetched with _documentId equal to the document's Id, so only this
                // document's lines appear; the cast assumes Entity is an InputOldDrugDocumentView.
                invoiceCwDrugItemBindingSource.DataSource = Directory<InvoiceCWDrugItem>.Get(Proxy.Instance, new Condition("_documentId", Comparison.Equal, (Entity as InputOldDrugDocumentView).Id));

                TypedView.EntityReportViewer.ReportPath = @"Reports\InputOldDrugs\InputOldDrugsReport.rdlc";
                // The data source names must match the dataset names in the rdlc report, or the
                // report cannot bind them.
                TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_InputOldDrugDocumentView", inputOldDrugsBindingSource));
                TypedView.EntityReportViewer.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_InvoiceCWDrugItem", invoiceCwDrugItemBindingSource));
                // dt2 marks the end of fetching and binding and dt3 the end of rendering, so the
                // log separates load time from report refresh time.
                DateTime dt2 = DateTime.Now;
                TypedView.EntityReportViewer.RefreshReport();
                DateTime dt3 = DateTime.Now;
                log.Message = "Start load time: " + dt1.ToString() + "\r\n";
                log.Message += "Load time: " + dt2.Subtract(dt1).ToString() + "\r\n";
                log.Message += "Refrash report time: " + dt3.Subtract(dt2).ToString() + "\r\n";
                Logger.Write(log);
            }
        }

        public override void RefreshEntity(Entity entity, EntityAction action)
        {
            try
            {
                if (Entity != null)
                {
                    Entity wellKnown = (this.Entity as IEntityView).GetExtendEntity();
                    // Only a change whose identifier equals that of the entity extended from the
                    // current view triggers a reload; other notifications are ignored.
                    if (wellKnown.Identifier.Equals(entity.Identifier))
                    {
                        Entity wellKnownEntity = null;
                        List<Condition> conditions = new List<Condition>();
                        conditions.Add(new Condition("_id", Comparison.Equal, (Entity as InputOldDrugDocumentView).Id));
                        List<InputOldDrugDocumentView> viewEntities = Directory<InputOldDrugDocumentView>.Get(Proxy.Instance, conditions);
                        // An empty result makes this indexing throw, which the catch below turns
                        // into the report error message.
                        wellKnownEntity = viewEntities[0];

                        if (wellKnownEntity != null)
                        {
                            // Clearing first is required: LoadData adds both named sources again,
                            // and without this each refresh would stack duplicates.
                            TypedView.EntityReportViewer.DataSources.Clear();
                            Entity = wellKnownEntity;
                            LoadData();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup and binding errors are not rethrown; the user sees the message with the
                // original exception text appended.
                OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }
    }
}
