/*
 * Keeps one drug name record (Russian and Latin name, an MNN flag, a link to an MNN and to a
 * pharm-ter group, a deleted flag) mapped to its table, and saves either one record or a whole
 * list through IBenefitProxy. Both save paths check against stored rows for the same Name and
 * IsMnn pair, skipping the record's own id, and throw a BusinessLogicException that carries every
 * error they found. Nothing is written unless all checks pass, and the ids the proxy returns are
 * copied back onto the records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

using System.ServiceModel;

using System.Data.SqlClient;

using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Регистр наименований
	/// </summary>
	[DataContract()]
	[TableMap("gtbenefit.Наименование_ЛС")]
    [CacheableDirectory(600)]
	public class DrugName : Directory<DrugName>
	{
		public override object Identifier
		{
			get { return _id; }
		}

		/// <summary>
		/// Идентификатор наименования
		/// </summary>
		[DataMember()]
		[FieldMap("id", true, true)]
		private int? _id;

		/// <summary>
		/// Идентификатор наименования
		/// </summary>
		public int? Id
		{
			get { return _id; }
			// This setter leaves Saved as it is; SaveDrugNameList uses it to write back the ids
			// the proxy returns.
			set { _id = value; }
		}

		/// <summary>
		/// Русское наименование
		/// </summary>
		[DataMember()]
		[FieldMap("Русское_наименование")]
		private string _name;

		/// <summary>
		/// Русское наименование
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Латинское наименование
		/// </summary>
		[DataMember()]
		[FieldMap("Латинское_наименование")]
		private string _latinName;

		/// <summary>
		/// Латинское наименование
		/// </summary>
		public string LatinName
		{
			get { return _latinName; }
			set
			{
				_latinName = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Является ли данное наименование МНН?
		/// </summary>
		[DataMember()]
		[FieldMap("Является_МНН")]
		private bool _isMnn;

		/// <summary>
		/// Является ли данное наименование МНН?
		/// </summary>
		public bool IsMnn
		{
			get { return _isMnn; }
			// Unlike Name or MnnId, setting this leaves Saved unchanged. Its value is half of the
			// duplicate key used by both save paths.
			set
			{
				_isMnn = value;
			}
		}

		/// <summary>
		/// Идентификатор МНН
		/// </summary>
		[DataMember()]
		[FieldMap("МНН_ID")]
		private int? _mnnId;

		/// <summary>
		/// Идентификатор МНН
		/// </summary>
		public int? MnnId
		{
			get { return _mnnId; }
			set 
			{ 
				_mnnId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Идентификатор фарм-тер группы
		/// </summary>
		[DataMember()]
		[FieldMap("pharm_ter_group_id")]
		private int? _pharmTerGroupId;

		/// <summary>
		/// Идентификатор фарм-тер группы
		/// </summary>
		public int? PharmTerGroupId
		{
			get { return _pharmTerGroupId; }
			set 
			{ 
				_pharmTerGroupId = value;
				Saved = false;
			}
		}

		/// <summary>
		/// Удален?
		/// </summary>
		[DataMember()]
		[FieldMap("Удален")]
		private bool _deleted;

		/// <summary>
		/// Удален?
		/// </summary>
		public bool Deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public DrugName(IBenefitProxy proxy)
			: base(proxy)
		{
		}

		public DrugName()
		{
		}

		/// <summary>
		/// Сохраняет все элементы регистра
		/// </summary>
		/// <param name="dataProxy"></param>
		/// <param name="drugNames"></param>
		public static void SaveDrugNameList(IBenefitProxy dataProxy, List<DrugName> drugNames)
		{
			ValidationResults results = new ValidationResults();

			//Выполняется проверка добавляемых наименований на предмет дублирования
			int indexFirst = 0;
			DrugName first;
			// Compares every pair in the list by Name only, ignoring IsMnn. The loop stops before
			// the last element because that one has no later partner. For names A, B, A, A, index
			// 0 matches index 2 and index 2 matches index 3, so "A" gets two messages. An empty or
			// one-item list adds none.
			while (indexFirst < drugNames.Count - 1)
			{
				first = drugNames[indexFirst];
				for (int indexSecond = indexFirst + 1; indexSecond < drugNames.Count; indexSecond++)
				{
					if (first.Name == drugNames[indexSecond].Name)
					{
						results.AddResult(new ValidationResult("Наименование \"" + first.Name + "\" введено более одного раза", null, null, null, null));
						// Leaving the inner loop gives each element at most one duplicate message.
						break;
					}
				}
				indexFirst++;
			}
			DrugName.ClearCache();

			//Выполняется запрос наименований с целью выявить совпадения
			LogicalOperation expression;
			List<DrugName> drugNamesResult;

			foreach (DrugName d in drugNames)
			{
				// A stored row counts as a clash only if both Name and IsMnn are equal, so the
				// same name may exist once as an MNN and once as a non-MNN.
				expression = new LogicalOperation(LogicalOperationType.And);
				expression.Conditions.Add(new Condition("_name", Comparison.Equal, d.Name));
				expression.Conditions.Add(new Condition("_isMnn", Comparison.Equal, d.IsMnn));
				// When the record already has an id, its own row is left out so it does not match
				// itself.
				if (d._id.HasValue)
					expression.Conditions.Add(new Condition("_id", Comparison.NotEqual, d._id));

				drugNamesResult = DrugName.Get(dataProxy, expression);

				if (drugNamesResult != null && drugNamesResult.Count > 0)
				{
					results.AddResult(new ValidationResult("Наименование \"" + d.Name + "\" уже существует", null, null, null, null));
				}
			}

			// List duplicates and stored clashes are reported together, and the proxy is not
			// called if there are any.
			if (!results.IsValid)
			{
				throw new BusinessLogicException(results);
			}

			// The ids are assigned by position, so the proxy must return them in the same order as
			// drugNames and at least as many.
			List<int> ids = dataProxy.SaveDrugNameList(drugNames, User.Instance.UserId);
			for (int i = 0; i < drugNames.Count; i++)
			{
				drugNames[i].Id = ids[i];
			}
		}

		public void Save(IBenefitProxy dataProxy)
		{
			ValidationResults results = new ValidationResults();

			//Выполняется проверка на наличие обязательных полей

			if (String.IsNullOrEmpty(_name))
			{
				results.AddResult(new ValidationResult("Необходимо указать наименование", null, null, null, null));
			}

			if (String.IsNullOrEmpty(_latinName))
			{
				results.AddResult(new ValidationResult("Необходимо указать латинское наименование", null, null, null, null));
			}

			// A name that is not itself an MNN must point to one. If IsMnn is false and MnnId is
			// null the save fails, while IsMnn true needs no MnnId.
			if (!IsMnn && !_mnnId.HasValue)
			{
				results.AddResult(new ValidationResult("Необходимо указать МНН", null, null, null, null));
			}

			if (!results.IsValid)
			{
				throw new BusinessLogicException(results);
			}

			//Выполняется проверка при добавлении на дублирование наименований
			results = new ValidationResults();
			// Uses the same Name and IsMnn duplicate rule as SaveDrugNameList, excluding the
			// record's own id when it has one.
			LogicalOperation expression = new LogicalOperation(LogicalOperationType.And);
			expression.Conditions.Add(new Condition("_name", Comparison.Equal, _name));
			expression.Conditions.Add(new Condition("_isMnn", Comparison.Equal, _isMnn));
			if (_id.HasValue)
				expression.Conditions.Add(new Condition("_id", Comparison.NotEqual, _id));

			List<DrugName> lst = DrugName.Get(dataProxy, expression);

			if (lst != null && lst.Count > 0)
			{
				results.AddResult(new ValidationResult("Наименование \"" + _name + "\" уже существует", null, null, null, null));
			}

			if (!results.IsValid)
			{
				throw new BusinessLogicException(results);
			}

			// The id the proxy returns replaces _id for new and existing records alike.
			_id = DataProxy.SaveDrugName(this, User.Instance.UserId);
		}
	}
}
