/*
 * Edits an event that fires when an OPC client variable meets a condition: Load decodes the
 * event's stored condition into a variable id, a value type, an operator and up to two parameters,
 * and Save encodes them back. Setting ValueType refills the operator list, and setting Operator
 * shows, hides and relabels the two parameter fields. Validation rules parse the parameter text by
 * the chosen type and share the parsed values through captured locals, so the range end can be
 * checked against the start. The select-variable command refreshes the OPC client configuration,
 * tests the connection and opens a selector whose choice sets the variable and its type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Opc;
using Csc.Views;
using Managed.Common;


namespace Garvanex.Shell.Views.DetailViews.Event
{
	using OpcClientConfig = CentralServer.OpcClientConfig;

	public partial class OpcClientEventDetailViewModel : EventDetailViewModel
	{

		/// <summary>
		/// Operators offered for the current ValueType. It starts empty and is refilled through
		/// Helpers.Reset by the ValueType setter.
		/// </summary>
		private readonly BindingList<ConditionData.ConditionOperators> _operators;

		private readonly BindingList<VariableValueTypes> _valueTypes;

		/// <summary>
		/// True while the select-variable command runs, so CanExecuteSelectVariableIdCommand
		/// reports false until it finishes.
		/// </summary>
		private bool _busy;

		/// <summary>
		/// Condition decoded by the last Load, or a fresh ConditionData when the event was of
		/// another type.
		/// </summary>
		private ConditionData _data;

		[TrackChanges]
		private ConditionData.ConditionOperators _operator;

		[TrackChanges]
		private VariableValueTypes _valueType;

		/// <summary>
		/// Set only during Load, so OnSourceChanged does nothing while the loaded fields are
		/// filled.
		/// </summary>
		private bool _isLoading;

		[NotifyPropertyChanged(false)]
		public ConditionData.ConditionOperators Operator
		{
			get
			{
				return _operator;
			}
			set
			{
				// SetField returns false when the value is unchanged, and the parameter fields
				// then keep their current visibility and captions.
				if (!SetField(ref _operator, value))
				{
					return;
				}
				// Each operator needs zero, one or two parameters. IsNull hides both, the range
				// operators use both as start and end, and the rest use only the first, captioned
				// for a value, a pattern or a mask.
				switch (_operator)
				{
				case ConditionData.ConditionOperators.IsNull:
					Parameter1.IsVisible = false;
					Parameter2.IsVisible = false;
					break;
				case ConditionData.ConditionOperators.Equals:
				case ConditionData.ConditionOperators.IsNotEqual:
				case ConditionData.ConditionOperators.IsGreaterOrEqual:
				case ConditionData.ConditionOperators.IsGreaterThan:
				case ConditionData.ConditionOperators.IsLessOrEqual:
				case ConditionData.ConditionOperators.IsLessThan:
					Parameter1.IsVisible = true;
					Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Value;
					Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Value;
					Parameter2.IsVisible = false;
					break;
				case ConditionData.ConditionOperators.IsInBitmask:
					Parameter1.IsVisible = true;
					Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Value;
					Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Value;
					Parameter2.IsVisible = false;
					break;
				case ConditionData.ConditionOperators.IsMatchedByRegex:
					Parameter1.IsVisible = true;
					Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Regular_expression;
					Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Regular_expression;
					Parameter2.IsVisible = false;
					break;
				case ConditionData.ConditionOperators.IsWithin:
				case ConditionData.ConditionOperators.IsOutsideOf:
					Parameter1.IsVisible = true;
					Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Range_start;
					Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Range_start_value;
					Parameter2.IsVisible = true;
					Parameter2.Caption = Resources.OpcClientEventDetailViewModel_Operator_Range_end;
					Parameter2.Description = Resources.OpcClientEventDetailViewModel_Operator_Range_end_value;
					break;
				case ConditionData.ConditionOperators.HasOnBitmask:
				case ConditionData.ConditionOperators.HasOffBitmask:
					Parameter1.IsVisible = true;
					Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Bit_mask;
					Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Bit_mask;
					Parameter2.IsVisible = false;
					break;
				// An operator with no case here throws, so any operator added to GetOperators also
				// needs a case here.
				default:
					throw new ArgumentOutOfRangeException();
				}
				UpdateState();
			}
		}

		public BindingList<ConditionData.ConditionOperators> Operators => _operators;

		[TrackChanges(TrackChangesDetectionOptions.TreatNullAsEmpty)]
		public BaseProperty Parameter1 { get; private set; }

		[TrackChanges(TrackChangesDetectionOptions.TreatNullAsEmpty)]
		public BaseProperty Parameter2 { get; private set; }

		[NotifyPropertyChanged(false)]
		public ICommand SelectVariableIdCommand { get; private set; }

		[NotifyPropertyChanged(false)]
		public VariableValueTypes ValueType
		{
			get
			{
				return _valueType;
			}
			set
			{
				if (!SetField(ref _valueType, value))
				{
					return;
				}
				// The list is replaced with the operators for the new type. If the current
				// operator is not among them, the first is taken, or the enum default when the
				// list is empty.
				Csc.Infrastructure.Bindings.Helpers.Reset(Operators, GetOperators(value));
				if (!Operators.Contains(Operator))
				{
					Operator = Operators.FirstOrDefault();
				}
				UpdateState();
			}
		}

		public BindingList<VariableValueTypes> ValueTypes => _valueTypes;

		[TrackChanges(TrackChangesDetectionOptions.TreatNullAsEmpty)]
		public ImageTextProperty VariableId { get; private set; }

		public OpcClientEventDetailViewModel()
			: base(EventTypes.OpcClient, UseOption.NotUsed)
		{
			_operators = new BindingList<ConditionData.ConditionOperators>();
			// Boolean is not offered, and GetIsValidFunc also rejects Boolean variables in the
			// selector.
			_valueTypes = new BindingList<VariableValueTypes>
			{
				VariableValueTypes.Int32,
				VariableValueTypes.Double,
				VariableValueTypes.String,
				VariableValueTypes.Int64
			};
			Validation = ValidationType.MyOwn | ValidationType.Subs;
			VariableId = new ObjectImageTextProperty(null)
			{
				Validation = ValidationType.MyOwn | ValidationType.Subs
			};
			Parameter1 = new BaseProperty
			{
				Validation = ValidationType.MyOwn | ValidationType.Subs
			};
			Parameter2 = new BaseProperty
			{
				Validation = ValidationType.MyOwn | ValidationType.Subs
			};
			RegisterSubModel(() => VariableId);
			RegisterSubModel(() => Parameter1);
			RegisterSubModel(() => Parameter2);
			SelectVariableIdCommand = new HardCommand(ExecuteSelectVariableIdCommand, CanExecuteSelectVariableIdCommand);
			// A variable counts as set only when it has a value and its text is not blank.
			VariableId.AddValidationRule(() => VariableId.Text, () => this, (OpcClientEventDetailViewModel x) => VariableId.HasValue && !string.IsNullOrWhiteSpace(VariableId.Text), (OpcClientEventDetailViewModel x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
			// format1/value1 and format2/value2 are shared by the closures below. Each
			// ValidateParameter run stores its message and parsed value there, the message lambda
			// formats that stored message, and the range rule reads both values.
			string format1 = null;
			IComparable value1 = null;
			Parameter1.AddValidationRule(() => Parameter1.Value, () => this, (OpcClientEventDetailViewModel x) => ValidateParameter(Parameter1, out format1, out value1), (OpcClientEventDetailViewModel x) => string.Format(format1));
			string format2 = null;
			IComparable value2 = null;
			Parameter2.AddValidationRule(() => Parameter2.Value, () => this, (OpcClientEventDetailViewModel x) => ValidateParameter(Parameter2, out format2, out value2), (OpcClientEventDetailViewModel x) => string.Format(format2));
			// The end must be strictly greater than the start. With a Double start of 5 and an end
			// of 3, 3.CompareTo(5) is negative and the rule fails, and equal values fail as well.
			// A parameter that is hidden or fails to parse leaves its value null and skips the
			// check. The rule reads value1 as left by the last run of Parameter1's rule.
			Parameter2.AddValidationRule(() => Parameter2.Value, () => this, (OpcClientEventDetailViewModel x) => value1 == null || value2 == null || value2.CompareTo(value1) > 0, (OpcClientEventDetailViewModel x) => string.Format(Resources.OpcClientEventDetailViewModel_Value_MustBeGreaterThanOther_Format, Parameter1.FieldNames[Resources.OpcClientEventDetailViewModel_Operator_Value]));
			// Catches an operator taken from stored data that the current value type does not
			// offer.
			AddValidationRule(() => Operator, () => this, (OpcClientEventDetailViewModel x) => Operators.Contains(Operator), (OpcClientEventDetailViewModel x) => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
		}

		/// <summary>
		/// Available only when idle, when a source is chosen and when that source's cached OPC
		/// client configuration is enabled.
		/// </summary>
		public bool CanExecuteSelectVariableIdCommand()
		{
			if (_busy)
			{
				return false;
			}
			if (base.SourceId == 0)
			{
				return false;
			}
			if (!Globals.CurrentSession.DataReader.GetCachedItem<OpcClientConfig>(base.SourceId).IsEnabled)
			{
				return false;
			}
			return true;
		}

		public async void ExecuteSelectVariableIdCommand()
		{
			// Set before the first await, so CanExecute blocks a second run while this one is
			// still pending.
			_busy = true;
			try
			{
				Update();
				// The cache is refreshed so that IsEnabled and ServerId below come from the
				// current configuration, not the copy CanExecute read.
				await Globals.CurrentSession.DataReader.RefreshAsync(new List<CSObjectTypes>
				{
					CSObjectTypes.OpcClientConfig
				});
				OpcClientConfig opcClientConfig = Globals.CurrentSession.DataReader.GetCachedItem<OpcClientConfig>(base.SourceId);
				if (!opcClientConfig.IsEnabled)
				{
					DialogUtils.ShowError(Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledText, Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledCaption, Resources.ErrorCaption);
					return;
				}
				// The connection comes from the server hosting this OPC client, and the object
				// returned by UseRef is disposed when the block exits.
				CscConnection connection = await Globals.GetConnectionAsync(opcClientConfig.ServerId);
				using (connection.UseRef())
				{
					await connection.EnsureConnectionAsync(default(System.Threading.CancellationToken));
					// TestOpcClient runs for this source, and a negative result is treated as a
					// failed connection.
					int num = await connection.DataManager.DoAsync((AdminSession x) => x.TestOpcClient(SourceId));
					if (num < 0)
					{
						DialogUtils.ShowError(Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedText, Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedCaption, Resources.ErrorCaption);
					}
					else
					{
						// GetIsValidFunc is handed to the selector to decide which items are valid
						// picks.
						OpcClientVariableSelectorViewModel model = new OpcClientVariableSelectorViewModel(connection, SourceId, GetIsValidFunc);
						model.GetChildNodes(null);
						if ((bool)DialogUtils.ShowDialogView(new ViewWrapper
						{
							View = new OpcClientEventVariableSelectorView
							{
								ViewModel = model
							},
							ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Cancel
						}))
						{
							VariableId.Value = model.OpcItemTable.Current.OpcItemNode.ItemId;
							// Setting ValueType from the item's OPC data type refills Operators
							// and may replace the current operator.
							ValueType = OpcItemProperties.OpcTypeToVmsType(model.OpcItemTable.Current.OpcItemProperties.DataType);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any exception along the way shows the same connection-failed message. As an
				// async void method, it has no caller that could receive the exception.
				DialogUtils.ShowError(Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedText, Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedCaption, Resources.ErrorCaption);
			}
			finally
			{
				// Cleared in finally, so the command becomes available again on every exit,
				// including the early return for a disabled client.
				_busy = false;
				UpdateState();
			}
		}

		public override void Load(ICSObject resource, ObjectResult response)
		{
			_isLoading = true;
			try
			{
				CentralServer.Event ev = (CentralServer.Event)resource;
				// An existing event of another type is left untouched. A new event of another type
				// loads with an empty ConditionData.
				if (!resource.IsNew() && ev.EventType != MyEventType)
				{
					return;
				}
				base.Load(resource, response);
				_data = ((ev.EventType != MyEventType) ? new ConditionData() : ParameterHelper.DecodeAsConditionData(ev));
				// ValueType is set before Operator, so the operator list is already filled and the
				// stored operator replaces whatever the ValueType setter picked.
				ValueType = _data.ValueType;
				Operator = _data.Operator;
				VariableId.Value = _data.VariableName;
				// Parameters are written as text, with Double values in invariant culture,
				// matching how Save and ValidateParameter parse them. Boolean and None get an
				// empty first parameter and a null second one.
				switch (_valueType)
				{
				case VariableValueTypes.None:
				case VariableValueTypes.Boolean:
					Parameter1.Value = string.Empty;
					Parameter2.Value = null;
					break;
				case VariableValueTypes.Double:
					Parameter1.Value = Convert.ToString(_data.DoubleValue, CultureInfo.InvariantCulture);
					Parameter2.Value = Convert.ToString(_data.DoubleValue2, CultureInfo.InvariantCulture);
					break;
				case VariableValueTypes.String:
					Parameter1.Value = _data.StringValue;
					Parameter2.Value = null;
					break;
				case VariableValueTypes.Int32:
				case VariableValueTypes.Int64:
					Parameter1.Value = Convert.ToString(_data.IntValue, CultureInfo.InvariantCulture);
					Parameter2.Value = Convert.ToString(_data.IntValue2, CultureInfo.InvariantCulture);
					break;
				// Any other value type throws, and the finally block still clears _isLoading.
				default:
					throw new ArgumentOutOfRangeException();
				}
			}
			finally
			{
				_isLoading = false;
			}
			// Runs after _isLoading is cleared, so a new event immediately clears the variable and
			// opens the selector.
			if (IsNew)
			{
				OnSourceChanged();
			}
			ResetChanges();
			UpdateState();
		}

		public override void Save(ICSObject resource, UpdateRequest request)
		{
			// The base fields are saved first, and the condition is then encoded into the same
			// event.
			base.Save(resource, request);
			CentralServer.Event ev = (CentralServer.Event)resource;
			ConditionData conditionData = new ConditionData
			{
				VariableName = (string)VariableId.Value,
				Operator = Operator,
				ValueType = ValueType
			};
			switch (ValueType)
			{
			case VariableValueTypes.Double:
				// A hidden first parameter stores 0, while a hidden second parameter leaves
				// DoubleValue2 unset.
				conditionData.DoubleValue = Parameter1.IsVisible ? Convert.ToDouble(Parameter1.Value, CultureInfo.InvariantCulture) : 0;
				if (Parameter2.IsVisible)
				{
					conditionData.DoubleValue2 = Convert.ToDouble(Parameter2.Value, CultureInfo.InvariantCulture);
				}
				break;
			case VariableValueTypes.String:
				conditionData.StringValue = Convert.ToString(Parameter1.Value);
				break;
			case VariableValueTypes.Int32:
			case VariableValueTypes.Int64:
				// Int64 values are stored through Convert.ToInt32 as well, so validation has
				// already limited them to the Int32 range.
				conditionData.IntValue = Parameter1.IsVisible ? Convert.ToInt32(Parameter1.Value) : 0;
				if (Parameter2.IsVisible)
				{
					conditionData.IntValue2 = Convert.ToInt32(Parameter2.Value);
				}
				break;
			// Boolean conditions carry no comparison value. Types with no case here store none
			// either.
			case VariableValueTypes.Boolean:
				break;
			}
			ParameterHelper.Encode(conditionData, ev);
		}

		protected override string GenerateTitle()
		{
			// With no source the title text is null, which string.Format renders as empty.
			string text = GetSource()?.Title;
			string displayName = Csc.Data.Localization.Utils.GetDisplayName(base.MyEventType);
			return string.Format(Resources.OpcClientEventDetailViewModel_GenerateTitle_Format, text, displayName);
		}

		protected override void OnSourceChanged()
		{
			// During Load nothing happens, so the stored variable survives. Otherwise the variable
			// is cleared, the cache is refreshed synchronously and the selector opens for the new
			// source.
			if (!_isLoading)
			{
				VariableId.Value = null;
				Globals.CurrentSession.DataReader.Refresh(new List<CSObjectTypes>
				{
					CSObjectTypes.OpcClientConfig
				});
				SelectVariableIdCommand.Execute(null);
			}
		}

		/// <summary>
		/// An item is selectable only if its data type is known, is not Boolean and its access
		/// rights include the Read flag. For example, a Double item whose rights lack Read is
		/// rejected.
		/// </summary>
		private bool GetIsValidFunc(OpcTableItem item)
		{
			VariableValueTypes? dataType = item.DataType;
			if (!dataType.HasValue)
			{
				return false;
			}

			dataType = item.DataType;
			if (dataType.GetValueOrDefault() == VariableValueTypes.Boolean && dataType != null)
			{
				return false;
			}
			if (!item.AccessRights.HasValue || !((OpcItemAccessRightsFlags.Read & item.AccessRights.Value) == OpcItemAccessRightsFlags.Read))
			{
				return false;
			}
			return true;
		}

		private bool ValidateParameter(BaseProperty parameter, out string format, out IComparable value)
		{
			// A hidden parameter passes with format and value left null, so it never fails
			// validation and never takes part in the range check.
			if (!parameter.IsVisible)
			{
				format = null;
				value = null;
				return true;
			}
			try
			{
				if (parameter.Value == null)
				{
					format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
					value = null;
					return false;
				}
				switch (ValueType)
				{
				case VariableValueTypes.Double:
					// Empty text is reported as a missing value rather than as unparsable.
					if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
					{
						format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
						value = null;
						return false;
					}
					value = Convert.ToDouble(parameter.Value, CultureInfo.InvariantCulture);
					format = null;
					return true;
				case VariableValueTypes.String:
					// Any text is accepted for strings, even an empty one.
					value = Convert.ToString(parameter.Value);
					format = null;
					return true;
				case VariableValueTypes.Int32:
					if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
					{
						format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
						value = null;
						return false;
					}
					value = Convert.ToInt32(parameter.Value);
					format = null;
					return true;
				case VariableValueTypes.Int64:
					if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
					{
						format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
						value = null;
						return false;
					}
					value = Convert.ToInt64(parameter.Value);
					// Int64 limits are read as Int64 and accepted only when they fit in Int32,
					// because Save stores them as Int32; any other number fails here with the
					// out-of-range message.
					if (value.CompareTo((long)int.MinValue) < 0 || value.CompareTo((long)int.MaxValue) > 0)
					{
						format = Resources.GenericValidation_FieldOutOfRange_ErrorFormat;
						return false;
					}
					format = null;
					return true;
				// This throw is inside the try, so the catch below swallows it and an unknown type
				// also ends with the cannot-be-parsed message.
				default:
					throw new ArgumentOutOfRangeException();
				// Boolean only offers IsNull, which hides both parameters, so validation normally
				// returns earlier. If this point is reached, it ends with the cannot-be-parsed
				// message.
				case VariableValueTypes.Boolean:
					break;
				}
			}
			catch
			{
			}
			// Reached when a Convert call throws. For Int32, "abc" raises FormatException and
			// "99999999999" raises OverflowException, and both are reported here.
			format = Resources.OpcClientEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
			value = null;
			return false;
		}

		/// <summary>
		/// The operators offered for a value type: numbers compare with one value or a range,
		/// integers also with a bit mask, strings by equality or a regular expression; every
		/// offered type can be tested for no value. Other types offer none.
		/// </summary>
		private static IEnumerable<ConditionData.ConditionOperators> GetOperators(VariableValueTypes valueType)
		{
			// Each call returns a new array that Helpers.Reset copies into Operators. The array
			// order decides which operator the ValueType setter picks first: Equals for each
			// numeric type and String, IsNull for Boolean.
			switch (valueType)
			{
			case VariableValueTypes.Int32:
			case VariableValueTypes.Int64:
				return new[]
				{
					ConditionData.ConditionOperators.Equals,
					ConditionData.ConditionOperators.IsNotEqual,
					ConditionData.ConditionOperators.IsGreaterOrEqual,
					ConditionData.ConditionOperators.IsGreaterThan,
					ConditionData.ConditionOperators.IsLessOrEqual,
					ConditionData.ConditionOperators.IsLessThan,
					ConditionData.ConditionOperators.IsWithin,
					ConditionData.ConditionOperators.IsOutsideOf,
					ConditionData.ConditionOperators.IsInBitmask,
					ConditionData.ConditionOperators.HasOnBitmask,
					ConditionData.ConditionOperators.HasOffBitmask,
					ConditionData.ConditionOperators.IsNull
				};
			case VariableValueTypes.Double:
				return new[]
				{
					ConditionData.ConditionOperators.Equals,
					ConditionData.ConditionOperators.IsNotEqual,
					ConditionData.ConditionOperators.IsGreaterOrEqual,
					ConditionData.ConditionOperators.IsGreaterThan,
					ConditionData.ConditionOperators.IsLessOrEqual,
					ConditionData.ConditionOperators.IsLessThan,
					ConditionData.ConditionOperators.IsWithin,
					ConditionData.ConditionOperators.IsOutsideOf,
					ConditionData.ConditionOperators.IsNull
				};
			case VariableValueTypes.String:
				return new[]
				{
					ConditionData.ConditionOperators.Equals,
					ConditionData.ConditionOperators.IsNotEqual,
					ConditionData.ConditionOperators.IsMatchedByRegex,
					ConditionData.ConditionOperators.IsNull
				};
			case VariableValueTypes.Boolean:
				return new[] { ConditionData.ConditionOperators.IsNull };
			default:
				return new ConditionData.ConditionOperators[0];
			}
		}
	}
}
