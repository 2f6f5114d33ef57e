/*
 * Contract for a certificate import screen: it raises StartImport with a string or CancelImport,
 * and its presenter switches run/stop state and passes counters for each outcome together with
 * rejected Record items.
 */
using GALBERIX.ValidationErrors;
using System;
using System.Collections.Generic;
using GALBERIX.DrugBenefit.Entities.Import.FederalDoctorCertificate;

namespace Client
{
    internal interface IFederalDoctorCertificateImportView : IView
    {
        void CloseView();
        event Action<string> StartImport;
        event EventHandler CancelImport;
        void SetRunState();
        void SetStopState();
		void SetStatistics(int _count, int _other, int _employeeJobNotFound, int _employeeNotFound, int _hcuNotFound, int _tooManyEmployeesFound, int _notActual, List<Record> badRecords);
    }
}
