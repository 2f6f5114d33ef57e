/*
 * View side of PfrImportPresenter: DoImport hands over ImportParams to start the background
 * import, CancelImport requests cancellation, and SetStatistics receives running counters plus the
 * latest batch's rejected persons.
 */
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using GALBERIX.ValidationErrors;

namespace Client
{
    internal interface IPfrImportView : IView
    {
        void CloseView();
        event Action<ImportParams> DoImport;
        event EventHandler CancelImport;
        void SetRunState();
        void SetStopState();
        void SetStatistics(int _count, int _other, int _personNotFound, int _doublePersons, int _doublePatients, List<Person> badPersons);
    }
}
