/*
 * Carries one person between WCF processors and import adapters as a data contract. Some values
 * are serialized through private backing fields marked DataMember, and others through
 * auto-properties marked directly. ImportResult has no DataMember, so it is not sent and is null
 * on the receiving side after deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities.Import.Pfr
{
    /// <summary>
    /// Персона. Класс используется для передачи данных в виде Data Contract 
    /// между WCF- процессорами и адаптерами импорта.
    /// </summary>
    [DataContract]
    public class Person
    {
        #region FIELDS

        [DataMember]
        private string _sex;

        /// <summary>
        /// A non-nullable DateTime, so an unknown birth date can only appear as DateTime.MinValue.
        /// </summary>
        [DataMember]
        private DateTime _dateOfBirth;

        [DataMember]
        private string _snils;

        [DataMember]
        private string _policyNumber;

        [DataMember]
        private bool _recusant;
        #endregion

        #region PROPERTIES
        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string SecondName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        public string Sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        public DateTime DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }
        
        public string Snils
        {
            get { return _snils; }
            set { _snils = value; }
        }

        public string PolicyNumber
        {
            get { return _policyNumber; }
            set { _policyNumber = value; }
        }

        public bool Recusant
        {
            get { return _recusant; }
            set { _recusant = value; }
        }

        [DataMember]
        public string RegistrationAddress { get; set; }

        [DataMember]
        public string RegistrationPostalCode { get; set; }

        /// <summary>
        /// Cannot be null and stays DateTime.MinValue if the sender never sets it.
        /// </summary>
        [DataMember]
        public DateTime IncludingStartDate { get; set; }

        /// <summary>
        /// Null means the inclusion period has no finish date.
        /// </summary>
        [DataMember]
        public DateTime? IncludingFinishDate { get; set; }

        /// <summary>
        /// Nothing here creates the list, so it is null until a sender assigns one.
        /// </summary>
        [DataMember]
        public List<BenefitDocument> Documents { get; set; }

        [DataMember]
        public string HcuCode { get; set; }

        public ImportResult ImportResult { get; set; }
        #endregion PROPERTIES
    }
}
