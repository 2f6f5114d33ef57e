/*
 * Contract for an import screen whose FomsImport event carries a path and a start row; the
 * presenter switches run/stop state and reports counters for each outcome.
 */
using System;
using GALBERIX.ValidationErrors;

namespace Client
{
    public delegate void FomsImportEventHandler(string path, int startRow);

    internal interface IFomsImportView : IView
    {
        void CloseView();
        event FomsImportEventHandler FomsImport;
        event EventHandler CancelImport;
        void SetRunState();
        void SetStopState();
        void SetStatistics(int _count, int _other, int _personNotFound, int _doublePersons, int _doublePatients);
    }
}
