/*
 * Contract between an import screen and its presenter: the view raises StartImport with a string
 * and CancelImport, and receives run/stop state changes and statistics with rejected
 * prescriptions.
 */
using GALBERIX.DrugBenefit.Entities.Import.Prescriptions;
using GALBERIX.ValidationErrors;
using System;
using System.Collections.Generic;

namespace Client
{
    internal interface IEfarmaPrescriptionImportView : IView
    {
        void CloseView();
        event Action<string> StartImport;
        event EventHandler CancelImport;
        void SetRunState();
        void SetStopState();
        void SetStatistics(int _count, int _other, List<Prescription> badRecords);
    }
}
