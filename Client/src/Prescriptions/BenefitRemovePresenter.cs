/*
 * Drives a dialog for cancelling a patient's drug benefit. When the view is attached, OnViewSet
 * wires the view's events and starts a background load seeded with the benefit given through
 * CurentBenefit. LoadEntityBck_DoWork returns a four-item list: the benefit, the patient's active
 * benefits, eligible doctors and cancel reasons. LoadEntityBck_RunWorkerCompleted reads those
 * items back by position into the view's binding sources. On the view's remove request, the
 * selected benefit gets its cancel data and is saved, RemoveBenefitComplete fires, and the view
 * closes.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using System.ComponentModel;

namespace Client
{
    internal class BenefitRemovePresenter : Presenter<IBenefitRemoveView>
    {
        /// <summary>
        /// Backing delegate for the explicit RemoveBenefitComplete accessors; it stays null while
        /// nobody subscribes, so it is checked before being raised.
        /// </summary>
        event BenefitHandler _removeBenefitComplete;
        /// <summary>
        /// Becomes the background load's argument; a Benefit or BenefitView is resolved, and null
        /// or any other type yields no benefit.
        /// </summary>
        GALBERIX.DrugBenefit.Entities.Entity _curentBenefit = null;
        #region Constructor

        public BenefitRemovePresenter()
        { }

        #endregion
        #region другие методы

        protected override string GetCaption()
        {
            return "Удаление льготы";
        }


        /// <summary>
        /// текущая льгота
        /// </summary>
        public Entity CurentBenefit
        {
            // Write-only; it must be assigned before the view is set, because OnViewSet reads the
            // field once to start the load.
            set { _curentBenefit = value; }
        }

        #endregion

        #region обработчики событий (события от View)

        /// <summary>
        /// перед загрузкой View
        /// </summary>
        protected override void OnViewSet()
        {
            base.OnViewSet();
            TypedView.RemoveBenefit += new EventHandler(TypedView_RemoveBenefit);
            TypedView.PatientChanged += new EventHandler(TypedView_PatientChanged);
            // Cleared in LoadEntityBck_RunWorkerCompleted.
            TypedView.ShowProgress = true;
            //Загружаем сущность
            RunAsyncLoad(_curentBenefit);
        }

        /// <summary>
        /// Изменение пациента
        /// </summary>
        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            try
            {
                List<Condition> conditions = new List<Condition>();
                // If no patient is selected, reading Id throws; the catch below hands that to
                // OnException instead of letting it escape the event.
                conditions.Add(new Condition("_patientId", Comparison.Equal, TypedView.CurentPatient.Id));
                List<BenefitView> list = Directory<BenefitView>.Get(GALBERIX.DrugBenefit.ClientProxy.Proxy.Instance, conditions);
                List<BenefitView> benefitsView = new List<BenefitView>();
                foreach (BenefitView b in list)
                {
                    // Benefits that already have a cancel date are left out, so only active
                    // benefits are offered for removal.
                    if (!b.CancelDate.HasValue) benefitsView.Add(b);
                }
                TypedView.BenefitsBindingSource.DataSource = benefitsView;
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }




        #endregion

        #region обработчики событий (события от сервера)

        /// <summary>
        /// вызов на сервере для получения сущности
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            // Result layout read by index in LoadEntityBck_RunWorkerCompleted: [0] Benefit or
            // null, [1] active BenefitViews, [2] DoctorPermissions, [3] BenefitCancelReasons. Keep
            // this order in both methods.
            List<object> result = new List<object>();
            Benefit curentBenefit = null;
            List<BenefitView> curentBenefitListView = new List<BenefitView>();
            if (e.Argument != null)
            {
                if (e.Argument is Benefit)
                {
                    curentBenefit = (Benefit)e.Argument;
                    curentBenefitListView = Directory<BenefitView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal,
                        ((Benefit)e.Argument).PatientId));
                }
                else if (e.Argument is BenefitView)
                {
                    // A BenefitView carries only the id, so the full Benefit is fetched; if
                    // nothing matches, both the benefit and the patient list stay empty.
                    List<Benefit> benefits = Directory<Benefit>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, ((BenefitView)e.Argument).Id));
                    if (benefits.Count > 0)
                    {
                        curentBenefit = benefits[0];
                        curentBenefitListView = Directory<BenefitView>.Get(Proxy.Instance, new Condition("_patientId", Comparison.Equal,
                        ((BenefitView)e.Argument).PatientId));
                    }
                }
            }
            // Added even when null so that the items after it keep their fixed positions.
            result.Add(curentBenefit);

            List<BenefitView> benefitsView = new List<BenefitView>();
            foreach (BenefitView b in curentBenefitListView)
            {
                if (!b.CancelDate.HasValue) benefitsView.Add(b);
            }

            result.Add(benefitsView);

            LogicalOperation logicalOperation;
            // All three conditions must hold: same organization as the current user, the
            // RemoveBenefit permission code, and not discharged.
            logicalOperation = new LogicalOperation(LogicalOperationType.And);
            logicalOperation.Conditions.Add(new Condition("_organizationId", Comparison.Equal, 
                User.Instance.OrganizationId));
            
            logicalOperation.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal, EmployeePermissionCodes.RemoveBenefit));
            logicalOperation.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            List<DoctorPermission> doctorList = Directory<DoctorPermission>.Get(Proxy.Instance, logicalOperation);
            result.Add(doctorList);
            // Every cancel reason is loaded, with no filter.
            List<BenefitCancelReason> benefitCancelReasonList = Directory<BenefitCancelReason>.Get(Proxy.Instance);
            result.Add(benefitCancelReasonList);
            e.Result = result;
        }

        /// <summary>
        /// Окончание вызова на сервере для получения сущности
        /// </summary>
        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On error the normal path below never runs, so the progress indicator is switched off
            // here before reporting.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            // A known benefit fixes both patient and benefit and locks them. Without one, item [1]
            // is always an empty list, because DoWork fills it only after finding a benefit; the
            // list is then filled when a patient is chosen (TypedView_PatientChanged).
            if (((List<object>)e.Result)[0] != null)
            {
                TypedView.CurentPatient = ((Benefit)((List<object>)e.Result)[0]).Patient;
                TypedView.BenefitsBindingSource.DataSource = ((List<object>)e.Result)[1];
                TypedView.BenefitId = ((Benefit)((List<object>)e.Result)[0]).Id;
                TypedView.CanEditPatientAndBeneFit = false;
            }
            else
            {
                TypedView.BenefitBindingSource.DataSource = null;
                TypedView.BenefitsBindingSource.DataSource = ((List<object>)e.Result)[1];

            }
            TypedView.DoctorsBindingSource.DataSource = ((List<object>)e.Result)[2];
            TypedView.BenefitCancelReasonBindingSource.DataSource = ((List<object>)e.Result)[3];
            TypedView.ShowProgress = false;
        }

        /// <summary>
        /// событие на снятие льготы
        /// </summary>
        private void TypedView_RemoveBenefit(object sender, EventArgs e)
        {
            try
            {
                // The patient's Benefits are searched for the id held by the view; if none
                // matches, nothing is saved and the view stays open.
                List<Benefit> bents = TypedView.CurentPatient.Benefits;
                EditableObject<Benefit> editBenefit;
                foreach (Benefit b in bents)
                {
                    if (b.Id.Equals(TypedView.BenefitId))
                    {
                        // Changes go through Current and are committed by EndEdit after the save
                        // notification.
                        editBenefit = new EditableObject<Benefit>(b);
                        editBenefit.Current.CancelDate = TypedView.CancelDate;
                        // Reason and doctor are written only when chosen in the view; otherwise
                        // the benefit keeps its existing values.
                        if (TypedView.CancelReasonId.HasValue)
                            editBenefit.Current.CancelReasonId = TypedView.CancelReasonId.Value;
                        if (TypedView.DoctorId.HasValue)
                            editBenefit.Current.CancelDoctorId = TypedView.DoctorId.Value;
                        editBenefit.Current.RemoveBenefit();
                        SmartApplication.Instance.UpdateWorkItems(editBenefit.Current, EntityAction.SAVE);
                        editBenefit.EndEdit();
                        // Subscribers receive b, the benefit taken from the patient's list.
                        if (_removeBenefitComplete != null)
                        {
                            _removeBenefitComplete(new BenefitEventArgs(b));
                        }
                        TypedView.Close();
                        // Only the first benefit with a matching id is processed.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
        }
        #endregion

        #region Implement IBenefitRemove
        /// <summary>
        /// событие снятие с учета
        /// </summary>
        public event BenefitHandler RemoveBenefitComplete
        {
            // Subscriptions are forwarded to the private delegate, which this class invokes
            // directly after a removal.
            add { _removeBenefitComplete += value; }
            remove { _removeBenefitComplete -= value; }
        }
        #endregion
    }
}
