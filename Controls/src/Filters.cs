/*
 * Carries selection criteria: an optional purchase year and period, plus lists of chosen drugs and
 * producers. Both lists start empty, so they are non-null unless a caller assigns null.
 */
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities;

namespace Controls
{
    public class Filters
    {
        #region Поля
        List<DrugView> _drugList = new List<DrugView>();
        List<OrganizationView> _producerList = new List<OrganizationView>();
        #endregion

        #region Свойства
        public int? PurchaseYear
        { get; set; }

        public byte? PurchasePeriod
        { get; set; }

        public List<DrugView> DrugList
        {
            get { return _drugList; }
            set { _drugList = value; }
        }

        public List<OrganizationView> ProducerList
        {
            get { return _producerList; }
            set { _producerList = value; }
        }
        #endregion
    }
}
