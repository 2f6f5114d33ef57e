/*
 * Carries one prescription for import. Patient, insurance, doctor, drug and prescription identity
 * fields travel through the data contract, while a second group of members stays in process to
 * hold the ids resolved for the record and the import outcome.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities.Import.Prescriptions
{
    [DataContract]
    public class Prescription
    {
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string SecondName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        /// <summary>
        /// DataMember sits on the private field rather than the property, so the serialized member
        /// takes the field's name, _sex. The same holds for _dateOfBirth and _writeOutDate.
        /// </summary>
        [DataMember]
        private string _sex;

        public string Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        [DataMember]
        private DateTime _dateOfBirth;

        public DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }

        [DataMember]
        public string HcuOGRN { get; set; }

        [DataMember]
        public string Snils { get; set; }

        [DataMember]
        public string PolicyNumber { get; set; }

        [DataMember]
        public string BenefitCode { get; set; }

        [DataMember]
        public string DoctorFirstName { get; set; }

        [DataMember]
        public string DoctorSecondName { get; set; }

        [DataMember]
        public string DoctorLastName { get; set; }

        /// <summary>
        /// A plain int, so a drug id missing from the incoming data deserializes as 0 rather than
        /// null.
        /// </summary>
        [DataMember]
        public int DrugId { get; set; }

        [DataMember]
        public string DrugDosage { get; set; }

        [DataMember]
        public string DiseaseCode { get; set; }

        [DataMember]
        public string PrescriptionSeries { get; set; }

        [DataMember]
        public string PrescriptionNumber { get; set; }

        /// <summary>
        /// Дата выписки рецепта
        /// </summary>
        [DataMember]
        private DateTime _writeOutDate;

        public DateTime WriteOutDate
        {
            get { return _writeOutDate; }
            set { _writeOutDate = value; }
        }
                
        /// <summary>
        /// Declared as decimal, so a quantity may be fractional.
        /// </summary>
        [DataMember]
        public decimal Count { get; set; }

        [DataMember]
        public string ApplicationMethod { get; set; }

        #region Deleted

        [DataMember]
        public bool Deleted { get; set; }

        #endregion

        #region Не для передачи через сервис

        /// <summary>
        /// Members in this region have no DataMember and are not part of the serialized contract.
        /// On a deserialized instance they stay null and hold only what is set locally.
        /// </summary>
        public ImportResult? ImportResult { get; set; }

        public int? BenefitDruId { get; set; }

        public Guid? PatientId { get; set; }

        public Guid? DoctorId { get; set; }

        public Guid? OrganizationId { get; set; }

        public Guid? DiseaseId { get; set; }

        public Guid? BenefitId { get; set; }

        public Guid? PolicyId { get; set; }

        /// <summary>
        /// Если данный рецепт был найден в БД, то сюда записывается его Id
        /// </summary>
        public Guid? PrescriptionId { get; set; }
        #endregion
    }
}
