/*
 * Contract editor view contract; it adds only the Saving event to IView.
 */
using System;

namespace Client
{
    interface IContractView : IView
    {
        event EventHandler Saving;
    }
}
