/*
 * Event arguments carrying one PrescriptionState, fixed at construction and readable only within
 * this assembly.
 */
using System;
using GALBERIX.DrugBenefit.Entities;

namespace Client
{
    public class ChangePrescriptionStateEventArgs : EventArgs
    {
        private PrescriptionState _state;

        internal PrescriptionState State
        {
            get { return _state; }
        }

        internal ChangePrescriptionStateEventArgs(PrescriptionState state)
        {
            _state = state;
        }
    }
}
