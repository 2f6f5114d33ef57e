using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Журнал учета назначения льгот
	/// </summary>
	[TableMap("[gtbenefit].[VW_ONLSBenefitReport]")]
	[DataContract]
	public class ONLSBenefitView : Directory<ONLSBenefitView>
	{
		public override object Identifier
		{
			get
			{
				// One row per patient id. Several benefit rows for the same patient share an
				// identifier.
				return _id;
			}
		}

		/// <summary>
		/// Идентификатор пациента
		/// </summary>
		[FieldMap("patientId")]
		[DataMember]
		private Guid _id;

		public Guid Id
		{
			get { return _id; }
		}

		/// <summary>
		/// Полных лет
		/// </summary>
		[FieldMap("PersonAge")]
		[DataMember]
		private int _personAge;

		/// <summary>
		/// Полных лет
		/// </summary>
		public int PersonAge
		{
			get { return _personAge; }
		}

		/// <summary>
		/// Пол
		/// </summary>
		[FieldMap("Sex")]
		[DataMember]
		private string _sex;

		/// <summary>
		/// Пол
		/// </summary>
		public string Sex
		{
			get { return _sex; }
		}

		/// <summary>
		/// 7 Ношозология
		/// </summary>
		[FieldMap("SevenNosology")]
		[DataMember]
		private bool _isSevenNosology;

		/// <summary>
		/// 7 Ношозология
		/// </summary>
		public bool IsSevenNosology
		{
			get { return _isSevenNosology; }
		}

		/// <summary>
		/// Код категории
		/// </summary>
		[FieldMap("BenefitCategoryCode")]
		[DataMember]
		private string _benefitCategoryCode;

		/// <summary>
		/// Код категории
		/// </summary>
		public string BenefitCategoryCode
		{
			get { return _benefitCategoryCode; }
		}

		/// <summary>
		/// Бюджет
		/// </summary>
		[FieldMap("Budget")]
		[DataMember]
		private byte _budget;

		/// <summary>
		/// Бюджет
		/// </summary>
		public byte Budget
		{
			// Non-nullable, so a missing value reads as 0, which lies outside the 1–2 range that
			// warehouse documents check.
			get { return _budget; }
		}

		/// <summary>
		/// Дата назначения
		/// </summary>
		[FieldMap("SetupDate")]
		[DataMember]
		private DateTime _setupDate;

		/// <summary>
		/// Дата назначения
		/// </summary>
		public DateTime SetupDate
		{
			get { return _setupDate; }
		}

		/// <summary>
		/// Дата отмены
		/// </summary>
		[FieldMap("CancelDate")]
		[DataMember]
		private DateTime? _cancelDate;

		/// <summary>
		/// Дата отмены
		/// </summary>
		public DateTime? CancelDate
		{
			// Null while the benefit is still active.
			get { return _cancelDate; }
		}
	}
}
