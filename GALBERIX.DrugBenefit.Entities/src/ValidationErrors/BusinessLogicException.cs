/*
 * An exception for input that failed checks. Its Message is the messages of all the results joined
 * by line breaks, and a plain message is wrapped as a single result.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Ошибка бизнес-логики: данные не прошли проверку. Сообщения показываются пользователю.
    /// </summary>
    public class BusinessLogicException : Exception
    {
        private readonly ValidationResults _validationResults;

        public BusinessLogicException(ValidationResults validationResults)
            : base(ValidationMessages.Join(validationResults))
        {
            // Null results give an empty Message and an empty collection, so ValidationResults is
            // never null.
            _validationResults = validationResults ?? new ValidationResults();
        }

        public BusinessLogicException(string message)
            : base(message)
        {
            _validationResults = ValidationMessages.From(message);
        }

        public ValidationResults ValidationResults
        {
            get { return _validationResults; }
        }
    }
}
