// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators (not available here):
// the validator attributes the entities carry, each checking the value for real.
using System;
using System.Globalization;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    public abstract class Validator
    {
        protected Validator(string messageTemplate)
        {
            MessageTemplate = messageTemplate;
        }

        public string MessageTemplate { get; set; }

        protected abstract bool IsValid(object value);

        public void DoValidate(object value, object target, string key, ValidationResults results)
        {
            // The raw MessageTemplate goes into the result, so a null template gives a null
            // message and placeholders stay unfilled. Enterprise Library falls back to a default
            // template and formats it with the value and key.
            if (!IsValid(value))
                results.AddResult(new ValidationResult(MessageTemplate, target, key, null, this));
        }
    }

    /// <summary>A validator built from a predicate.</summary>
    public class ValueValidator : Validator
    {
        private readonly Func<object, bool> _check;

        public ValueValidator(string messageTemplate, Func<object, bool> check) : base(messageTemplate)
        {
            _check = check;
        }

        protected override bool IsValid(object value)
        {
            return _check(value);
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
    public abstract class ValueValidatorAttribute : Attribute
    {
        public string MessageTemplate { get; set; }
        /// <summary>
        /// Ruleset is stored but never read in this stub. In Enterprise Library, an attribute
        /// applies only when its ruleset is the one being validated.
        /// </summary>
        public string Ruleset { get; set; }

        public Validator CreateValidator()
        {
            return new ValueValidator(MessageTemplate, IsValid);
        }

        protected abstract bool IsValid(object value);
    }

    public class NotNullValidatorAttribute : ValueValidatorAttribute
    {
        protected override bool IsValid(object value)
        {
            return value != null;
        }
    }

    public class StringLengthValidatorAttribute : ValueValidatorAttribute
    {
        private readonly int _lower;
        private readonly RangeBoundaryType _lowerType;
        private readonly int _upper;
        private readonly RangeBoundaryType _upperType;

        public StringLengthValidatorAttribute(int upperBound)
            : this(0, RangeBoundaryType.Ignore, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
            : this(lowerBound, RangeBoundaryType.Inclusive, upperBound, RangeBoundaryType.Inclusive)
        {
        }

        public StringLengthValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        protected override bool IsValid(object value)
        {
            string text = value as string;
            return text != null && RangeValidatorAttribute.InRange(text.Length, _lower, _lowerType, _upper, _upperType);
        }
    }

    public class RangeValidatorAttribute : ValueValidatorAttribute
    {
        private readonly IComparable _lower;
        private readonly RangeBoundaryType _lowerType;
        private readonly IComparable _upper;
        private readonly RangeBoundaryType _upperType;

        public RangeValidatorAttribute(int lowerBound, RangeBoundaryType lowerBoundType, int upperBound, RangeBoundaryType upperBoundType)
        {
            _lower = lowerBound;
            _lowerType = lowerBoundType;
            _upper = upperBound;
            _upperType = upperBoundType;
        }

        public RangeValidatorAttribute(Type type, string lowerBound, RangeBoundaryType lowerBoundType, string upperBound, RangeBoundaryType upperBoundType)
        {
            _lower = (IComparable)Convert.ChangeType(lowerBound, type, CultureInfo.InvariantCulture);
            _lowerType = lowerBoundType;
            _upper = (IComparable)Convert.ChangeType(upperBound, type, CultureInfo.InvariantCulture);
            _upperType = upperBoundType;
        }

        protected override bool IsValid(object value)
        {
            if (value == null)
                return false;
            IComparable comparable = (IComparable)Convert.ChangeType(value, _lower.GetType(), CultureInfo.InvariantCulture);
            return InRange(comparable, _lower, _lowerType, _upper, _upperType);
        }

        internal static bool InRange(IComparable value, IComparable lower, RangeBoundaryType lowerType, IComparable upper, RangeBoundaryType upperType)
        {
            int low = value.CompareTo(lower);
            int high = value.CompareTo(upper);
            return (lowerType == RangeBoundaryType.Ignore || low > 0 || (low == 0 && lowerType == RangeBoundaryType.Inclusive))
                && (upperType == RangeBoundaryType.Ignore || high < 0 || (high == 0 && upperType == RangeBoundaryType.Inclusive));
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HasSelfValidationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class SelfValidationAttribute : Attribute
    {
        public string Ruleset { get; set; }
    }
}
