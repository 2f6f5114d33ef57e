/*
 * Editing form for a single drug benefit, plus the event args that report a completed add.
 * OnViewSet subscribes to the view and starts a background load with the presenter's Entity.
 * DoWork resolves that argument to a Benefit, fetches the doctors and the cancel reasons, and
 * returns the three as a list in a fixed order, which the completed handler unpacks by position.
 * InitializePrescription wraps the benefit in an EditableObject and binds it. Choosing a patient
 * reloads the category and document lists, and the add command commits the edit, raises
 * AddBenefitComplete, broadcasts an ADD to other work items and closes the form.
 */
using System;
using System.Collections;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using GALBERIX.DrugBenefit.ClientProxy;
    using GALBERIX.ValidationErrors;
    using System.Windows.Forms;

    /// <summary>
    /// Hands the added benefit to AddBenefitComplete subscribers. The constructor goes through the
    /// setter, so a null benefit is rejected there as well.
    /// </summary>
    public class BenefitEventArgs : EventArgs
    {
        private Benefit _benefit;

        public BenefitEventArgs(Benefit benefit)
        {
            Benefit = benefit;
        }

        public Benefit Benefit
        {
            get { return _benefit; }
            set { 
                // Null throws a plain Exception, so an instance never holds a null Benefit.
                if (value == null)
                {
                    throw new Exception("Не существует экземпляра объекта");
                }
                _benefit = value; 
            }
        }
    }

    internal class BenefitPresenter : Presenter<IBenefitView>
    {
        private Nullable<Guid> _doctorId;
        /// <summary>
        /// Raised after a successful add with the presenter's Entity, which is the object bound to
        /// the view.
        /// </summary>
        public event BenefitHandler AddBenefitComplete;
        /// <summary>
        /// Stays null until the background load completes, so GetCaption returns only its prefix
        /// before then.
        /// </summary>
        private EditableObject<Benefit> _editableBenefit;

        public Nullable<Guid> DoctorId
        {
            get { return _doctorId; }
            set { _doctorId = value; }
        }

        protected override string GetCaption()
        {
            string name = "";
            // The disease name is added only once the benefit is loaded, the view is set and a
            // disease is selected.
            if (_editableBenefit != null && TypedView != null && TypedView.CurentDisease != null)
            {
                name = TypedView.CurentDisease.Name;
            }
            return "Льгота: " + name;
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            base.TypedView.AddBenefit += new EventHandler(this.TypedView_AddBenefit);
            base.TypedView.PatientChanged += new EventHandler(this.TypedView_PatientChanged);
            base.TypedView.ShowProgress = true;
            // The current Entity becomes the worker argument, and DoWork accepts either a Benefit
            // or a BenefitView.
            base.RunAsyncLoad(base.Entity);
        }

       


        private void TypedView_PatientChanged(object sender, EventArgs e)
        {
            // The sender must be the Patient, or the cast throws.
            var patient = (Patient) sender;
            List<BenefitCategory> categories = null;
            List<BenefitDocumentType> documents = null;

            if(patient.FromAnotherTown)
            {
                // Иногородний, для него доступны все виды льгот
                categories = Directory<BenefitCategory>.Get(Proxy.Instance, new Condition("_deleted", Comparison.Equal, false));
                documents = Directory<BenefitDocumentType>.Get(Proxy.Instance);
            }
            else
            {
                // Житель города, льготы только за счет регионального бюджета 
                LogicalOperation conditions = new LogicalOperation(LogicalOperationType.And);
                conditions.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
                conditions.Conditions.Add(new Condition("_categoryType", Comparison.Equal, "Региональная"));
                categories = Directory<BenefitCategory>.Get(Proxy.Instance, conditions);
                documents = Directory<BenefitDocumentType>.Get(Proxy.Instance,new Condition("_availableForRegBudget", Comparison.Equal, true));
            }

            TypedView.BenefitDocumentTypeBindingSource.DataSource = documents;
            TypedView.BenefitCategoryBindingSource.DataSource = categories;

            // This only warns and keeps the lists bound. TypedView_AddBenefit asks again before
            // saving.
            if (patient.Recusant)
            {
                OnException(
                    new BusinessLogicException(
                        "Внимание! Выбранный пациент отказался от предоставленных льгот. Ему нежелательно добавлять льготы."));
            }
        }

        /// <summary>
        /// The result order is fixed: [0] is the Benefit, [1] the doctors and [2] the cancel
        /// reasons, and the completed handler reads them by index. A BenefitView argument is
        /// re-read as a full Benefit by Id, and when nothing matches the benefit stays null.
        /// </summary>
        protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
        {
            var proxy = Proxy.Instance;
            var result = new List<object>();
            var prescriptionToEdit = (Benefit) null;
            if (e.Argument is Benefit)
            {
                prescriptionToEdit = (Benefit) e.Argument;
            }
            else if (e.Argument is BenefitView)
            {
                var conditions = new List<Condition>();
                conditions.Add(new Condition("_id", Comparison.Equal, ((BenefitView) e.Argument).Id));
                var listBenefit =  Directory<Benefit>.Get(proxy, conditions);
                if(listBenefit.Count > 0)
                    prescriptionToEdit = listBenefit[0] ;
            }
            result.Add(prescriptionToEdit);
            
            var conditionsDoctor = new LogicalOperation(LogicalOperationType.And);
            // For a saved benefit, only the doctors who set it up and, if it was cancelled,
            // cancelled it are loaded, using an In list of both ids. A CancelDoctorId of
            // Guid.Empty counts as not cancelled. For a new benefit, the list holds the user's
            // organization's doctors who have the AddBenefit permission and are not discharged.
            if (prescriptionToEdit.Id != null)
            {
                if (prescriptionToEdit.CancelDoctorId != null && prescriptionToEdit.CancelDoctorId != Guid.Empty){
                    IList<Guid> ids = new List<Guid>();
                    ids.Add(prescriptionToEdit.CancelDoctorId.Value);
                    ids.Add(prescriptionToEdit.SetupDoctorId.Value);
                    conditionsDoctor.Conditions.Add(new Condition("_id", Comparison.In, ids));
                }
                else
                {
                    conditionsDoctor.Conditions.Add(new Condition("_id", Comparison.Equal, prescriptionToEdit.SetupDoctorId));
                }
            }
            else
            {
                conditionsDoctor.Conditions.Add(new Condition("_organizationId", Comparison.Equal,
                                                              User.Instance.OrganizationId));
                conditionsDoctor.Conditions.Add(new Condition("_employeePermissionCodeId", Comparison.Equal,
                                                              EmployeePermissionCodes.AddBenefit));
                conditionsDoctor.Conditions.Add(new Condition("_discharged", Comparison.Equal, false));
            }
            var employees = Directory<DoctorPermission>.Get(proxy, conditionsDoctor);
            result.Add(employees);
            var cancelBenefitReasons = Directory<BenefitCancelReason>.Get(proxy);
            result.Add(cancelBenefitReasons);
            e.Result = result;
            
        }

        protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure progress is hidden and the error reported, nothing is bound, and
            // _editableBenefit stays null.
            if (e.Error != null)
            {
                TypedView.ShowProgress = false;
                OnException(e.Error);
                return;
            }
            var result = (List<object>) e.Result;
            var prescriptionToEdit = (Benefit) result[0];
            var employees = (List<DoctorPermission>) result[1];
            TypedView.BenefitCancelReasonBindingSource.DataSource = (List<BenefitCancelReason>) result[2];
            TypedView.ShowProgress = false;
            InitializePrescription(prescriptionToEdit, employees);
        }

        /// <summary>
        /// Entity is replaced by the editable copy's Current, so base.Entity in the add handler is
        /// the same object that is bound to the view. A saved benefit is marked Saved. For a new
        /// one, the patient can be changed only when no PatientId was preset (Guid.Empty).
        /// </summary>
        private void InitializePrescription(Benefit benefit, List<DoctorPermission> employees)
        {
            this._editableBenefit = new EditableObject<Benefit>(benefit);
            Entity = _editableBenefit.Current;
            TypedView.DoctorsBindingSource.DataSource = employees;
            TypedView.BindingData.DataSource = _editableBenefit.Current;

            
            if (_editableBenefit.Current.Id != null)
            {
                _editableBenefit.Current.Saved = true;
                TypedView.DoNotEdit(false);
            }
            else
            {
                _editableBenefit.Current.Saved = false;
                if (_editableBenefit.Current.PatientId == Guid.Empty)
                {
                    TypedView.CanChangePatient = true;
                }
                else
                {
                    TypedView.CanChangePatient = false;
                }
            }
            // Users who have neither AddBenefit nor UseFullVersion get DoNotEdit(false) whichever
            // branch ran above.
            if (!User.Instance.Actions.Contains(ActionCode.AddBenefit)
                && !User.Instance.Actions.Contains(ActionCode.UseFullVersion))
            {
                TypedView.DoNotEdit(false);
            }

           
        }

        

        /// <summary>
        /// Answering No returns before anything changes. Otherwise AddBenefit runs, EndEdit
        /// commits, subscribers are notified, the entity is marked Saved and an ADD is broadcast so
        /// open journals can insert the row through RefreshEntity. Any exception goes to
        /// OnException, skips the remaining steps and leaves the form open.
        /// </summary>
        private void TypedView_AddBenefit(object sender, EventArgs e)
        {
            try
            {
                if (this._editableBenefit.Current.Patient.Recusant)
                {
                    var dialogResult = MessageBox.Show("Внимание! Выбранный пациент отказался от предоставленных льгот. Ему нежелательно добавлять льготы. Продолжить сохранение?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.No)
                                return;
                }
                var disease = TypedView.CurentDisease;
                this._editableBenefit.Current.AddBenefit();
                this._editableBenefit.EndEdit();
                if (this.AddBenefitComplete != null)
                {
                    this.AddBenefitComplete(new BenefitEventArgs((Benefit) base.Entity));
                }
                this.TypedView.DoNotEdit(false);
                base.Entity.Saved = true;
                SmartApplication.Instance.UpdateWorkItems(_editableBenefit.Current, EntityAction.ADD);
                TypedView.Close();
            }
            catch (Exception ex)
            {
                this.OnException(ex);
            }
           
        }
    }
}
