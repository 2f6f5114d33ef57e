// Stand-in for the program's server (not part of this code): operations of the directories area.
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
        public int SaveCertificate(Certificate certificate, Guid userId) { return (int)Store.Save(certificate); }
    }
}
