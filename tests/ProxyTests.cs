using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.ServiceModel;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the server stand-in once for the whole run, at the test configuration's address (a loopback port of its
    /// own), and points the client's proxies at it; a proxy rebuilt later keeps that address.
    /// </summary>
    public class ServerFixture
    {
        public static readonly string Address = System.Configuration.ConfigurationManager.AppSettings["address"];
        private static ServiceHost[] _hosts;

        public ServerFixture()
        {
            if (_hosts == null)
            {
                // The client and the server share this process: a kept-alive connection that Mono's listener has
                // dropped after idling would stall the next call until its timeout, so idle connections are
                // closed sooner; at 0 Mono disposes the service point under a starting call.
                System.Net.ServicePointManager.MaxServicePointIdleTime = 5000;
                _hosts = BenefitServer.Program.Start(Address);
            }
            Proxy.Instance.ReOpen(Address);
            BasicProxy.Instance.ReOpen(Address);
        }
    }

    public class ProxyTests : IClassFixture<ServerFixture>
    {
        private static readonly Guid Clinic = new Guid("00000000-0000-0000-0001-000000000002");
        private static readonly Guid Pharmacy = new Guid("00000000-0000-0000-0001-000000000003");

        [Fact]
        public void LoginGivesUserOrganizationSubdivisionAndOrganizationType()
        {
            List<Guid> ids = BasicProxy.Instance.Authenticate("doctor", "doctor");

            Assert.Equal(4, ids.Count);
            Assert.Equal(Clinic, ids[1]);
            Assert.Equal(OrganizationType.Lpu, ids[3]);
        }

        [Fact]
        public void LoginWithWrongPasswordFails()
        {
            Assert.Throws<AuthenticationException>(() => BasicProxy.Instance.Authenticate("doctor", "wrong"));
        }

        [Fact]
        public void LoadActionsGivesTheAccountsActions()
        {
            User.Instance.UserId = BasicProxy.Instance.Authenticate("pharmacy", "pharmacy")[0];

            User.Instance.LoadActions(Proxy.Instance);

            Assert.Contains(ActionCode.ReleasePrescription, User.Instance.Actions);
            Assert.DoesNotContain(ActionCode.WriteOutPrescription, User.Instance.Actions);
        }

        [Fact]
        public void DirectoryGetFiltersByCondition()
        {
            List<Organization> pharmacies = Directory<Organization>.Get(Proxy.Instance,
                new Condition("_organizationType", Comparison.Equal, OrganizationType.Pharmacy));

            Assert.Contains(pharmacies, o => o.Id == Pharmacy);
            Assert.All(pharmacies, o => Assert.Equal(OrganizationType.Pharmacy, o.OrganizationType));

            // An entry without the field's value matches neither a value nor a pattern: MNN names have no MNN, the seed's
            // organizations no KPP.
            List<DrugName> enap = Directory<DrugName>.Get(Proxy.Instance, new Condition("_mnnId", Comparison.Equal, 1));
            Assert.Contains(enap, n => n.Name == "Энап");
            Assert.All(enap, n => Assert.False(n.IsMnn));
            Assert.All(Directory<Organization>.Get(Proxy.Instance, new Condition("_kpp", Comparison.Equal, "%")), o => Assert.NotNull(o.Kpp));
        }

        /// <summary>A client idle past its timeout is rebuilt at the address given to ReOpen, here one where no server listens.</summary>
        [Fact]
        public void ProxiesRebuiltAfterIdlingKeepTheReopenedAddress()
        {
            const System.Reflection.BindingFlags field = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            BasicProxy.Instance.ReOpen("http://127.0.0.1:9");
            Proxy.Instance.ReOpen("http://127.0.0.1:9");
            try
            {
                typeof(BasicProxy).GetField("_lastAccessTime", field).SetValue(BasicProxy.Instance, DateTime.MinValue);
                typeof(Proxy).GetField("_lastAccessTime", field).SetValue(Proxy.Instance, DateTime.MinValue);
                Assert.ThrowsAny<CommunicationException>(() => BasicProxy.Instance.Authenticate("doctor", "doctor"));
                Assert.ThrowsAny<CommunicationException>(() => Proxy.Instance.GetUserActions(Guid.Empty));
            }
            finally
            {
                BasicProxy.Instance.ReOpen(ServerFixture.Address);
                Proxy.Instance.ReOpen(ServerFixture.Address);
            }
        }

        [Fact]
        public void DirectoryGetFiltersByLogicalOperation()
        {
            LogicalOperation or = new LogicalOperation(LogicalOperationType.Or);
            or.Conditions.Add(new Condition("_organizationId", Comparison.Equal, Clinic));
            or.Conditions.Add(new Condition("_organizationId", Comparison.Equal, Pharmacy));

            List<Employee> employees = Directory<Employee>.Get(Proxy.Instance, or);

            Assert.Subset(new HashSet<string>(employees.Select(e => e.PersonFio)), new HashSet<string> { "Аптекарева Ольга Ивановна", "Докторова Вера Петровна" });
            Assert.All(employees, e => Assert.Contains(e.OrganizationId, new[] { Clinic, Pharmacy }));
        }

        [Fact]
        public void SavedDrugNameIsFoundAgain()
        {
            DrugName name = new DrugName(Proxy.Instance) { Name = "Лозартан " + Guid.NewGuid(), LatinName = "Losartanum", IsMnn = true };

            name.Save(Proxy.Instance);
            Directory<DrugName>.ClearCache();

            DrugName found = Directory<DrugName>.Get(Proxy.Instance, new Condition("_id", Comparison.Equal, name.Id)).Single();
            Assert.Equal("Losartanum", found.LatinName);
        }
    }
}
