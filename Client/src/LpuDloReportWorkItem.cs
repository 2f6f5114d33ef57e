/*
 * Sets up the LPU DLO report screen by creating a ReportViewPanel and an LpuDloPresenter, then
 * giving the view to the presenter.
 */
using System.Windows.Forms;

namespace Client
{
    [AllowMultiItems(false)]
    class LpuDloReportWorkItem : WorkItem
    {
        #region Конструкторы

        /// <summary>
        /// Конструктор отчёта ЛПУ по ДЛО.
        /// </summary>
        public LpuDloReportWorkItem()
            : base()
        {
            ReportViewPanel view = new ReportViewPanel();
            this.Presenter = new LpuDloPresenter();
            this.Presenter.View = view;
        }

        #endregion

    }
}
