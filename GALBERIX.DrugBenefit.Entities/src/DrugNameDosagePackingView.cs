/*
 * Holds a drug name's dosage and packing as plain settable values and joins them into one display
 * string. Unlike the mapped entities beside it, it carries no table, field or serialization
 * attributes.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Представление дозировки и фасовки наименования лекарственного средства
    /// </summary>
    public class DrugNameDosagePackingView
    {
        #region Field
        private Int32 _id;
        private Int32 _drugNameId;
        private Int32 _packing;
        private String _dosage;
        #endregion

        #region Property 
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 DrugNameId
        {
            get { return _drugNameId; }
            set { _drugNameId = value; }
        }
        public Int32 Packing
        {
            get { return _packing; }
            set { _packing = value; }
        }
        public String Dosage
        {
            get { return _dosage; }
            set { _dosage = value; }
        }
        public String DisplayName
        {
            get
            {
                // A null or empty dosage shows as "<нет>". Packing is an Int32 whose text is never
                // empty, so it is always printed as its number: dosage "10 mg" with packing 0
                // gives "10 mg №0".
                return (string.IsNullOrEmpty(_dosage) ? "<нет>" : _dosage) + " №" +
                (string.IsNullOrEmpty(_packing.ToString()) ? "<нет>" : _packing.ToString());
            }
        }
        #endregion
    }
}
