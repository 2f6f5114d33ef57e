// Stand-in for the program's server (not part of this code): IBenefitProxy and IBasicProxy over the
// in-memory store, each area's operations in a file BenefitService.<area>.cs of its own; this file holds
// sign-in, the update files, directory reads, the plain directory saves, accounts, organizations and client activity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true, UseSynchronizationContext = false)]
    public partial class BenefitService : IBenefitProxy, IBasicProxy
    {
        static readonly string UpdateStore = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updates");
        static readonly HashSet<string> _deletedFiles = new HashSet<string>();

        static T Find<T>(Func<T, bool> where) where T : Directory
        {
            return Store.Query(typeof(T), null, 0).Cast<T>().FirstOrDefault(where);
        }

        #region IBasicProxy

        /// <summary>The four ids the client's silent start takes: user, organization, subdivision, organization type.</summary>
        public List<Guid> Authenticate(string name, string password)
        {
            Account account = Find<Account>(a => !(bool)Store.Get(a, "_deleted")
                && string.Equals((string)Store.Get(a, "_userLogin"), name, StringComparison.OrdinalIgnoreCase)
                && (string)Store.Get(a, "_password") == password);
            if (account == null)
            {
                const string message = "Неверное имя пользователя или пароль";
                throw new FaultException<AuthenticationException>(new AuthenticationException(message), message);
            }
            Employee employee = Find<Employee>(e => e.Id.Equals(Store.Get(account, "_employeeID")));
            Guid organizationId = (Guid)Store.Get(employee, "_organizationId");
            Organization organization = Find<Organization>(o => organizationId.Equals(o.Id));
            return new List<Guid> { account.Id.Value, organizationId, (Guid)Store.Get(employee, "_subdivisionId"), (Guid)Store.Get(organization, "_organizationType") };
        }

        static string FullPath(string name)
        {
            return Path.Combine(UpdateStore, name.Replace('\\', '/'));
        }

        public List<FileEntity> GetFiles(string path, Guid userId)
        {
            System.IO.Directory.CreateDirectory(UpdateStore);
            var files = System.IO.Directory.GetFiles(UpdateStore, "*", SearchOption.AllDirectories)
                .Select(f => new { Name = f.Substring(UpdateStore.Length + 1).Replace('/', '\\'), Version = FileEntity.GetFileHash(f), Deleted = false })
                .Concat(_deletedFiles.Select(n => new { Name = n, Version = (string)null, Deleted = true }));
            List<FileEntity> result = new List<FileEntity>();
            foreach (var f in files.Where(f => path == null || f.Name == path.Replace('/', '\\')))
            {
                FileEntity file = new FileEntity();
                Store.Field(typeof(FileEntity), "_name").SetValue(file, f.Name);
                Store.Field(typeof(FileEntity), "_fileVersion").SetValue(file, f.Version);
                Store.Field(typeof(FileEntity), "_deleted").SetValue(file, f.Deleted);
                result.Add(file);
            }
            return result;
        }

        public void UpdateFile(string path, bool deleted, byte[] body, Guid userId)
        {
            string name = path.Replace('/', '\\');
            lock (_deletedFiles)
            {
                if (deleted)
                {
                    File.Delete(FullPath(name));
                    _deletedFiles.Add(name);
                    return;
                }
                _deletedFiles.Remove(name);
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(FullPath(name)));
                File.WriteAllBytes(FullPath(name), body);
            }
        }

        public byte[] GetFile(string path, Guid userId)
        {
            return File.ReadAllBytes(FullPath(path));
        }

        public byte[] GetFileCompressed(string path, Guid userId)
        {
            return CompressHelper.Compress(GetFile(path, userId));
        }

        #endregion

        #region Directories

        public List<ActionCode> GetUserActions(Guid userId)
        {
            List<ActionCode> actions;
            lock (Store.Sync)
                return (Store.Actions.TryGetValue(userId, out actions) ? actions : new List<ActionCode>()).Union(RoleActions(userId)).ToList();
        }

        public List<string> GetDirectoryVersion(Directory directory, int clientRevision, Guid userId)
        {
            return Store.Changes(directory.GetType(), clientRevision);
        }

        public List<Directory> GetDirectory(Directory entity, ICondition condition, int maxCount, Guid userId)
        {
            return WithoutPasswords(Store.Query(entity.GetType(), condition, maxCount));
        }

        public byte[] GetDirectoryCompressed(string entityName, ICondition condition, int maxCount, Guid userId)
        {
            Type type = Type.GetType(entityName, true);
            return CompressHelper.CompressList(WithoutPasswords(Store.Query(type, condition, maxCount)), new[] { type });
        }

        public List<int> SaveDrugNameList(List<DrugName> drugNames, Guid userId)
        {
            return drugNames.Select(d => (int)Store.Save(d)).ToList();
        }

        public int SaveDrugName(DrugName drugName, Guid userId) { return (int)Store.Save(drugName); }
        public int SaveDrug(Drug drug, Guid userId) { return (int)Store.Save(drug); }
        public int? SavePharmacologicalGroup(PharmacologicalGroup pharmacologicalGroup, Guid guid) { return (int)Store.Save(pharmacologicalGroup); }
        public int? SavePharmacologicalGroup665(PharmacologicalGroup665 pharmacologicalGroup, Guid guid) { return (int)Store.Save(pharmacologicalGroup); }
        public Guid SaveBenefitCategory(BenefitCategory category, Guid userId) { return (Guid)Store.Save(category); }
        public int? SaveMeasureUnit(MeasureUnit measureUnit, Guid guid) { return (int)Store.Save(measureUnit); }
        public int? SaveDosageForm(DosageForm dosageForm, Guid guid) { return (int)Store.Save(dosageForm); }
        public int? SavePackingName(PackingName packingName, Guid guid) { return (int)Store.Save(packingName); }
        public Guid SaveDisease(Disease disease, Guid userId) { return (Guid)Store.Save(disease); }
        public int? SavePurchaseType(PurchaseType purchaseType, Guid guid) { return (int)Store.Save(purchaseType); }
        public int SaveRole(Role role, Guid userId) { return (int)Store.Save(role); }
        public void DeleteRole(Role role, Guid userId) { Store.Delete(typeof(Role), role.Id); }
        public void DeleteAccount(Account account, Guid userId) { Store.Delete(typeof(Account), account.Id); }
        public void DeleteOrganization(Guid organizationId, Guid userId) { Store.Delete(typeof(Organization), organizationId); }

        public Guid SaveAccount(Account account, Guid userId)
        {
            KeepPassword(account);
            Guid id = (Guid)Store.Save(account);
            lock (Store.Sync)
                if (!Store.Actions.ContainsKey(id)) Store.Actions[id] = new List<ActionCode>();
            return id;
        }

        /// <summary>The organization's legal and postal addresses are kept as Address rows of it, where the client looks them up.</summary>
        public Guid SaveOrganization(Organization organization, Guid userId)
        {
            Guid id = (Guid)Store.Save(organization);
            foreach (string name in new[] { "_legalAddress", "_postalAddress" })
            {
                Address address = (Address)Store.Get(organization, name);
                if (address == null) continue;
                Store.Field(typeof(Address), "_organizationId").SetValue(address, id);
                Store.Save(address);
            }
            return id;
        }

        public void AddClientActivityInfo(string type, string message, string version, Guid userId)
        {
            Logger.Write(new LogEntry { Message = string.Format("{0} (client {1}, user {2}): {3}", type, version, userId, message) });
        }

        #endregion
    }
}
