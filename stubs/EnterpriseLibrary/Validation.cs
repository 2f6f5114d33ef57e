// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation (not available here):
// validation results and Validation.Validate, which evaluates the validator attributes
// and self-validation methods of an object for the rulesets asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    [Serializable]
    public class ValidationResult
    {
        private readonly string _message;
        private readonly string _key;
        private readonly string _tag;
        [NonSerialized]
        private readonly object _target;
        [NonSerialized]
        private readonly Validator _validator;

        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            _message = message;
            _target = target;
            _key = key;
            _tag = tag;
            _validator = validator;
        }

        public string Message { get { return _message; } }
        public string Key { get { return _key; } }
        public string Tag { get { return _tag; } }
        public object Target { get { return _target; } }
        public Validator Validator { get { return _validator; } }
    }

    [Serializable]
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public bool IsValid { get { return _results.Count == 0; } }
        public int Count { get { return _results.Count; } }

        public void AddResult(ValidationResult result)
        {
            _results.Add(result);
        }

        public void AddAllResults(IEnumerable<ValidationResult> results)
        {
            if (results != null)
                _results.AddRange(results.ToList());
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Validation
    {
        /// <summary>
        /// Only validator attributes and self-validation methods are read, whereas the library's
        /// Validate also takes rules from configuration.
        /// </summary>
        public static ValidationResults Validate<T>(T target, params string[] rulesets)
        {
            ValidationResults results = new ValidationResults();
            if (target == null)
                return results;
            if (rulesets == null || rulesets.Length == 0)
                rulesets = new[] { string.Empty };
            Type type = target.GetType();
            // NonPublic makes attributes on private fields and properties count, while the library
            // validates only public members.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (string ruleset in rulesets)
            {
                foreach (MemberInfo member in type.GetMembers(flags).Where(m => m is PropertyInfo || m is FieldInfo))
                {
                    var attributes = member.GetCustomAttributes(typeof(ValueValidatorAttribute), true)
                        .Cast<ValueValidatorAttribute>().Where(a => (a.Ruleset ?? string.Empty) == ruleset).ToList();
                    if (attributes.Count == 0)
                        continue;
                    PropertyInfo property = member as PropertyInfo;
                    if (property != null && (!property.CanRead || property.GetIndexParameters().Length > 0))
                        continue;
                    object value = property != null ? property.GetValue(target, null) : ((FieldInfo)member).GetValue(target);
                    foreach (ValueValidatorAttribute attribute in attributes)
                        attribute.CreateValidator().DoValidate(value, target, member.Name, results);
                }
                if (type.GetCustomAttributes(typeof(HasSelfValidationAttribute), true).Length == 0)
                    continue;
                foreach (MethodInfo method in type.GetMethods(flags))
                {
                    foreach (SelfValidationAttribute attribute in method.GetCustomAttributes(typeof(SelfValidationAttribute), true))
                    {
                        if ((attribute.Ruleset ?? string.Empty) == ruleset)
                            method.Invoke(target, new object[] { results });
                    }
                }
            }
            return results;
        }
    }
}
