using System;

namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// A rule of a view model: when Check returns false, the property named PropertyName is
    /// reported with the message of Message and the rule's severity. Condition, when set, limits
    /// the rule to the times it returns true.
    /// </summary>
    public class ValidationRule
    {
        public ValidationRule(object owner, string propertyName, Func<bool> check, Func<string> message, ValidationSeverity severity)
        {
            Owner = owner;
            PropertyName = propertyName;
            Check = check ?? throw new ArgumentNullException(nameof(check));
            Message = message;
            Severity = severity;
        }

        public object Owner { get; }

        public string PropertyName { get; }

        public Func<bool> Check { get; }

        public Func<string> Message { get; }

        public ValidationSeverity Severity { get; }

        /// <summary>
        /// Runs the rule; null when it holds.
        /// </summary>
        public ValidationError Evaluate()
        {
            if (Check())
            {
                return null;
            }

            return new ValidationError(Owner, PropertyName, Message?.Invoke(), Severity);
        }
    }
}
