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

        /// <summary>Certificates with the names of their declarant and registering body, as the declarations journal lists them.</summary>
        public static IEnumerable<Directory> CertificateViews()
        {
            foreach (Certificate c in All<Certificate>(c => true))
            {
                Organization declarator = ById<Organization>(c.DeclaratorId), organ = ById<Organization>(c.RegisterOrganizationId);
                yield return View<CertificateView>(c, "_declaratorName", declarator == null ? null : declarator.FullName,
                    "_registerOrganizationName", organ == null ? null : organ.FullName);
            }
        }

        /// <summary>Stores the purchase group with the names of its МНН, dosage form and packing, as the МНН directory lists them.</summary>
        public int SaveDrugGroup(DrugGroup drugGroup, Guid userId)
        {
            DrugName mnn = ById<DrugName>(drugGroup.MnnId);
            DosageForm form = ById<DosageForm>(drugGroup.DosageFormID);
            PackingName packing = ById<PackingName>(drugGroup.MeasureUnitId);
            Set(drugGroup, "_mnn", mnn == null ? null : mnn.Name);
            Set(drugGroup, "_dosageFormName", form == null ? null : form.Name);
            Set(drugGroup, "_measureUnit", packing == null ? null : packing.Name);
            return (int)Store.Save(drugGroup);
        }
    }
}
