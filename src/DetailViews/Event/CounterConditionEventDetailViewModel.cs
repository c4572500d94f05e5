/*
 * Edit model for a counter-value-changed event's condition: a variable name, a comparison
 * operator, a value type and a value held as text. Load decodes the condition from the event, or
 * starts a default integer condition for a new event. Save encodes the current fields back into
 * the event. Validation rules registered in the constructor check each field. Setting ValueType
 * refills Operators from ConditionEventDetailViewModel.GetOperators and may replace Operator, so
 * ValueType has to be set before Operator.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public partial class CounterConditionEventDetailViewModel : EventDetailViewModel
  {
    /// <summary>
    /// Filled only by the ValueType setter, so it stays empty until a value type is applied.
    /// </summary>
    private readonly BindingList<ConditionData.ConditionOperators> _operators = new BindingList<ConditionData.ConditionOperators>();

    /// <summary>
    /// Only these three types are offered for selection, but Load can set any decoded type; a type
    /// outside this list fails the ValueType rule.
    /// </summary>
    private readonly BindingList<VariableValueTypes> _valueTypes = new BindingList<VariableValueTypes>
    {
      VariableValueTypes.Integer,
      VariableValueTypes.Double,
      VariableValueTypes.String
    };


    private ConditionData _data;

    [TrackChanges]
    private ConditionData.ConditionOperators _operator;

    [TrackChanges]
    private string _value;

    [TrackChanges]
    private VariableValueTypes _valueType;

    [TrackChanges]
    private string _variable;

    public CounterConditionEventDetailViewModel() : base(EventTypes.CounterValueChangedToValue, UseOption.Checked)
    {
      AddValidationRule(() => Variable, () => this, x => !string.IsNullOrWhiteSpace(Variable),
        x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

      // Shared through the closures: ValidateValue writes the message into it and the message
      // lambda reads it, so the message is only correct after the check has run.
      string format = null;

      AddValidationRule(() => Value, () => this, x => ValidateValue(out format), x => string.Format(format));
      AddValidationRule(() => Operator, () => this, x => Operators.Contains(Operator),
        x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

      AddValidationRule(() => ValueType, () => this, x => ValueTypes.Contains(ValueType),
        x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
    }

    [NotifyPropertyChanged(false)]
    public ConditionData.ConditionOperators Operator
    {
      get { return _operator; }
      set { SetField2(ref _operator, value); }
    }

    public BindingList<ConditionData.ConditionOperators> Operators
    {
      get { return _operators; }
    }

    [NotifyPropertyChanged(false)]
    public string Value
    {
      get { return _value; }
      set { SetField2(ref _value, value); }
    }

    [NotifyPropertyChanged(false)]
    public VariableValueTypes ValueType
    {
      get { return _valueType; }
      private set
      {
        // SetField returns false when the value is unchanged, so the operator list is rebuilt only
        // on a real change.
        if (!SetField(ref _valueType, value))
          return;

        var operators = ConditionEventDetailViewModel.GetOperators(value).ToList();

        using (Operators.SuspendListChangedEvents(true))
        {
          Operators.Clear();

          foreach (var o in operators)
            Operators.Add(o);
        }

        // When the current operator is not valid for the new type, the first allowed operator is
        // chosen; an empty list yields the enum's default value.
        if (!operators.Contains(Operator))
          Operator = operators.FirstOrDefault();

        UpdateState();
      }
    }

    public BindingList<VariableValueTypes> ValueTypes
    {
      get { return _valueTypes; }
    }

    [NotifyPropertyChanged(false)]
    public string Variable
    {
      get { return _variable; }
      private set { SetField2(ref _variable, value); }
    }

    public override void Load(ICSObject resource, ObjectResult response)
    {
      var evt = (CentralServer.Event)resource;

      // An existing event of a different type is left unloaded, while a new event of any type is
      // loaded.
      if (!resource.IsNew() && evt.EventType != MyEventType)
        return;

      base.Load(resource, response);

      // A new event not yet of this type gets an integer condition on the VcaCounterValue
      // variable; otherwise the stored condition is decoded.
      _data = evt.EventType != MyEventType
        ? new ConditionData {VariableName = "VcaCounterValue", ValueType = VariableValueTypes.Integer}
        : ParameterHelper.DecodeAsConditionData(evt);

      ValueType = _data.ValueType;
      Operator = _data.Operator;
      Variable = _data.VariableName;

      // Value is rendered from the typed field that matches the value type, with doubles using the
      // invariant culture: 2.5 becomes "2.5" in any locale. Boolean reuses IntValue. TimeOfDay and
      // SignalState throw.
      switch (_valueType)
      {
        case VariableValueTypes.None:
          Value = null;
          break;
        case VariableValueTypes.Double:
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

      // Runs after every field is set, so loaded values are not counted as user changes.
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

      // Only the field matching ValueType is filled. Convert throws on text that does not parse,
      // which the Value rule detects first.
      switch (ValueType)
      {
        case VariableValueTypes.Double:
          data.DoubleValue = Convert.ToDouble(Value, CultureInfo.InvariantCulture);
          break;
        case VariableValueTypes.String:
          data.StringValue = Value;
          break;
        case VariableValueTypes.Integer:
        case VariableValueTypes.Boolean:
          data.IntValue = Convert.ToInt32(Value);
          break;
        case VariableValueTypes.None:
        case VariableValueTypes.TimeOfDay:
        case VariableValueTypes.SignalState:
          break;
      }

      ParameterHelper.Encode(data, evt);
    }

    protected override string GenerateTitle()
    {
      // A missing source gives null, which string.Format renders as empty.
      var source = GetSource()?.Title;
      var eventType = MyEventType.GetDisplayName();

      return string.Format(Properties.Resources.ConditionEventDetailViewModel_GenerateTitle_Format, source, eventType);
    }

    /// <summary>
    /// Returns true when _value parses for the current ValueType, with format set to null;
    /// otherwise format receives the error message. For example, an Integer type with "abc" throws
    /// inside the try, and the catch leads to the cannot-be-parsed message.
    /// </summary>
    private bool ValidateValue(out string format)
    {
      try
      {
        var type = ValueType;

        switch (type)
        {
          case VariableValueTypes.Double:
            Convert.ToDouble(_value, CultureInfo.InvariantCulture);
            format = null;
            return true;
          case VariableValueTypes.String:
            if (string.IsNullOrEmpty(_value))
            {
              format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
              return false;
            }

            format = null;
            return true;
          case VariableValueTypes.Integer:
            // Convert.ToInt32 returns 0 for a null string, so a null value passes here and for
            // Boolean, while "" throws.
            Convert.ToInt32(_value);
            format = null;
            return true;
          case VariableValueTypes.Boolean:
            {
              var v = Convert.ToInt32(_value);

              // For Boolean, "2" parses but falls outside 0 and 1, so it gets the out-of-range
              // message rather than the parse message.
              if (v != 0 && v != 1)
              {
                format = Resources.GenericValidation_FieldOutOfRange_ErrorFormat;

                return false;
              }

              format = null;

              return true;
            }
          case VariableValueTypes.None:
            break;
          default:
            // This throw is inside the try, so the catch swallows it; TimeOfDay and SignalState,
            // like None, end with the cannot-be-parsed message.
            throw new ArgumentOutOfRangeException();
        }
      }
      catch
      {
      }

      format = Resources.ConditionEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;

      return false;
    }
  }
}
