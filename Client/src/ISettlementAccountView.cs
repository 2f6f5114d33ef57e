/*
 * Settlement account view raising events to save and to edit the bank.
 */
using System;

namespace Client
{
    internal interface ISettlementAccountView : IView
    {
        event EventHandler Saving;
        event EventHandler EditBank;
    }
}
