// Stand-in for the program's server (not part of this code): operations of the orders area.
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
        public int SaveOrder(Order order, List<OrderPosition> orderPositions, Guid userId) { throw NotAvailable(); }
        public int SaveOrderTemplate(OrderTemplate orderTemplate, Guid userId) { throw NotAvailable(); }
        public OrderTemplate GetOrderTemplate(int id, Guid userId) { throw NotAvailable(); }
        public void UpdateOrderPostitions(Order order, List<OrderPosition> positions, Guid userId) { throw NotAvailable(); }
        public void ChangeOrderState(Order order, OrderState state, Guid userId) { throw NotAvailable(); }
        public int SaveSummaryOrder(SummaryOrder order, List<SummaryOrderPosition> orderPositions, Guid userId) { throw NotAvailable(); }
        public SavePurchaseResult SavePurchase(Purchase Purchase, List<PurchasePosition> positions, Guid userId) { throw NotAvailable(); }
    }
}
