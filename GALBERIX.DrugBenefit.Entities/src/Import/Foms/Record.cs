/*
 * Plain data-contract record holding Fio, Sex, DateOfBirth, Snils and PolicyNumber. Each property
 * reads or writes its private field with no checks and no change tracking.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities.Import.Foms
{
    [DataContract]
    public class Record
    {
        /// <summary>
        /// The DataMember attributes sit on the private fields, not on the properties, so
        /// serialization bypasses the property accessors.
        /// </summary>
        [DataMember]
        private string _fio;
        [DataMember]
        private string _sex;
        /// <summary>
        /// DateTime is a value type, so an unset date of birth is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember]
        private DateTime _dateOfBirth;
        [DataMember]
        private string _snils;
        [DataMember]
        private string _policyNumber;

        public string Fio
        {
            get
            {
                return _fio;
            }
            set
            {
                _fio = value;
            }
        }

        public string Sex
        {
            get
            {
                return _sex;
            }
            set
            {
                _sex = value;
            }
        }

        public DateTime DateOfBirth
        {
            get
            {
                return _dateOfBirth;
            }
            set
            {
                _dateOfBirth = value;
            }
        }

        public string Snils
        {
            get
            {
                return _snils;
            }
            set
            {
                _snils = value;
            }
        }

        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }
            set
            {
                _policyNumber = value;
            }
        }
    }
}
