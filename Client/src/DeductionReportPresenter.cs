/*
 * Builds the deduction act report for a DeductionInvoiceView entity. When the view is attached, a
 * DeductionActParams panel becomes the search panel, and its SearchBegin event drives each build.
 * On valid input the handler loads the document's drug rows through the proxy. It binds those
 * rows, the entity and the chosen commission as three report data sources. It then derives invoice
 * and contractor text from the first drug row and passes them, with the panel's signatories and
 * Reason, as report parameters before refreshing.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using GALBERIX.ValidationErrors;
using GALBERIX.DrugBenefit.ClientProxy;

namespace Client
{
    class DeductionReportPresenter : Presenter<IReportView>
    {
        /// <summary>
        /// Written only through Reason and sent to the report as its decimal string, so it is 0
        /// when never set.
        /// </summary>
        private byte _reason;
        public byte Reason
        {
            set { _reason = value; }
        }

        protected override string GetCaption()
        {
            return "Акт списания [отчет]";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            // OnViewSet dereferences Entity, so the entity must already be assigned at this point,
            // even though the search handler later checks it for null.
            Entity.Saved = true;
            
            TypedView.JournalSearch = new DeductionActParams();
            // Every report build starts from this event, and the panel's values are read back by
            // casting JournalSearch to DeductionActParams.
            TypedView.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
        }

        void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            if (args.ValidationResults.IsValid)
            {
                try
                {

                    // Cleared on every valid search so repeated searches do not stack sources. The
                    // exact type test below excludes subclasses of DeductionInvoiceView, and for
                    // any other entity the viewer stays empty.
                    TypedView.EntityReportViewer.DataSources.Clear();
                    // заполняем источник данных
                    if (Entity != null && Entity.GetType() == typeof(DeductionInvoiceView))
                    {
                        BindingSource bindingSource2 = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.DeductionInvoiceView), "");
                        bindingSource2.DataSource = Entity;

                        BindingSource bindingSource3 = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.DocumentDrugs), "");
                        // Selects the drug rows whose _documentId equals the invoice's Id; the
                        // call runs synchronously inside the event handler.
                        ICondition cond = new Condition("_documentId", Comparison.Equal, (Entity as DeductionInvoiceView).Id);
                        bindingSource3.DataSource = Directory<DocumentDrugs>.Get(Proxy.Instance, cond);

                        BindingSource commisionSource = new BindingSource(typeof(GALBERIX.DrugBenefit.Entities.Ref), "");
                        // The commission chosen in the search panel becomes its own data source
                        // for the report.
                        commisionSource.DataSource = ((DeductionActParams)TypedView.JournalSearch).Commision;

                        // задаем шаблон
                        TypedView.EntityReportViewer.ReportPath = "Reports\\DeductionAct\\DeductionAct.rdlc";
                        // добавляем наш источник данных в отчет
                        TypedView.EntityReportViewer.DataSources.Add(
                            new ReportDataSource("GT_DrugBenefit_Entities_DocumentDrugs", bindingSource3));

                        // Each ReportDataSource name must match a dataset name defined in the
                        // .rdlc template, or the report cannot bind it.
                        TypedView.EntityReportViewer.DataSources.Add(
                            new ReportDataSource("GT_DrugBenefit_Entities_DeductionInvoiceView", bindingSource2));

                        TypedView.EntityReportViewer.DataSources.Add(
                            new ReportDataSource("Ref_Comission", commisionSource));
                        string invoice, contractor;
                        // Invoice and contractor text come from the first drug row only; an empty
                        // row list makes this index throw, and the catch block reports it through
                        // OnException.
                        InvoiceCWView iv = ((List<DocumentDrugs>)bindingSource3.DataSource)[0].InvoiceCwDocument;
                        InputOldDrugDocumentView iod;
                        // A row linked to an InvoiceCWView uses that document; otherwise the row's
                        // InputOldDrugDocumentView is used, which must then be non-null or the
                        // lookup throws.
                        if (iv != null)
                        {
                            invoice = iv.InputDocumentNumber;
                            // Example: number 15 with a date gives "15 от " followed by the date
                            // as dd.MM.yyyy, and with no date it stays "15".
                            if (iv.InputDocumentDate != null)
                                invoice += " от " + ((DateTime)iv.InputDocumentDate).ToString("dd.MM.yyyy");
                            // The address is appended after a comma only when present, and a null
                            // Contractor concatenates as empty text.
                            contractor = iv.Contractor + (iv.ContractorAddress != null ? ", " + iv.ContractorAddress : "");
                        } 
                        else
                        {
                            iod = ((List<DocumentDrugs>)bindingSource3.DataSource)[0].InputOldDrugDocumentView;
                            // A null or empty number falls back to a fixed placeholder instead of
                            // an empty invoice field.
                            if (!string.IsNullOrEmpty(iod.InputDocumentNumber))
                            {
                                invoice = iod.InputDocumentNumber;
                                if (iod.InputDocumentDate != null)
                                    invoice += " от " + ((DateTime)iod.InputDocumentDate).ToString("dd.MM.yyyy");
                            }
                            else invoice = "[не указано]";

                            // Unlike the InvoiceCWView branch, a null contractor here yields a
                            // placeholder rather than just the address.
                            contractor = iod.Contractor != null ? iod.Contractor + (iod.ContractorAddress != null ? ", " + iod.ContractorAddress : "") : "[не указан]";
                        }
                        List<ReportParameter> reportParams = new List<ReportParameter>();
                        // Signatory and commission text come straight from the search panel's
                        // current values.
                        reportParams.Add(new ReportParameter("headerMan", ((DeductionActParams)TypedView.JournalSearch).HeaderCom));
                        reportParams.Add(new ReportParameter("publicMan", ((DeductionActParams)TypedView.JournalSearch).PublicMan));
                        reportParams.Add(new ReportParameter("comission", ((DeductionActParams)TypedView.JournalSearch).CommisionStr));
                        reportParams.Add(new ReportParameter("reason", _reason.ToString()));
                        reportParams.Add(new ReportParameter("contractor", contractor));
                        reportParams.Add(new ReportParameter("invoice", invoice));
                        // Parameters are set before RefreshReport so that the render uses them.
                        TypedView.EntityReportViewer.ReportViewer.LocalReport.SetParameters(reportParams);

                        // обновляем отчет
                        TypedView.EntityReportViewer.RefreshReport();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading or binding, including the first-row lookup, is
                    // reported here rather than thrown back to the panel.
                    OnException(ex);
                }
            }
            else
                OnException(new BusinessLogicException(args.ValidationResults));
        }
    }
}
