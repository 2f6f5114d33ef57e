using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate
{
	/// <summary>
	/// Моделька так эквивалентна объекту импорта пользовательских сертификатов
	/// Введена в сущ. для более простого понимания бизнеса (такая вот нехитрая модель предметных областей).
	/// </summary>
	[DataContract]
	public class Record
	{
		/// <summary>
		/// Фамилия из федерального сертификата
		/// </summary>
		[DataMember]
		public string LastName { get; set; }

		/// <summary>
		/// Имя из федерального сертификата
		/// </summary>
		[DataMember]
		public string FirstName { get; set; }

		/// <summary>
		/// Второе Имя (Отчество) из федерального сертификата
		/// </summary>
		[DataMember]
		public string SecondName { get; set; }
		
		/// <summary>
		/// ОГРН МО из федерального сертификата 
		/// </summary>
		[DataMember]
		public string HcuOgrn { get; set; }

		/// <summary>
		/// Код отдела из файла
		/// </summary>
		[DataMember]
		public string JobCode { get; set; }

		/// <summary>
		/// Табельный номер
		/// </summary>
		[DataMember]
		public string EmployeeNo { get; set; }

		/// <summary>
		/// Дата начала сертификата
		/// </summary>
		[DataMember]
		public DateTime CertificateStart { get; set; }

		/// <summary>
		/// Дата понначала операции по сертификату
		/// </summary>
		[DataMember]
		public DateTime OrderStart { get; set; }

		/// <summary>
		/// Дата окончания операции по сертификату (пользовательскому).
		/// </summary>
		[DataMember]
		public DateTime? OrderFinish { get; set; }

		/// <summary>
		/// Название МО.
		/// </summary>
		public string HcuName { get; set; }

		/// <summary>
		/// Выполняем экш и ставим рез-т наложения сертификата		
		/// </summary>
		public ImportResult? ImportResult { get; set; }
	}
}
