/*
 * Organization editor view: a Saving event, an organization type source, and Close.
 */
using System;
using System.Windows.Forms;

namespace Client
{
    interface IOrganizationView : IView
    {
        event EventHandler Saving;
        BindingSource OrganizationTypeBindingSource { get; }
        void Close();
    }
}
