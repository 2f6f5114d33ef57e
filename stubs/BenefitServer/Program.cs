// Stand-in for the program's server (not part of this code): hosts IBenefitProxy at <address>/benefit.svc
// and IBasicProxy at <address>/basic.svc with BasicHttpBinding; the address is appSettings "address".
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Xml;
using GALBERIX.DrugBenefit.ClientProxy;
using GALBERIX.DrugBenefit.Entities;

namespace BenefitServer
{
    public static class Program
    {
        /// <summary>One host per contract: Mono's HTTP listener serves only one endpoint path per host.</summary>
        public static ServiceHost[] Start(string address)
        {
            Store.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            BasicHttpBinding binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            BenefitService service = new BenefitService();
            ServiceHost[] hosts = { new ServiceHost(service), new ServiceHost(service) };
            KnownTypesBehavior.Apply(hosts[0].AddServiceEndpoint(typeof(IBenefitProxy), binding, address.TrimEnd('/') + "/benefit.svc"));
            KnownTypesBehavior.Apply(hosts[1].AddServiceEndpoint(typeof(IBasicProxy), binding, address.TrimEnd('/') + "/basic.svc"));
            foreach (ServiceHost host in hosts)
                host.Open();
            return hosts;
        }

        static void Main()
        {
            string address = ConfigurationManager.AppSettings["address"];
            Start(address);
            Console.WriteLine("Server stand-in listening at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
