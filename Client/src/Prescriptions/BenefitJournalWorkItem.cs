/*
 * Pairs a JournalPanel view with a new BenefitJournalPresenter when the work item is constructed.
 */
using System.Windows.Forms;
using Controls;
using GALBERIX.ValidationErrors;
using Microsoft.Reporting.WinForms;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
namespace Client
{
    /// <summary>
    /// WorkItem Журнал учета
    /// </summary>
    public class BenefitJournalWorkItem : WorkItem
    {
        public BenefitJournalWorkItem()
        {
            // The cast throws InvalidCastException if JournalPanel does not implement IView.
            IView view = (IView)new JournalPanel();

            Presenter = new BenefitJournalPresenter();
            Presenter.View = view;
        }
    }
}
