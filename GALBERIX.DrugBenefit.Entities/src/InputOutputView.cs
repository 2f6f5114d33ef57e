/*
 * A row of drug receipts and issues: a date, a document text, a grouping id, and a quantity and a
 * sum on each side. Each field is bound by FieldMap to a result column and exposed through a
 * read/write property. It derives from Entity rather than Directory, so it has none of Directory's
 * Get or cache methods, and its constructor passes a null proxy.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	/// <summary>
	/// Приход/расход лекарственных средств (по наименованиям)
	/// </summary>
	[DataContract]
	public class InputOutputView : Entity
	{
		public override object Identifier
		{
			get
			{
				// Rows have no identity of their own, so Identifier is null and cannot tell two
				// rows apart.
				return null;
			}
		}

		[FieldMap("Date")]
		[DataMember]
		protected DateTime? _date;

		public InputOutputView() : base(null) { }
		
		/// <summary>
		/// Дата
		/// </summary>
		public DateTime? Date
		{
			get
			{
				return _date;
			}

			set
			{
				_date = value;
			}
		}

		[DataMember]
		[FieldMap("DocumentText")]
		protected string _documentText;

		/// <summary>
		/// Номер документа
		/// </summary>
		[Field("DocumentText")]
		public string DocumentText
		{
			get
			{
				return _documentText;
			}

			set
			{
				_documentText = value;
			}
		}

		/// <summary>
		/// Held as object so the grouping column keeps whatever type it has.
		/// </summary>
		[FieldMap("Grouping_ID0")]
		[DataMember]
		protected object _groupingId;

		/// <summary>
		/// ID поля группировки
		/// </summary>
		public object GroupingId
		{
			get { return _groupingId; }
			set { _groupingId = value; }
		}

		/// <summary>
		/// Input and output are separate columns rather than one signed amount; a balance is
		/// InputCount minus OutputCount, for example 10 - 4 = 6.
		/// </summary>
		[DataMember]
		[FieldMap("InputCount")]
		protected decimal _inputCount;

		/// <summary>
		/// Количество (приход)
		/// </summary>
		[Field("InputCount")]
		public decimal InputCount
		{
			get
			{
				return _inputCount;
			}

			set
			{
				_inputCount = value;
			}
		}

		[DataMember]
		[FieldMap("InputSumPrice")]
		protected decimal _inputSumPrice;

		/// <summary>
		/// Стоимость (приход)
		/// </summary>
		[Field("InputSumPrice")]
		public decimal InputSumPrice
		{
			get
			{
				return _inputSumPrice;
			}

			set
			{
				_inputSumPrice = value;
			}
		}

		[DataMember]
		[FieldMap("OutputCount")]
		protected decimal _outputCount;

		/// <summary>
		/// Количество (расход)
		/// </summary>
		[Field("OutputCount")]
		public decimal OutputCount
		{
			get
			{
				return _outputCount;
			}

			set
			{
				_outputCount = value;
			}
		}

		[DataMember]
		[FieldMap("OutputSumPrice")]
		protected decimal _outputSumPrice;

		/// <summary>
		/// Стоимость (расход)
		/// </summary>
		[Field("OutputSumPrice")]
		public decimal OutputSumPrice
		{
			get
			{
				return _outputSumPrice;
			}

			set
			{
				_outputSumPrice = value;
			}
		}
	}
}
