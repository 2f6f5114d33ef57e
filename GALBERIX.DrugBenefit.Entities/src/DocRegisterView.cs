/*
 * A plain view object holding a contractor string and an optional nested list of further views of
 * the same type, so instances can form a tree. Detail stays null until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
    public class DocRegisterView : InputOutputView
    {
        private String _contractor;
        private List<DocRegisterView> _detail;

        public String Contractor
        {
            get { return _contractor; }
            set { _contractor = value; }
        }

        public List<DocRegisterView> Detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
    }
}
