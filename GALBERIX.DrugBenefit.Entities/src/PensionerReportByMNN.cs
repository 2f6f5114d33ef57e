/*
 * One result row of a report per pharmacy and MNN. It holds prescription write-out counts,
 * patients served, and released prescription counts and sums, each given in a Reg and a Fed
 * variant. Fields are private and FieldMap-bound to same-named columns. The properties have no
 * setters, so values can only arrive through the fields. [Serializable] lets the whole row,
 * private fields included, be serialized with the runtime's formatters.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    [Serializable]
    public class PensionerReportByMNN
    {
        [FieldMap("PharmCode")]
        String _pharmCode;
        [FieldMap("PharmName")]
        String _pharmName;
        [FieldMap("MNN")]
        String _mnn;
        [FieldMap("WriteoutRegPrescCount")]
        Int32 _writeoutRegPrescCount;
        [FieldMap("WriteoutFedPrescCount")]
        Int32 _writeoutFedPrescCount;
        [FieldMap("ServedRegPatients")]
        Int32 _servedRegPatients;
        [FieldMap("ReleasedRegPresCount")]
        Int32 _releasedRegPresCount;
        /// <summary>
        /// Counts are Int32 and sums are Decimal, so each Released pair gives a count and its money
        /// total.
        /// </summary>
        [FieldMap("ReleasedRegPresSum")]
        Decimal _releasedRegPresSum;
        [FieldMap("ServedFedPatients")]
        Int32 _servedFedPatients;
        [FieldMap("ReleasedFedPresCount")]
        Int32 _releasedFedPresCount;
        [FieldMap("ReleasedFedPresSum")]
        Decimal _releasedFedPresSum;

        public String PharmCode { get { return _pharmCode; } }

        public String PharmName { get { return _pharmName; } }

        public String MNN { get { return _mnn; } }

        public Int32 WriteoutRegPrescCount { get { return _writeoutRegPrescCount; } }

        public Int32 WriteoutFedPrescCount { get { return _writeoutFedPrescCount; } }

        public Int32 ServedRegPatients { get { return _servedRegPatients; } }

        public Int32 ReleasedRegPresCount { get { return _releasedRegPresCount; } }

        public Decimal ReleasedRegPresSum { get { return _releasedRegPresSum; } }

        public Int32 ServedFedPatients { get { return _servedFedPatients; } }

        public Int32 ReleasedFedPresCount { get { return _releasedFedPresCount; } }
 
        public Decimal ReleasedFedPresSum { get { return _releasedFedPresSum; } }
    }
}
