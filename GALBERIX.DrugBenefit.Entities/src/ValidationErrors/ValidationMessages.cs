/*
 * Shared by both exception types. Join turns results into one line-separated message, and From
 * builds a collection holding a single result from plain text.
 */
using System;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace GALBERIX.ValidationErrors
{
    internal static class ValidationMessages
    {
        public static string Join(ValidationResults results)
        {
            // Results with messages A and B give A, a newline, then B; null gives an empty string.
            return results == null ? string.Empty : string.Join(Environment.NewLine, results.Select(r => r.Message));
        }

        public static ValidationResults From(string message)
        {
            ValidationResults results = new ValidationResults();
            // Only the message is set; the other four constructor arguments are null.
            results.AddResult(new ValidationResult(message, null, null, null, null));
            return results;
        }
    }
}
