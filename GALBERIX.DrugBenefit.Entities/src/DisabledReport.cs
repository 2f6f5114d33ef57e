/*
 * Carries eight integer counters: all patients, regional patients, federal patients, and federal
 * patients on the regional budget, plus a served count for each of these four. The class has no
 * base type and no constructor of its own, and it assigns none of its fields itself. Every public
 * property is read-only and returns the field tagged with the matching FieldMap name. Because the
 * class is Serializable, all eight private fields travel with an instance.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Отчет по льготникам ЛПУ, выбранному на форме "Экстренный вызов"
    /// </summary>
    [Serializable]
    public class DisabledReport
    {
        [FieldMap("PatientCount")]
        private int _patientCount;
        [FieldMap("RegionalPatientCount")]
        private int _regionalPatientCount;
        [FieldMap("FederalPatientCount")]
        private int _federalPatientCount;
        [FieldMap("FedPatientWithRegBudgetCount")]
        private int _fedPatientWithRegBudgetCount;
        /// <summary>
        /// The served counters mirror the four totals above one for one, so each Served property
        /// pairs with the total of the same kind.
        /// </summary>
        [FieldMap("ServedFederalPatientCount")]
        private int _servedFederalPatientCount;
        [FieldMap("ServedRegionalPatientCount")]
        private int _servedRegionalPatientCount;
        [FieldMap("ServedFedPatientWithRegBudgetCount")]
        private int _servedFedPatientWithRegBudgetCount;
        [FieldMap("ServedPatientCount")]
        private int _servedPatientCount;


        public int PatientCount
        {
            get { return _patientCount; }
        }

        public int RegionalPatientCount
        {
            get { return _regionalPatientCount; }
        }

        public int FederalPatientCount
        {
            get { return _federalPatientCount; }
        }

        public int FedPatientWithRegBudgetCount
        {
            get { return _fedPatientWithRegBudgetCount; }
        }

        public int ServedFederalPatientCount
        {
            get { return _servedFederalPatientCount; }
        }

        public int ServedRegionalPatientCount
        {
            get { return _servedRegionalPatientCount; }
        }

        public int ServedFedPatientWithRegBudgetCount
        {
            get { return _servedFedPatientWithRegBudgetCount; }
        }

        public int ServedPatientCount
        {
            get { return _servedPatientCount; }
        }
        
    }
}
