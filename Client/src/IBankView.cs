/*
 * Bank editor view contract; it adds only the Saving event to IView.
 */
using System;

namespace Client
{
    interface IBankView : IView
    {
        event EventHandler Saving;
    }
}
