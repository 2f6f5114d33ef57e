/*
 * Opens the report for one InputOldDrugDocumentView: a new InputOldDrugsReportPresenter receives
 * the document as its Entity before the ReportViewPanel is attached as its view.
 */
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    [AllowMultiItems(false)]
    class InputOldDrugsReportWorkItem : WorkItem
    {
        //конструктор
        public InputOldDrugsReportWorkItem(InputOldDrugDocumentView document)
        {
            //представление просмотра
            IView view = new ReportViewPanel();
            Presenter = new InputOldDrugsReportPresenter();
            //сущность для загрузки представления
            Presenter.Entity = document;
            Presenter.View = view;
        }
    }
}
