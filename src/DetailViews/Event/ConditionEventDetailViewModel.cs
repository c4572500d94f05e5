/*
 * Backs the detail view for a condition event: it edits a variable name, a value type, a
 * comparison operator and the value as text, and maps them to and from the event's encoded
 * ConditionData. Load decodes the event, sets ValueType before Operator and then resets change
 * tracking, while Save encodes the current fields back into the event. The ValueType setter
 * refills the shared Operators list from GetOperators and keeps Operator inside it where it can.
 * Validation rules cover all four edited properties. The Value rule parses the text with the
 * conversions Save applies.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Validation;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Csc.Resources;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ConditionEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Starts empty and is filled by the ValueType setter; the Operator rule only accepts
        /// values present here.
        /// </summary>
        private readonly BindingList<CentralServer.ConditionData.ConditionOperators> _operators;
        private readonly BindingList<VariableValueTypes> _valueTypes;
        [TrackChanges] private CentralServer.ConditionData.ConditionOperators _operator;
        [TrackChanges] private string _value;
        [TrackChanges] private VariableValueTypes _valueType;
        [TrackChanges] private string _variable;
        /// <summary>
        /// Holds the decoded condition only while Load copies it into the fields; Save builds a new
        /// ConditionData instead of reusing it.
        /// </summary>
        private ConditionData _data;

        public ConditionEventDetailViewModel()
            : base(CentralServer.EventTypes.Condition, UseOption.Optional)
        {
            _operators = new BindingList<CentralServer.ConditionData.ConditionOperators>();
            // Boolean and None are handled in Load and Save but are not offered here. The ValueType
            // rule rejects any type outside this list.
            _valueTypes = new BindingList<VariableValueTypes>
            {
                VariableValueTypes.Integer,
                VariableValueTypes.Double,
                VariableValueTypes.String
            };

            // Whitespace-only names fail too, since IsNullOrWhiteSpace is used.
            AddValidationRule(() => Variable, this,
                x => !string.IsNullOrWhiteSpace(Variable),
                x => string.Format(CultureInfo.CurrentCulture, Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Error);

            // Shared between the Value rule's check and its message: ValidateValue writes a
            // resource format here and the message lambda formats whatever the latest check
            // stored, so the message is only right after the check has run.
            string format = null;
            AddValidationRule(() => Value, this,
                x => ValidateValue(out format),
                x => string.Format(CultureInfo.CurrentCulture, format),
                ValidationSeverity.Error);

            // Operators depends on ValueType, so a loaded operator that the current type doesn't
            // offer fails here, as does any operator when the list is empty.
            AddValidationRule(() => Operator, this,
                x => Operators.Contains(Operator),
                x => string.Format(CultureInfo.CurrentCulture, Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
                ValidationSeverity.Error);

            AddValidationRule(() => ValueType, this,
                x => ValueTypes.Contains(ValueType),
                x => string.Format(CultureInfo.CurrentCulture, Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
                ValidationSeverity.Error);
        }

        /// <summary>
        /// Returns true when Value converts to ValueType; otherwise returns false and puts the
        /// message's resource format in format. Conversion exceptions land in the empty catch and
        /// end with the parse message. The ArgumentOutOfRangeException from the default case is
        /// caught the same way, so an unknown type also gets that message.
        /// </summary>
        private bool ValidateValue(out string format)
        {
            try
            {
                switch (ValueType)
                {
                    case VariableValueTypes.Double:
                        // Uses the invariant culture, as Load and Save do, so text that passes here
                        // also converts there. A null string converts to 0 and passes.
                        Convert.ToDouble(_value, CultureInfo.InvariantCulture);
                        format = null;
                        return true;
                    case VariableValueTypes.String:
                        // Only null or empty text fails; a value made of spaces passes.
                        if (String.IsNullOrEmpty(_value))
                        {
                            format = Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                            return false;
                        }
                        format = null;
                        return true;
                    // Convert.ToInt32 uses the current culture here and in Save. Null gives 0 and
                    // passes, while "1.5" fails to parse and "3000000000" overflows, and both get
                    // the parse message.
                    case VariableValueTypes.Integer:
                        Convert.ToInt32(_value);
                        format = null;
                        return true;
                    case VariableValueTypes.Boolean:
                        // Boolean is held as the integer 0 or 1. Text such as "true" fails to parse
                        // and gets the parse message, while 2 gets the out-of-range message.
                        var actualValue = Convert.ToInt32(_value);
                        if(actualValue != 0 && actualValue != 1)
                        {
                            format = Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat;
                            return false;
                        }
                        format = null;
                        return true;
                    case VariableValueTypes.None:
                        // None never validates: it falls through to the parse message.
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch
            {
            }

            format = Properties.Resources.ConditionEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
            return false;
        }

        [NotifyPropertyChanged(false)]
        public CentralServer.ConditionData.ConditionOperators Operator
        {
            get => _operator;
            set => SetField2(ref _operator, value);
        }

        public BindingList<CentralServer.ConditionData.ConditionOperators> Operators => _operators;

        [NotifyPropertyChanged(false)]
        public string Value
        {
            get => _value;
            set => SetField2(ref _value, value);
        }

        [NotifyPropertyChanged(false)]
        public VariableValueTypes ValueType
        {
            get => _valueType;
            set
            {
                // Returns early only when the type is unchanged and the list already has items.
                // The first assignment fills the empty list even when the value equals the current
                // field.
                if (!PropertyChangedNotifier.SetField(ref _valueType, value) && Operators.Count > 0)
                {
                    return;
                }

                // Materialized once, so the same sequence both refills the list and is checked for
                // the current operator.
                var newItems = GetOperators(value).ToList();

                // The list is cleared and refilled while its list-changed events are suspended.
                using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Operators, true))
                {
                    Operators.Clear();
                    foreach (var item in newItems)
                    {
                        Operators.Add(item);
                    }
                }

                // Keeps an operator that is still offered. Otherwise it takes the first offered
                // one, or the enum default when the type offers none. For example, switching from
                // Integer to String with IsGreaterThan selected gives Equals.
                if(!newItems.Contains(Operator))
                {
                    Operator = newItems.FirstOrDefault();
                }

                UpdateState();
            }
        }

        public BindingList<VariableValueTypes> ValueTypes => _valueTypes;

        [NotifyPropertyChanged(false)]
        public string Variable
        {
            get => _variable;
            set => SetField2(ref _variable, value);
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var evt = (CentralServer.Event)resource;
            // A saved event of another type is left untouched: the method returns before
            // base.Load, so no field of this view model is filled.
            if (!resource.IsNew() && evt.EventType != MyEventType)
            {
                return;
            }

            base.Load(resource, response);

            // A new event of another type gets an empty ConditionData, so its value type, operator
            // and name start at their defaults.
            _data = evt.EventType == MyEventType ? CentralServer.ParameterHelper.DecodeAsConditionData(evt) : new ConditionData();
            // ValueType goes first so its setter fills Operators. Operator is then set to the
            // decoded value even if the list lacks it, and the Operator rule reports that case.
            ValueType = _data.ValueType;
            Operator = _data.Operator;
            Variable = _data.VariableName;
            // A value type outside the handled members throws ArgumentOutOfRangeException.
            switch(_valueType)
            {
                case VariableValueTypes.None:
                    Value = null;
                    break;
                case VariableValueTypes.Double:
                    // Integer and Boolean both come from IntValue. None leaves Value null.
                    Value = Convert.ToString(_data.DoubleValue, CultureInfo.InvariantCulture);
                    break;
                case VariableValueTypes.String:
                    Value = _data.StringValue;
                    break;
                case VariableValueTypes.Integer:
                case VariableValueTypes.Boolean:
                    Value = Convert.ToString(_data.IntValue);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Clears the tracked changes made by the assignments above, so freshly loaded values
            // count as unchanged before UpdateState runs.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Converts Value again here. None leaves every value field at its default.
        /// </summary>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var evt = (CentralServer.Event)resource;

            var conditionData = new ConditionData
            {
                VariableName = Variable,
                Operator = Operator
                , ValueType = ValueType
            };

            // These conversions throw on text that fails ValidateValue, so Save expects Value to
            // have passed validation. A type outside these cases leaves the value fields at their
            // defaults.
            switch(ValueType)
            {
                case VariableValueTypes.None:
                    break;
                case VariableValueTypes.Double:
                    // Uses the invariant culture, as Load and the Double check do, so "2.5"
                    // round-trips as 2.5 in any UI culture.
                    conditionData.DoubleValue = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
                    break;
                case VariableValueTypes.String:
                    conditionData.StringValue = Value;
                    break;
                case VariableValueTypes.Boolean:
                case VariableValueTypes.Integer:
                    conditionData.IntValue = Convert.ToInt32(Value);
                    break;
            }

            // Writes the assembled condition into the event object.
            CentralServer.ParameterHelper.Encode(conditionData, evt);
        }

        protected override string GenerateTitle()
        {
            // Null when there is no source or it has no title; string.Format renders a null
            // argument as empty text.
            var source = GetSource()?.Title;
            string eventTitle = Csc.Data.Localization.Utils.GetDisplayName(MyEventType);
            return string.Format(CultureInfo.CurrentCulture,
                Properties.Resources.ConditionEventDetailViewModel_GenerateTitle_Format,
                source, eventTitle);
        }

        /// <summary>
        /// The operators offered for a value type (here and for counter conditions). The event holds one value, so
        /// the range operators are not offered; a type not in ValueTypes offers none.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<ConditionData.ConditionOperators> GetOperators(VariableValueTypes valueType)
        {
            // Each call returns a new array. Integer adds the three bitmask operators to the six
            // comparisons Double offers, and String adds IsMatchedByRegex to the two equality
            // operators. None gets an empty array, which leaves Operators empty.
            switch (valueType)
            {
                case VariableValueTypes.Integer:
                    return new[]
                    {
                        ConditionData.ConditionOperators.Equals,
                        ConditionData.ConditionOperators.IsNotEqual,
                        ConditionData.ConditionOperators.IsGreaterOrEqual,
                        ConditionData.ConditionOperators.IsGreaterThan,
                        ConditionData.ConditionOperators.IsLessOrEqual,
                        ConditionData.ConditionOperators.IsLessThan,
                        ConditionData.ConditionOperators.IsInBitmask,
                        ConditionData.ConditionOperators.HasOnBitmask,
                        ConditionData.ConditionOperators.HasOffBitmask
                    };
                case VariableValueTypes.Double:
                    return new[]
                    {
                        ConditionData.ConditionOperators.Equals,
                        ConditionData.ConditionOperators.IsNotEqual,
                        ConditionData.ConditionOperators.IsGreaterOrEqual,
                        ConditionData.ConditionOperators.IsGreaterThan,
                        ConditionData.ConditionOperators.IsLessOrEqual,
                        ConditionData.ConditionOperators.IsLessThan
                    };
                case VariableValueTypes.String:
                    return new[]
                    {
                        ConditionData.ConditionOperators.Equals,
                        ConditionData.ConditionOperators.IsNotEqual,
                        ConditionData.ConditionOperators.IsMatchedByRegex
                    };
                case VariableValueTypes.Boolean:
                    return new[]
                    {
                        ConditionData.ConditionOperators.Equals,
                        ConditionData.ConditionOperators.IsNotEqual
                    };
                default:
                    return new ConditionData.ConditionOperators[0];
            }
        }
    }
}
