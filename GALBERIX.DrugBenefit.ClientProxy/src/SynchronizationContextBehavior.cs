using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;

namespace GALBERIX.DrugBenefit.ClientProxy
{
    /// <summary>
    /// Sends each request without the calling thread's synchronization context: under Mono the HTTP transport posts its
    /// continuations to that context, so a call made on the window thread (which blocks until the reply) never completes.
    /// </summary>
    public class SynchronizationContextBehavior : IEndpointBehavior, IClientMessageInspector
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            return context;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            SynchronizationContext.SetSynchronizationContext((SynchronizationContext)correlationState);
        }
    }
}
