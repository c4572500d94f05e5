using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model with validation rules. Validate runs every rule (and those of the sub-models a
    /// derived class adds in DoValidation), keeps the result in LastValidationResult, raises
    /// Validated and is true when no rule of severity Error or Critical is broken. Through
    /// IDataErrorInfo the last result reaches WinForms error providers.
    /// </summary>
    public partial class ValidatableViewModel : CommandViewModel, IDataErrorInfo
    {
        /// <summary>
        /// What a view model checks when it validates. DetectChanges alone means the view model only
        /// tracks changes and Validate runs none of its rules; every other value runs them.
        /// </summary>
        [Flags]
        public enum ValidationType : long
        {
            None = 0,
            DetectChanges = 1L << 0,
            Validate = 1L << 1,
            Explicit = 1L << 2,
            Manual = 1L << 3,
            Manually = 1L << 4,
            All = 1L << 5,
            Auto = 1L << 6,
            Automatic = 1L << 7,
            Both = 1L << 8,
            ConditionalRulesBased = 1L << 9,
            Control = 1L << 10,
            Custom = 1L << 11,
            CyberSecurity = 1L << 12,
            Data = 1L << 13,
            DataAnnotations = 1L << 14,
            Default = 1L << 15,
            Direct = 1L << 16,
            Elements = 1L << 17,
            ErrorProvider = 1L << 18,
            Events = 1L << 19,
            Exceptions = 1L << 20,
            Field = 1L << 21,
            Fields = 1L << 22,
            FocusCellOnPointer = 1L << 23,
            Full = 1L << 24,
            FullValidationNotification = 1L << 25,
            Global = 1L << 26,
            InitialValidation = 1L << 27,
            Internal = 1L << 28,
            Lazy = 1L << 29,
            Local = 1L << 30,
            Mixed = 1L << 31,
            Multiple = 1L << 32,
            MyOwn = 1L << 33,
            OnAccept = 1L << 34,
            OnArgs = 1L << 35,
            Online = 1L << 36,
            Properties = 1L << 37,
            Reactive = 1L << 38,
            Relational = 1L << 39,
            Subs = 1L << 40,
            TrackEdits = 1L << 41,
            Ui = 1L << 42,
            User = 1L << 43,
            Validatable = 1L << 44,
            WarnOnUpdatables = 1L << 45,
            Windows = 1L << 46,
            Work = 1L << 47
        }

        private readonly List<ValidationRule> _rules = new List<ValidationRule>();
        private ValidationResult _lastValidationResult;

        public ValidatableViewModel()
        {
            Validation = ValidationType.Validate;
        }

        /// <summary>
        /// Raised after every Validate.
        /// </summary>
        public event EventHandler Validated;

        /// <summary>
        /// Raised by RaiseValidationError so the view can show the broken rules.
        /// </summary>
        public event EventHandler<ValidationErrorEventArgs> ValidationErrorRaised;

        [NotifyPropertyChanged(false)]
        public ValidationType Validation { get; set; }

        /// <summary>
        /// False for a view model its parent leaves out of its own validation.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public virtual bool CanValidate => true;

        [NotifyPropertyChanged(false)]
        public ValidationResult LastValidationResult
        {
            get => _lastValidationResult;
            protected set => _lastValidationResult = value;
        }

        /// <summary>
        /// The result of the last validation (valid before the first one).
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsValid => _lastValidationResult == null || _lastValidationResult.IsValid;

        [NotifyPropertyChanged(false)]
        public IReadOnlyList<ValidationRule> ValidationRules => _rules;

        /// <summary>
        /// The names the view shows for properties (usually its field captions), by property name.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public FieldNameDictionary FieldNames { get; } = new FieldNameDictionary();

        string IDataErrorInfo.Error => _lastValidationResult?.GetErrorText() ?? string.Empty;

        string IDataErrorInfo.this[string columnName] => _lastValidationResult?.GetError(columnName)?.Message ?? string.Empty;

        public virtual bool Validate()
        {
            LastValidationResult = DoValidation(true);
            OnValidated();
            return LastValidationResult.IsValid;
        }

        /// <summary>
        /// Runs only the rules of one property; true when none of its error rules is broken.
        /// </summary>
        public bool ValidateProperty(string propertyName)
        {
            return GetPropertyErrors(propertyName).All(x => !x.IsError);
        }

        /// <summary>
        /// Runs the rules of one property now; the broken ones, most serious first.
        /// </summary>
        protected IList<ValidationError> GetPropertyErrors(string propertyName)
        {
            return EvaluateRules(_rules.Where(x => x.PropertyName == propertyName)).OrderByDescending(x => x.Severity).ToList();
        }

        /// <summary>
        /// Tells the view that validation failed (ValidationErrorRaised), with the last result's
        /// broken rules.
        /// </summary>
        public virtual void RaiseValidationError()
        {
            var result = LastValidationResult ?? DoValidation(true);
            ValidationErrorRaised?.Invoke(this, new ValidationErrorEventArgs(result));
        }

        /// <summary>
        /// Adds a rule on the property named by the expression: rule gets the source object and
        /// tells whether the value is acceptable, message gives the text shown when it is not.
        /// </summary>
        public ValidationRule AddValidationRule<TSource, TProperty>(Expression<Func<TProperty>> property, Func<TSource> source,
            Func<TSource, bool> rule, Func<TSource, string> message, ValidationSeverity severity = ValidationSeverity.Error)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            return AddRule(name, source, rule, message, severity);
        }

        /// <summary>
        /// As above, with a source that is given this view model.
        /// </summary>
        public ValidationRule AddValidationRule<TSource, TProperty>(Expression<Func<TProperty>> property, Func<object, TSource> source,
            Func<TSource, bool> rule, Func<TSource, string> message, ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddValidationRule(property, () => source(this), rule, message, severity);
        }

        /// <summary>
        /// As above, with the source object itself (a view model) instead of a function giving it.
        /// </summary>
        public ValidationRule AddValidationRule<TSource, TProperty>(Expression<Func<TProperty>> property, TSource source,
            Func<TSource, bool> rule, Func<TSource, string> message, ValidationSeverity severity = ValidationSeverity.Error)
            where TSource : ICommandViewModel
        {
            return AddValidationRule(property, () => source, rule, message, severity);
        }

        /// <summary>
        /// As above, with the property named by a member expression on the source (x => x.Name).
        /// </summary>
        public ValidationRule AddValidationRule<TSource, TProperty>(Expression<Func<TSource, TProperty>> property, Func<TSource> source,
            Func<TSource, bool> rule, Func<TSource, string> message, ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddRule(ReflectionHelpers.GetPropertyName(property), source, rule, message, severity);
        }

        /// <summary>
        /// Adds a rule on the property named <paramref name="propertyName"/>: rule tells whether
        /// the value is acceptable, message gives the text shown when it is not.
        /// </summary>
        public ValidationRule AddValidationRule(string propertyName, Func<bool> rule, Func<string> message,
            ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddRule(propertyName, () => this, x => rule(), x => message(), severity);
        }

        /// <summary>
        /// Adds a rule on the view model as a whole.
        /// </summary>
        public ValidationRule AddValidationRule<TSource>(Func<TSource> source, Func<TSource, bool> rule, Func<TSource, string> message,
            ValidationSeverity severity = ValidationSeverity.Error)
        {
            return AddRule(string.Empty, source, rule, message, severity);
        }

        public void RemoveValidationRule(ValidationRule rule)
        {
            _rules.Remove(rule);
        }

        /// <summary>
        /// The places of the data this view model validates beyond its own properties, so broken
        /// rules can be traced to nested editors; none by default.
        /// </summary>
        public virtual IEnumerable<DataObjectSource> GetDataObjectSources()
        {
            return Enumerable.Empty<DataObjectSource>();
        }

        /// <summary>
        /// Builds the validation result; a derived class adds its sub-models' broken rules.
        /// </summary>
        protected virtual ValidationResult DoValidation(bool force)
        {
            if (Validation == ValidationType.DetectChanges)
            {
                return new ValidationResult(Array.Empty<ValidationError>());
            }

            return new ValidationResult(EvaluateRules(_rules));
        }

        /// <summary>
        /// The shown name of the property: its FieldNames entry, else the property name.
        /// </summary>
        protected string GetFieldDisplayName(string propertyName)
        {
            var name = FieldNames[propertyName];
            return string.IsNullOrEmpty(name) ? propertyName : name;
        }

        /// <summary>
        /// After a first validation, each state update validates again, so shown errors go away
        /// as soon as the user fixes them.
        /// </summary>
        protected override void OnUpdatingState()
        {
            base.OnUpdatingState();
            if (_lastValidationResult != null && CanValidate)
            {
                _lastValidationResult = DoValidation(false);
            }
        }

        protected virtual void OnValidated()
        {
            Validated?.Invoke(this, EventArgs.Empty);
        }

        private ValidationRule AddRule<TSource>(string name, Func<TSource> source, Func<TSource, bool> rule, Func<TSource, string> message,
            ValidationSeverity severity)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (rule == null)
            {
                throw new ArgumentNullException(nameof(rule));
            }

            var validationRule = new ValidationRule(this, name, () => rule(source()),
                () => message == null ? string.Empty : message(source()), severity);
            _rules.Add(validationRule);
            return validationRule;
        }

        private static List<ValidationError> EvaluateRules(IEnumerable<ValidationRule> rules)
        {
            return rules.Select(x => x.Evaluate()).Where(x => x != null).ToList();
        }
    }
}
