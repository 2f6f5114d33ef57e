/*
 * Contract for an import screen that raises DoImport with a string or CancelImport, and receives a
 * success flag and reason per id, a DataTable and run/stop state.
 */
using System;
using System.Data;
using GALBERIX.ValidationErrors;

namespace Client
{
    internal interface ISevenNosologyView : IView
    {
        event Action<string> DoImport;
        event EventHandler CancelImport;
        void setState(int id, bool success, string reason);
        void SetDataTable(DataTable tb);
        void SetRunState();
        void SetStopState();
    }
}
