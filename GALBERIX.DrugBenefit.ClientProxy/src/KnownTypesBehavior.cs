using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel.Description;

namespace GALBERIX.DrugBenefit.ClientProxy
{
    /// <summary>
    /// Hands each operation's known types (the contract's ServiceKnownType list) to its serializer.
    /// Mono's message formatter drops them for synchronous operations, so conditions and directory
    /// entities sent as their base types would not serialize there.
    /// </summary>
    public class KnownTypesBehavior : DataContractSerializerOperationBehavior
    {
        private readonly OperationDescription _operation;

        public KnownTypesBehavior(OperationDescription operation) : base(operation)
        {
            _operation = operation;
            MaxItemsInObjectGraph = int.MaxValue;
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return base.CreateSerializer(type, name, ns, _operation.KnownTypes);
        }

        public static void Apply(ServiceEndpoint endpoint)
        {
            endpoint.Behaviors.Remove<SynchronizationContextBehavior>();
            endpoint.Behaviors.Add(new SynchronizationContextBehavior());
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                operation.Behaviors.Remove<DataContractSerializerOperationBehavior>();
                operation.Behaviors.Add(new KnownTypesBehavior(operation));
            }
        }
    }
}
