/*
 * Carries validation results across a data contract. Only the private field is marked for
 * serialization, because the property exposing it has no setter.
 */
using System.Runtime.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Описание ошибки бизнес-логики, передаваемое сервером в FaultException.
    /// </summary>
    [DataContract]
    public class BusinessLogicError
    {
        /// <summary>
        /// DataContractSerializer fills this field directly when deserializing, without running the
        /// constructor.
        /// </summary>
        [DataMember]
        private ValidationResults _validationResults;

        public BusinessLogicError(ValidationResults validationResults)
        {
            _validationResults = validationResults;
        }

        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }
}
