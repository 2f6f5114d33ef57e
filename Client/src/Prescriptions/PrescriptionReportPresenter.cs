/*
 * Shows one prescription as a local RDLC report. The prescription is either supplied ready-made
 * through the PrescriptionView constructor or fetched by id in the background load that OnViewSet
 * starts. LoadEntityBck_DoWork returns whichever applies, and LoadEntityBck_RunWorkerCompleted
 * stores it, sets the caption and feeds it to _prescriptionViewBindingSource.
 * LocalReport_SubreportProcessing hands that same binding source to subreports, so it must be
 * filled before the report is refreshed.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.ValidationErrors;
using System.ComponentModel;

namespace Client
{
    class PrescriptionReportPresenter : Presenter<IReportView>
    {
        #region Fields ////////////////////////////////////////////////////
        /// <summary>
        /// Typed source handed to every subreport; it stays empty until
        /// LoadEntityBck_RunWorkerCompleted sets its DataSource to the loaded prescription.
        /// </summary>
        private System.Windows.Forms.BindingSource _prescriptionViewBindingSource =
            new System.Windows.Forms.BindingSource(typeof(PrescriptionView), "");

        /// <summary>
        /// Stays Guid.Empty when the presenter is built from a PrescriptionView; the load then
        /// returns that view without using the id.
        /// </summary>
        Guid _prescriptionId=Guid.Empty;
        protected override string GetCaption()
        {
            // Before a prescription is available, the caption carries no person name.
            if (_reportEntity != null)
                return "Рецепт: " + _reportEntity.PersonFio;
            else
                return "Рецепт";
        }
       
        /// <summary>
        /// Данные для формирования отчета
        /// </summary>
        PrescriptionView _reportEntity;
        public PrescriptionView ReportEntity
        {
            get { return _reportEntity; }
            set { _reportEntity = value; }
        }
        #endregion ////////////////////////////////////////////////////////
        
        #region Constructor ///////////////////////////////////////////////
        
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="prescriptionId">Id рецепта</param>
        public PrescriptionReportPresenter( Guid prescriptionId)
        {
            _prescriptionId = prescriptionId;
            base.Caption = "Рецепт";
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="pr">Объект рецепта</param>
        public PrescriptionReportPresenter(PrescriptionView pr)
        {
            _reportEntity = pr;
            base.Caption = "Рецепт";
        }
        #endregion ////////////////////////////////////////////////////////


        protected override void OnViewSet()
        {
            base.OnViewSet();
            //путь к отчету
            this.TypedView.EntityReportViewer.ReportPath = "Reports\\PrescriptionReport\\Prescription.rdlc";
            this.TypedView.EntityReportViewer.ReportViewer.LocalReport.SubreportProcessing
                += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            //запускаем в отдельном потоке асинхронную загрузку сущности
            this.TypedView.ShowProgress = true;
            RunAsyncLoad(_prescriptionId);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // The data source name has to match the dataset name used in the subreport definition,
            // or the subreport is not given this data.
            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("GT_DrugBenefit_Entities_PrescriptionView"
                    , _prescriptionViewBindingSource));
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            //если данные равны null,тогда подгружаем данные
            if (_reportEntity != null)
            {
                // A prescription supplied at construction is used as is, with no server call.
                e.Result = _reportEntity;
                return;
            }

            List<Condition> conditionList = new List<GALBERIX.DrugBenefit.Entities.Condition>();
            // The id arrives as the argument that OnViewSet passed to RunAsyncLoad.
            Condition condition = new Condition("_id", Comparison.Equal, e.Argument);
            conditionList.Add(condition);
            // Any count other than exactly one, whether none or several, is raised as an error,
            // which reaches LoadEntityBck_RunWorkerCompleted through e.Error.
            List<PrescriptionView> resultPrescriptionViewList =  Directory<PrescriptionView>.Get(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, conditionList);
            //проверка
            if (resultPrescriptionViewList.Count != 1) 
                throw new ProgramLogicException("Не удалось загрузить рецепт для распечатки.\nОбратитесь к администратору");

            e.Result = resultPrescriptionViewList[0];
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //скрываем прогресс
            this.TypedView.ShowProgress = false;
            //проверяем на наличии исключений
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // The loaded prescription feeds the caption and the subreport binding source before
            // the report is refreshed.
            _reportEntity = e.Result as PrescriptionView;
            base.Caption = "Рецепт: " + _reportEntity.PersonFio;

            //источник данных
            _prescriptionViewBindingSource.DataSource = _reportEntity;
            //Это работает только для рдл файлов
            try
            {
                //отображаем отчет
                this.TypedView.EntityReportViewer.RefreshReport();
            }
            catch (Exception ex)
            {
                // Rendering errors are wrapped with a message about an unavailable report or
                // failed data binding and reported through OnException, keeping the original
                // message text.
                OnException(new ProgramLogicException("Невозможно отобразить отчет. Отчет либо недоступен, либо ошибка в привязке данных.\r\n" + ex.Message));
            }
        }
    }
}
