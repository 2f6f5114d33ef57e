/*
 * Holds one row of patient counts for a pensioner report: all patients, regional, federal, and
 * federal patients on the regional budget, each paired with a served count. Every value comes from
 * the column named in its FieldMap, and the class offers only getters, with no constructor or
 * setter to change them.
 */
using System;


namespace GALBERIX.DrugBenefit.Entities
{
    [Serializable]
    public class PensionerReport
    {
        /// <summary>
        /// Private and without a setter, so only the column mapping can fill it; the same holds for
        /// each count below.
        /// </summary>
        [FieldMap("PatientCount")]
        private int _patientCount;
        public int PatientCount {get { return _patientCount;}}
        
        [FieldMap("RegionalPatientCount")]
        private int _regionalPatientCount;
        public int RegionalPatientCount {get { return _regionalPatientCount;}}
        
        [FieldMap("FederalPatientCount")]
        private int _federalPatientCount;
        public int FederalPatientCount {get { return _federalPatientCount;}}

        [FieldMap("FedPatientWithRegBudgetCount")]
        private int _fedPatientWithRegBudgetCount;
        public int FedPatientWithRegBudgetCount { get { return _fedPatientWithRegBudgetCount; } }
 
        [FieldMap("ServedFederalPatientCount")]
        private int _servedFederalPatientCount;
        public int ServedFederalPatientCount {get { return _servedFederalPatientCount;}}

        [FieldMap("ServedRegionalPatientCount")]
        private int _servedRegionalPatientCount;
        public int ServedRegionalPatientCount {get { return _servedRegionalPatientCount;}}

        [FieldMap("ServedFedPatientWithRegBudgetCount")]
        private int _servedFedPatientWithRegBudgetCount;
        public int ServedFedPatientWithRegBudgetCount { get { return _servedFedPatientWithRegBudgetCount; } }
 
        [FieldMap("ServedPatientCount")]
        private int _servedPatientCount;
        public int ServedPatientCount { get { return _servedPatientCount; } }
    }
}
