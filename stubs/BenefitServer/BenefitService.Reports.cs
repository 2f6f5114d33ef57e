// Stand-in for the program's server (not part of this code): operations of the reports area.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.ServiceModel;
using GALBERIX.DrugBenefit.Entities;
using GALBERIX.DrugBenefit.Entities.Directories.Framework.Compress;
using GALBERIX.DrugBenefit.Entities.Import.Pfr;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Action = GALBERIX.DrugBenefit.Entities.Action;
using Directory = GALBERIX.DrugBenefit.Entities.Directory;

namespace BenefitServer
{
    public partial class BenefitService
    {
        public List<PrReportByBenefit> GetPrReportByBenefit(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { throw NotAvailable(); }
        public List<PrReportByNosology> GetPrReportByNosology(Budget budget, Guid? hcuId, DateTime? writeOutStartDate, DateTime? writeOutEndDate, DateTime? releaseStartDate, DateTime? releaseEndDate, Guid userId) { throw NotAvailable(); }
        public List<GroupingResult> GetRemainsCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { throw NotAvailable(); }
        public List<GroupingResult> GetPrescriptionCustomReport(List<CustomReportGrouping> grouping, Dictionary<CustomReportFilters, object> filters, Guid userId) { throw NotAvailable(); }
        public List<PensionerReport> GetPensionerBenefits(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<PensionerReportByMNN> GetPensionerPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DisabledReport> GetDisabledBenefits(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DisabledReportByMNN> GetDisabledPrescriptions(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public List<DrugReportByCat> DrugReportByCat(DateTime startDate, DateTime endDate, Guid userId) { throw NotAvailable(); }
        public System.Data.DataSet GetLpuPharmacyReference(Guid userId) { throw NotAvailable(); }
    }
}
