/*
 * Backs the editor for a variable-condition event. Load decodes the event's ConditionData into the
 * Variable, Operator, ValueType and Value properties, the validation rules check them, and Save
 * encodes them back onto the event. Choosing a source variable fills Variable and ValueType from
 * the working-copy cache. Setting ValueType rebuilds the Operators list and can replace Operator,
 * so ValueType has to be assigned before Operator whenever both change. Value is kept as text and
 * converted according to ValueType, with doubles always read and written in the invariant culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
	using Variable = CentralServer.Variable;

	public class VariableConditionEventDetailViewModel
		: EventDetailViewModel
	{
		/// <summary>
		/// Starts empty and is filled only by the ValueType setter, so it reflects the current
		/// value type.
		/// </summary>
		private readonly BindingList<ConditionData.ConditionOperators> _operators;
		private readonly BindingList<VariableValueTypes> _valueTypes;

		/// <summary>
		/// Condition decoded by Load, or a fresh one for a new event of another type; only Load
		/// reads it.
		/// </summary>
		private ConditionData _data;
		[TrackChanges]
		private ConditionData.ConditionOperators _operator;
		[TrackChanges]
		private string _value;
		[TrackChanges]
		private VariableValueTypes _valueType;
		[TrackChanges]
		private string _variable;

		public VariableConditionEventDetailViewModel()
			: base(
				  EventTypes.VariableCondition,
			      UseOption.Optional)
		{
			_operators = new BindingList<ConditionData.ConditionOperators>();

			// Binary and None are not in this list, so a variable of either type fails the
			// ValueType rule below even though Load and OnSourceSelected can set them.
			_valueTypes = new BindingList<VariableValueTypes>
			{
				VariableValueTypes.Integer,
				VariableValueTypes.Double,
				VariableValueTypes.String
			};

			// Shared by the two lambdas below: ValidateValue writes the message format into it and
			// the message lambda reads it, so the message is only right when built after the check
			// has run.
			string format = null;
			AddValidationRule(
				() => Value,
				() => this,
				x => ValidateValue(out format),
				x => string.Format(format),
				ValidationSeverity.Error);

			// Operator must be one of the entries GetOperators produced for the current ValueType;
			// with ValueType None the list is empty and this rule always fails.
			AddValidationRule(
				() => Operator,
				() => this,
				x => Operators.Contains(Operator),
				x => string.Format(
					Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
				ValidationSeverity.Error);

			AddValidationRule(
				() => ValueType,
				() => this,
				x => ValueTypes.Contains(ValueType),
				x => string.Format(
					Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
				ValidationSeverity.Error);
		}

		[NotifyPropertyChanged(enabled: false)]
		public ConditionData.ConditionOperators Operator
		{
			get
			{
				return _operator;
			}
			set
			{
				SetField2(ref _operator, value);
			}
		}

		public BindingList<ConditionData.ConditionOperators> Operators
		{
			get
			{
				return _operators;
			}
		}

		[NotifyPropertyChanged(enabled: false)]
		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				SetField2(ref _value, value);
			}
		}

		[NotifyPropertyChanged(enabled: false)]
		public VariableValueTypes ValueType
		{
			get
			{
				return _valueType;
			}
			set
			{
				// Returns early when the type is unchanged, so the operator list and Operator are
				// not rebuilt needlessly.
				if (!PropertyChangedNotifier.SetField(ref _valueType, value))
				{
					return;
				}

				var operators = GetOperators(value).ToList();

				// List-changed events stay suspended while the list is cleared and refilled.
				using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(Operators, true))
				{
					Operators.Clear();
					foreach (ConditionData.ConditionOperators op in operators)
					{
						Operators.Add(op);
					}
				}

				// Example: Integer with IsInBitmask switched to Double gives Equals, the first
				// Double operator; for None the list is empty and FirstOrDefault yields the enum's
				// default value.
				if (!operators.Contains(Operator))
				{
					Operator = operators.FirstOrDefault();
				}

				UpdateState();
			}
		}

		public BindingList<VariableValueTypes> ValueTypes
		{
			get
			{
				return _valueTypes;
			}
		}

		[NotifyPropertyChanged(enabled: false)]
		public string Variable
		{
			get
			{
				return _variable;
			}
			set
			{
				SetField2(ref _variable, value);
			}
		}

		public override void Load(ICSObject resource, ObjectResult response)
		{
			var evt = (CentralServer.Event)resource;
			// An existing event of another type is left untouched; a new one is loaded with an
			// empty condition.
			if (!resource.IsNew() && evt.EventType != MyEventType)
			{
				return;
			}

			base.Load(resource, response);

			_data = evt.EventType == MyEventType
				? ParameterHelper.DecodeAsConditionData(evt)
				: new ConditionData();

			// ValueType goes first so its setter builds the operator list before the stored
			// operator is assigned over any fallback it chose.
			ValueType = _data.ValueType;
			Operator = _data.Operator;
			Variable = _data.VariableName;

			// Reads the field just set, so an unknown value type throws here.
			switch (_valueType)
			{
				case VariableValueTypes.None:
					{
						Value = null;
						break;
					}
				case VariableValueTypes.Double:
					{
						// Invariant culture keeps the decimal point independent of the user's
						// locale, e.g. 2.5 becomes "2.5".
						Value = Convert.ToString(
							_data.DoubleValue,
							CultureInfo.InvariantCulture);
						break;
					}
				case VariableValueTypes.Integer:
				case VariableValueTypes.Binary:
					{
						Value = Convert.ToString(_data.IntValue);
						break;
					}
				case VariableValueTypes.String:
					{
						Value = _data.StringValue;
						break;
					}
				default:
					throw new ArgumentOutOfRangeException();
			}

			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			base.Save(resource, request);

			var evt = (CentralServer.Event)resource;
			var data = new ConditionData
			{
				VariableName = Variable,
				Operator = Operator,
				ValueType = ValueType
			};

			// Only the member matching ValueType is filled. The conversions throw on text they
			// cannot parse, such as "abc"; a null Value converts to 0.
			switch (ValueType)
			{
				case VariableValueTypes.Double:
					{
						// Parsed with the invariant culture, matching the format used by Load.
						data.DoubleValue = Convert.ToDouble(
							Value,
							CultureInfo.InvariantCulture);
						break;
					}
				case VariableValueTypes.Binary:
				case VariableValueTypes.Integer:
					{
						data.IntValue = Convert.ToInt32(Value);
						break;
					}
				case VariableValueTypes.String:
					{
						data.StringValue = Value;
						break;
					}
				case VariableValueTypes.None:
					// There is nothing to save.
					break;
			}

			ParameterHelper.Encode(data, evt);
		}

		protected override string GenerateTitle()
		{
			// With no source selected, the null title is passed into the format.
			string sourceName = GetSource()?.Title;
			string eventName = Utils.GetDisplayName(MyEventType);

			return string.Format(
				Resources.ConditionEventDetailViewModel_GenerateTitle_Format,
				sourceName, eventName);
		}

		protected override void OnSourceSelected()
		{
			Session session = Globals.CurrentSession;
			// Refreshing variables from the working copy before the lookup means the cache read
			// below sees the current variable set.
			session.DataReader.Refresh(
				new CSObjectTypes[1] { CSObjectTypes.Variable },
				DatabaseType.WorkingCopy);

			Variable variable = session.DataReader
				.GetCachedItem<Variable>(
					SourceId, DatabaseType.WorkingCopy);

			// An unknown variable resets the type to None, which empties Operators and makes the
			// Value rule fail.
			if (variable == null)
			{
				Variable = null;
				ValueType = VariableValueTypes.None;
			}
			else
			{
				Variable = variable.VariableToken;
				ValueType = variable.ValueType;
			}
		}

		private bool ValidateValue(out string format)
		{
#pragma warning disable CA1031
			// FormatException and OverflowException from the conversions land in the catch and
			// produce the generic parse message, e.g. "12.5" or "3000000000" for Integer.
			try
			{
				switch (ValueType)
				{
					case VariableValueTypes.Double:
						{
							// The result is discarded; only whether it throws matters. A null
							// value converts to 0 and passes, as it does for Integer.
							Convert.ToDouble(_value, CultureInfo.InvariantCulture);
							break;
						}

					case VariableValueTypes.String:
						{
							if (string.IsNullOrEmpty(_value))
							{
								format = Resources
									.GenericValidation_FieldMustContainValue_ErrorFormat;
								return false;
							}

							break;
						}

					case VariableValueTypes.Integer:
						{
							Convert.ToInt32(_value);
							break;
						}

					case VariableValueTypes.Binary:
						{
							// Binary accepts only 0 or 1; "2" parses but gets the out-of-range
							// message.
							int intVal = Convert.ToInt32(_value);
							if (intVal != 0 && intVal != 1)
							{
								format = Resources
									.GenericValidation_FieldOutOfRange_ErrorFormat;
								return false;
							}

							break;
						}

					// No variable type is known, so no value can be accepted.
					case VariableValueTypes.None:
						format = Resources
							.ConditionEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
						return false;
					default:
						throw new ArgumentOutOfRangeException();
				}

				format = null;
				return true;
			}
			catch
			{
				// ignored
			}
#pragma warning restore CA1031

			format = Resources
				.ConditionEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
			return false;
		}

		/// <summary>
		/// The operators offered for a value type. The event holds one value, so the range
		/// operators are not offered; None and the other types offer none.
		/// </summary>
		private static System.Collections.Generic.IEnumerable<ConditionData.ConditionOperators> GetOperators(VariableValueTypes valueType)
		{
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
				case VariableValueTypes.Binary:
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
