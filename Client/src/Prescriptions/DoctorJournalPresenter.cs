/*
 * Drives a journal of doctor permission records for organizations of type Lpu. OnViewSet installs
 * a DoctorSearchPanel, wires its events and fills its organization lookup according to the user's
 * rights. A search passes its condition through RunAsyncLoad to LoadEntityBck_DoWork, and
 * LoadEntityBck_RunWorkerCompleted puts the result into the grid. A separate worker runs a
 * server-side doctor import on request and, on success, repeats the last search held in _lastArgs
 * so the grid shows the imported data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    class DoctorJournalPresenter :Presenter<IJournalView>
    {
        #region Fields ////////////////////////////////////////////////////
        /// <summary>
        /// Runs only the doctor import, separate from the search load that RunAsyncLoad starts; its
        /// DoWork and RunWorkerCompleted handlers are attached in OnViewSet.
        /// </summary>
        BackgroundWorker _updDoctorsWorker = new BackgroundWorker();
        #endregion ////////////////////////////////////////////////////////

        /// <summary>
        /// Last search request, kept so a finished import can rerun it; it stays null until the
        /// first search, and the rerun then returns at once.
        /// </summary>
        private Controls.SearchEventArgs _lastArgs;
        protected override string GetCaption()
        {
            return "Журнал врачей ЛПУ";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            _updDoctorsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_updDoctorsWorker_RunWorkerCompleted);
            _updDoctorsWorker.DoWork += new DoWorkEventHandler(_updDoctorsWorker_DoWork);

            // The search panel is created here, so every cast to DoctorSearchPanel below and in
            // the handlers depends on this assignment.
            this.TypedView.Journal.JournalSearch = new DoctorSearchPanel();
            ((DoctorSearchPanel)this.TypedView.Journal.JournalSearch).UpdateDoctors += 
                new EventHandler(DoctorJournalPresenter_UpdateDoctors);
            
            this.TypedView.Journal.JournalSearch.SearchBegin += new Controls.SearchEventHandler(JournalSearch_SearchBegin);
            this.TypedView.Journal.JournalDoubleClick += new EventHandler(Journal_JournalDoubleClick);
            this.TypedView.Journal.CanAddJournalElement = false;
            this.TypedView.JournalFormCaption.Text = "Журнал врачей ЛПУ";

            List<OrganizationView> orgViewList;

            //загружаем список ЛПУ
            if (User.Instance.Actions.Contains(ActionCode.EditUser)) //Администратор
            {                
                // Users holding the EditUser action may pick any organization of type Lpu, so the
                // lookup is filled with all of them and left editable.
                Condition condOrgType = new Condition("_organizationTypeId", Comparison.Equal, OrganizationType.Lpu);
                orgViewList = Directory<OrganizationView>.Get(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, condOrgType);
                ((DoctorSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = true;
            }
            else // ЛПУ
            {
                // Other users get only their own organization: the list holds just the row whose
                // id equals User.Instance.OrganizationId, and the lookup is locked and preset to
                // that id.
                Condition condOrgId = new Condition("_id", Comparison.Equal,
                                   User.Instance.OrganizationId);
                orgViewList = Directory<OrganizationView>.Get(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, condOrgId);
                ((DoctorSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.Enabled = false;
                ((DoctorSearchPanel)TypedView.Journal.JournalSearch).HcuLookUpEdit.EditValue = User.Instance.OrganizationId;
            }
            ((DoctorSearchPanel)TypedView.Journal.JournalSearch).OrganizationViewBindingSource.DataSource = orgViewList;
        }

        private void Journal_JournalDoubleClick(object sender, EventArgs e)
		{
		    
		}

        private void JournalSearch_SearchBegin(Controls.SearchEventArgs args)
        {
            // A null request arrives, for example, when an import finishes before any search was
            // made; there is then nothing to repeat.
            if (args == null)
                return;
            // Stored before validation, so a later import rerun repeats this exact request,
            // including a failing validation outcome.
            _lastArgs = args;

            if (args.ValidationResults.IsValid)
            {
                // The view stays locked and shows progress until LoadEntityBck_RunWorkerCompleted
                // undoes both.
                this.TypedView.ReadOnly(true);

                this.TypedView.Journal.ShowProgression = true;

                RunAsyncLoad(args.Condition);
            }
            else
                OnException(new GALBERIX.ValidationErrors.BusinessLogicException(args.ValidationResults));
        }

        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; the condition is the one given to RunAsyncLoad, and an
            // argument that is not an ICondition becomes null here through the as cast.
            ICondition condition = e.Argument as ICondition;


            List<DoctorPermission> doctorPermissionList = Directory<DoctorPermission>.Get(
                GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance,
                condition
                );
                
            e.Result = doctorPermissionList;
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<DoctorPermission> doctorPermissionList;

            // Unlocking and hiding progress come before the error check, so a failed load still
            // leaves the view usable.
            this.TypedView.ReadOnly(false);

            this.TypedView.Journal.ShowProgression = false;
            //проверяем на наличии исключений
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }

            
            doctorPermissionList = e.Result as List<DoctorPermission>;


            this.TypedView.Journal.SetData(doctorPermissionList);
            this.TypedView.Journal.ShowProgression = false;
        }
       

        #region Обновление информации о докторах
        /// <summary>
        /// Обновляет список докторов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DoctorJournalPresenter_UpdateDoctors(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dialogResult;
            dialogResult = System.Windows.Forms.MessageBox.Show("Обновить список врачей?", "Импорт врачей",
                                                                System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                System.Windows.Forms.MessageBoxIcon.Question);

            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                this.TypedView.Journal.ShowProgression = true;
                // Only a Yes answer starts the import; BackgroundWorker throws
                // InvalidOperationException if it is still busy with an earlier run.
                _updDoctorsWorker.RunWorkerAsync();
            }
        }

        void _updDoctorsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the import worker's thread; the current user's id is the only value sent
            // with the import request.
            GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance.DoctorsImport(User.Instance.UserId);
        }

        void _updDoctorsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            this.TypedView.Journal.ShowProgression = false;
            // On failure the grid is not reloaded and no success message is shown.
            if (e.Error != null)
            {
                OnException(e.Error);
                return;
            }
            // Reloads through the last search request so the grid reflects the imported doctors,
            // then confirms success.
            JournalSearch_SearchBegin(_lastArgs);
            System.Windows.Forms.MessageBox.Show("Импорт врачей успешно завершен", "Импорт врачей",                
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion

     
        
    }
}
