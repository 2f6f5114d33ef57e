/*
 * Drives the patient card. Once the view is set, it subscribes to the view's benefit and save
 * events and loads, in the background, the full patient, that patient's benefits and the insurance
 * companies. On completion the patient is wrapped in an EditableObject whose Current copy becomes
 * both Entity and the view's data source. Adding, editing or removing a benefit opens a
 * BenefitWorkItem whose completion reloads the benefit list; saving validates, saves, ends the
 * edit and raises Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Controls;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using GALBERIX.ValidationErrors;
using Entities = GALBERIX.DrugBenefit.Entities;

namespace Client
{
	internal class PatientPresenter : Presenter<IPatientView>
	{
		/// <summary>
		/// This is assigned only when loading completes; the add-benefit and save handlers read it,
		/// so calling them before then meets a null field.
		/// </summary>
		private EditableObject<Entities.Patient> _editablePatient;

        /// <summary>
        /// Возвращает и устанавливает заголовок вида.
        /// </summary>
        protected override string GetCaption()
        {
            // A null Identifier means the entity has not been saved, so the caption stays "new
            // patient" whatever its type; otherwise the name comes from the Patient or
            // PatientView.
            if(Entity != null)
            {
                if(Entity.Identifier == null)
                    return "Новый пациент";

                if(Entity is Entities.Patient)
				    return (Entity as Entities.Patient).PersonFio; 

                if(Entity is Entities.PatientView)
				 return (Entity as Entities.PatientView).PersonFio; 
            }
            return "Новый пациент";
        }

        protected override void OnViewSet()
        {
            base.OnViewSet();
            
            TypedView.AddBenefit += TypedView_AddBenefit;
            TypedView.EditBenefit += TypedView_EditBenefit;
            TypedView.RemoveBenefit += TypedView_RemoveBenefit;
            TypedView.SavePatient += TypedView_SavePatient;

            TypedView.ShowProgress = true;

            RunAsyncLoad(Entity);
        }

		private void TypedView_SavePatient(object sender, EventArgs e)
		{
			TryToSaveEntity();
		}
		
		public event EventHandler<PatientArgs> Save;

		void TypedView_EditBenefit(object sender, EventArgs e)
		{
			if (sender != null)
			{
				BenefitView benefit = (BenefitView)sender;

				BenefitWorkItem benefitProcessing = new BenefitWorkItem(benefit);
				((BenefitPresenter)(benefitProcessing.Presenter)).AddBenefitComplete += PatientPresenter_AddBenefitComplete;
                ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(benefitProcessing);
			}
		}

		void TypedView_RemoveBenefit(object sender, EventArgs e)
		{
			// Benefits that already have a CancelDate are ignored; the remove work item reports
			// back through the same reload handler that add and edit use.
			if (sender != null && !((BenefitView)sender).CancelDate.HasValue)
			{
				BenefitView benefit = (BenefitView)sender;

				BenefitWorkItem benefitProcessing = new BenefitWorkItem(true, benefit);
				((BenefitRemovePresenter)(benefitProcessing.Presenter)).RemoveBenefitComplete += PatientPresenter_AddBenefitComplete;
                ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(benefitProcessing);
			}
		}

		/// <summary>
		/// Accepts either a Patient or a PatientView and turns a PatientView into a Patient with
		/// GetExtendEntity. The result list holds the patient, then the benefits, then the
		/// insurers, which the completion handler reads as indexes 0, 1 and 2.
		/// </summary>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			List<object> data = new List<object>();

			Patient patient = null;
			if (e.Argument is Patient)
			{
                patient = (Patient)e.Argument;
			}
			else
			{
                patient = (Patient)((PatientView)e.Argument).GetExtendEntity();
			}


            List<Condition> _conditions = new List<Condition>();
            _conditions.Add(new Condition("_patientId", Comparison.Equal, patient.Id));

            List<BenefitView> benefits = Directory<BenefitView>.Get(Proxy.Instance, _conditions);

            List<Organization> insuranses = Directory<Organization>.Get(Proxy.Instance, new Condition("_organizationType", Comparison.Equal, OrganizationType.InsuranceCompany));

			data.Add(patient);
			data.Add(benefits);
			data.Add(insuranses);

			e.Result = data;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				TypedView.ShowProgress = false;
				OnException(e.Error);
				return;
			}
			// Entity is first set to the loaded patient and then replaced by the EditableObject's
			// Current, so later edits land on the copy that TryToSaveEntity validates and saves.
			Entity = (Patient)((List<object>)e.Result)[0];
			_editablePatient = new EditableObject<Entities.Patient>((Patient)Entity);
			Entity = _editablePatient.Current;

			// Every row belongs to this patient, so the patient identity columns are hidden in the
			// journal.
			TypedView.BenifitsJournal.HideColumns.Add("PatientFIO");
			TypedView.BenifitsJournal.HideColumns.Add("PatientBirth");
			TypedView.BenifitsJournal.HideColumns.Add("PatientSnils");
			TypedView.BenifitsJournal.HideColumns.Add("PatientPolicyNumber");
			TypedView.BenifitsJournal.SetData<BenefitView>((List<BenefitView>)((List<object>)e.Result)[1]);
			TypedView.OrganizationBindingSource.DataSource = ((List<object>)e.Result)[2];

            if (User.Instance.Actions.Contains(ActionCode.EditPatients))
            {
                TypedView.CanEditPatient = true;
            }
            else
            {
                TypedView.CanEditPatient = false;
            }

            
            TypedView.DataSource = _editablePatient.Current;

            TypedView.ShowProgress = false;

            
            Entity.Saved = true;
		}

		void TypedView_AddBenefit(object sender, EventArgs e)
		{
			// A patient without an Id has not been saved yet, so adding a benefit is ignored until
			// the first save.
			if (_editablePatient.Current.Id.HasValue)
			{
				BenefitWorkItem benefitProcessing = new BenefitWorkItem(_editablePatient.Current, _editablePatient.Current.DataProxy);
				((BenefitPresenter)(benefitProcessing.Presenter)).AddBenefitComplete += PatientPresenter_AddBenefitComplete;
                ((Workspace)SmartApplication.Instance.WindowWorkspace).ShowWorkItem(benefitProcessing);
			}
		}

		/// <summary>
		/// Reloads the patient's benefits synchronously by patient id and replaces the journal
		/// data.
		/// </summary>
		void PatientPresenter_AddBenefitComplete(BenefitEventArgs args)
		{
			List<Condition> _conditions = new List<Condition>();            
			_conditions.Add(new Condition("_patientId", Comparison.Equal, _editablePatient.Current.Id));

			List<BenefitView> benefits = Directory<BenefitView>.Get(Proxy.Instance, _conditions);
			TypedView.BenifitsJournal.SetData<BenefitView>(benefits);
		}

		protected override void TryToSaveEntity()
		{
			ValidationResults results = Validation.Validate(_editablePatient.Current);

			if (!results.IsValid)
			{
				OnException(new BusinessLogicException(results));
				return;
			}
			// Rejects a missing or future birth date: a birth date of tomorrow fails, while today
			// passes because the check is strictly greater than today.
			if (_editablePatient.Current.PersonBirthDate == null || _editablePatient.Current.PersonBirthDate > DateTime.Today)
			{
				OnException(new BusinessLogicException("Дата рождения не задана или больше сегодняшней"));
				return;
			}


			// This is taken before Save, while Id still shows whether the patient already existed;
			// it later picks ADD or SAVE for the Save event.
			bool isCreate = !_editablePatient.Current.Id.HasValue;
			
			_editablePatient.Current.Save();
            _editablePatient.Current.Saved = true;

			// EndEdit runs only after a successful Save; a failed check above returns with the
			// edit still open.
			_editablePatient.EndEdit();


			if (Save != null)
			{
				EntityAction action = isCreate ? EntityAction.ADD : EntityAction.SAVE;

				Save(_editablePatient.Current, new PatientArgs(action));
			}
		}
	}
}
