/*
 * Merges two patient records. The view raises Merge with the kept patient and the one to delete;
 * the handler checks that both are set, asks for confirmation and then runs the merge in the
 * background. The background step calls the proxy's MergePatients with both ids and the current
 * user id and gets a count back. On completion, progress is hidden, errors are reported, a warning
 * is shown when the count is positive, and the cached PatientView directory is cleared.
 */
using System;
using System.ComponentModel;

using Controls;

using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;

namespace Client
{
	public class MergeEventArgs : EventArgs
	{
		Patient _patient;
		/// <summary>
		/// Пациент, которого мы сливаем
		/// </summary>
		public Patient Patient
		{
			get { return _patient; }
			set { _patient = value; }
		}
		Patient _delPatient;
		/// <summary>
		/// Пациент которого сливаем с
		/// </summary>
		public Patient DelPatient
		{
			get { return _delPatient; }
			set { _delPatient = value; }
		}
	}
	internal class MergePatientPresenter : Presenter<IMergePatientView>
	{
		/// <summary>
		/// Возвращает и устанавливает заголовок вида.
		/// </summary>
		protected override string GetCaption()
		{
			return "Удаление двойников";
		}
		protected override void OnViewSet()
		{
			base.OnViewSet();

			TypedView.Merge += TypedView_Merge;
		}

		/// <summary>
		/// A missing patient is reported by throwing a BusinessLogicException with two messages,
		/// which the catch below passes to OnException, so the merge never starts.
		/// </summary>
		void TypedView_Merge(object sender, MergeEventArgs e)
		{
			try
			{
				if (e.Patient == null || e.DelPatient == null)
				{
					Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults results = new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults();
					results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(@"В одном из полей не задан пациент либо у одного из пациентов больше одного адреса или действующего полиса.", null, null, null, null));
					results.AddResult(new Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResult(@"Проверьте, открывается ли пациент из журнала.", null, null, null, null));
					throw new GALBERIX.ValidationErrors.BusinessLogicException(results);
				}
				DialogResult dres = MessageBox.Show("Пациент " + e.DelPatient.PersonFio + " (" + e.DelPatient.PersonBirthDate.Value.ToShortDateString() + " г.р.) будет удален. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dres == DialogResult.Yes)
				{
					TypedView.ShowProgress = true;
					RunAsyncLoad(e);
				}

			}
			catch (Exception ex)
			{
				OnException(ex);
			}
		}

		/// <summary>
		/// Reads back the MergeEventArgs handed to RunAsyncLoad. Any proxy failure is replaced by a
		/// generic merge-error exception, which reaches the completion handler as e.Error.
		/// </summary>
		protected override void LoadEntityBck_DoWork(object sender, DoWorkEventArgs e)
		{
			MergeEventArgs mergePatientArgs = e.Argument as MergeEventArgs;
			int banBenefitCount = 0;
			try
			{
				banBenefitCount = Proxy.Instance.MergePatients(mergePatientArgs.Patient.Id.Value, mergePatientArgs.DelPatient.Id.Value, User.Instance.UserId);
			}
			catch (Exception)
			{
				throw new GALBERIX.ValidationErrors.BusinessLogicException("Произошла ошибка при слянии данных");
			}
			e.Result = banBenefitCount;
		}

		protected override void LoadEntityBck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			TypedView.ShowProgress = false;
			if (e.Error != null)
			{
				OnException(e.Error);
				return;
			}
			int banBenefitCount = (int)e.Result;
			if (banBenefitCount > 0)
			{
				MessageBox.Show("У пациента есть дублирующиеся действующие льготы", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Clears the cached PatientView directory so later reads reload patient views instead
			// of cached ones that may still hold the deleted patient.
			Directory<PatientView>.ClearCache();
		}
	}
}
