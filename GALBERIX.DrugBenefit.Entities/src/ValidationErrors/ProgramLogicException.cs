/*
 * Built like BusinessLogicException, but for internal errors. Message joins the messages of the
 * results, and plain text becomes a single result, so ValidationResults is never null.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    /// <summary>
    /// Внутренняя (критическая) ошибка программы.
    /// </summary>
    public class ProgramLogicException : Exception
    {
        private readonly ValidationResults _validationResults;

        public ProgramLogicException(ValidationResults validationResults)
            : base(ValidationMessages.Join(validationResults))
        {
            // With null results the base Message is empty, and an empty collection is kept in
            // place of null.
            _validationResults = validationResults ?? new ValidationResults();
        }

        public ProgramLogicException(string message)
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
