/*
 * Edits a Modbus TCP client event by loading its address, data model, size, operator and one or
 * two comparison values into bindable properties, validating them, and encoding them back into the
 * event on save. Setting DataModel rebuilds the Operators list and may replace the current
 * operator. Setting Operator decides which value fields are shown and how they are labelled. The
 * validation rules registered in the constructor read the current data model and parameter
 * visibility, so their results follow whatever those setters last left in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The view model of MODBUS TCP Client event configuration.
    /// </summary>
    public partial class ModbusClientEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// The address of input.
        /// </summary>
        private int _address;

        /// <summary>
        /// The type of data requested from the Modbus server.
        /// </summary>
        private ModbusDataModel _dataModel = (ModbusDataModel)(-1);

        /// <summary>
        /// The operator for condition checking.
        /// </summary>
        private ModbusClientEvent.ConditionOperators _operator;

        /// <summary>
        /// The number of bits/bytes that the input occupies.
        /// </summary>
        private int _size;

        /// <summary>
        /// Creates an instance of <see cref="ModbusClientEventDetailViewModel"/>.
        /// </summary>
        public ModbusClientEventDetailViewModel()
            : base((EventTypes) ModbusClientEvent.MyEventType, UseOption.DontUse)
        {
            // The fixed set of four models offered for selection; each one has an operator list in
            // GetOperators.
            DataModels = new BindingList<ModbusDataModel>
            {
                ModbusDataModel.DiscreteInput,
                ModbusDataModel.Coil,
                ModbusDataModel.InputRegister,
                ModbusDataModel.HoldingRegister
            };
            // Starts empty and is refilled by the DataModel setter, so it always reflects the
            // models' operators from GetOperators.
            Operators = new BindingList<ModbusClientEvent.ConditionOperators>();

            Validation = ValidationType.Both;

            Parameter1 = new BaseProperty
            {
                Validation = ValidationType.Both
            };
            Parameter2 = new BaseProperty
            {
                Validation = ValidationType.Both
            };

            RegisterSubModel(() => Parameter1);
            RegisterSubModel(() => Parameter2);

            // The address must lie between 0 and ushort.MaxValue (65535); Save later casts it to
            // uint.
            AddValidationRule(() => Address, () => this, x => x.Address.IsInRange(0, ushort.MaxValue), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

            // The predicate fills format1 and value1 through its out parameters, and the message
            // lambda and Parameter2's comparison rule read them afterwards, so both see the result
            // of Parameter1's most recent validation.
            string format1 = null;
            IComparable value1 = null;
            Parameter1.AddValidationRule(() => Parameter1.Value, () => this, x => ValidateParameter(Parameter1, DataModel, out format1, out value1), x => string.Format(format1));

            string format2 = null;
            IComparable value2 = null;
            Parameter2.AddValidationRule(() => Parameter2.Value, () => this, x => ValidateParameter(Parameter2, DataModel, out format2, out value2), x => string.Format(format2));
            // Range end must be strictly greater than range start: start 10 and end 5 gives
            // 5.CompareTo(10) < 0 and fails, and 10 to 10 fails too. A null value1 or value2 (a
            // hidden, empty or unparseable field) skips the check.
            Parameter2.AddValidationRule(() => Parameter2.Value, () => this, x => value1 == null || value2 == null || value2.CompareTo(value1) > 0, x => string.Format(Resources.OpcClientEventDetailViewModel_Value_MustBeGreaterThanOther_Format, Parameter1.FieldNames[Resources.OpcClientEventDetailViewModel_Operator_Value]));

            // Operator must be among the current model's operators; while Operators is empty, any
            // operator fails this rule.
            AddValidationRule(() => Operator, () => this, x => Operators.Contains(Operator), x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        /// <summary>
        /// The list of possible data models requested from the Modbus server
        /// </summary>
        public BindingList<ModbusDataModel> DataModels { get; }

        /// <summary>
        /// The number of bits/bytes that the input occupies.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int Size
        {
            get { return _size; }
            set { SetField2(ref _size, value); }
        }

        /// <summary>
        /// <c>true</c> if the size is applicable.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSizeApplicable => DataModel == ModbusDataModel.HoldingRegister || DataModel == ModbusDataModel.InputRegister;

        /// <summary>
        /// The first operator input.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.NotNull)]
        public BaseProperty Parameter1 { get; }

        /// <summary>
        /// The second operator input.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.NotNull)]
        public BaseProperty Parameter2 { get; }

        /// <summary>
        /// The address of input.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int Address
        {
            get { return _address; }
            set { SetField2(ref _address, value); }
        }

        /// <summary>
        /// The type of data requested from the Modbus server.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public ModbusDataModel DataModel
        {
            get { return _dataModel; }
            set
            {
                // An unchanged model returns here, so the operator list and the current operator
                // stay as they are.
                if (!SetField(ref _dataModel, value))
                    return;

                // Replaces the list contents with the operators for the new model, keeping the
                // same BindingList instance bound to the view.
                Operators.Reset(GetOperators(value));

                // Switching, for example, from HoldingRegister with Greater to Coil drops Greater,
                // so Operator falls back to the first entry, Ignore. That assignment runs the
                // Operator setter and updates parameter visibility. On an empty list
                // FirstOrDefault yields the enum's default.
                if (!Operators.Contains(Operator))
                    Operator = Operators.FirstOrDefault();

                UpdateState();
            }
        }

        /// <summary>
        /// The operator for condition checking.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public ModbusClientEvent.ConditionOperators Operator
        {
            get { return _operator; }
            set
            {
                // An unchanged operator returns here and leaves the parameter captions and
                // visibility as they are.
                if (!SetField(ref _operator, value))
                    return;

                // Ignore hides both values; single-value comparisons show one field labelled as a
                // value; ranges show start and end; bit masks show one field labelled as a mask.
                // Hidden fields pass validation and are saved as 0.
                switch (_operator)
                {
                    case ModbusClientEvent.ConditionOperators.Ignore:
                        Parameter1.IsVisible = false;
                        Parameter2.IsVisible = false;
                        break;

                    case ModbusClientEvent.ConditionOperators.Match:
                    case ModbusClientEvent.ConditionOperators.Different:
                    case ModbusClientEvent.ConditionOperators.Greater:
                    case ModbusClientEvent.ConditionOperators.Less:
                    case ModbusClientEvent.ConditionOperators.GreaterOrEqual:
                    case ModbusClientEvent.ConditionOperators.LessOrEqual:
                        Parameter1.IsVisible = true;
                        Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Value;
                        Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Value;
                        Parameter2.IsVisible = false;
                        break;

                    case ModbusClientEvent.ConditionOperators.RangeInside:
                    case ModbusClientEvent.ConditionOperators.RangeOutside:
                        Parameter1.IsVisible = true;
                        Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Range_start;
                        Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Range_start_value;
                        Parameter2.IsVisible = true;
                        Parameter2.Caption = Resources.OpcClientEventDetailViewModel_Operator_Range_end;
                        Parameter2.Description = Resources.OpcClientEventDetailViewModel_Operator_Range_end_value;
                        break;

                    case ModbusClientEvent.ConditionOperators.BitMask0:
                    case ModbusClientEvent.ConditionOperators.BitMask1:
                        Parameter1.IsVisible = true;
                        Parameter1.Caption = Resources.OpcClientEventDetailViewModel_Operator_Bit_mask;
                        Parameter1.Description = Resources.OpcClientEventDetailViewModel_Operator_Bit_mask;
                        Parameter2.IsVisible = false;
                        break;

                    default:
                        // Any operator not handled above throws, so a newly added operator must
                        // get a case here.
                        throw new ArgumentOutOfRangeException();
                }

                UpdateState();
            }
        }

        /// <summary>
        /// The list of possible condition operators.
        /// </summary>
        public BindingList<ModbusClientEvent.ConditionOperators> Operators { get; }

        /// <summary>
        /// Loads the resource into this detail view.
        /// </summary>
        /// <param name="resource">The resource to load.</param>
        /// <param name="response">The result of last update request on server.</param>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event evt = (CentralServer.Event) resource;

            // An existing event of another type is left unloaded, while a new resource goes on
            // with default values.
            if (!resource.IsNew() && evt.EventType != MyEventType)
                return;

            base.Load(resource, response);

            // A new resource has no Modbus data to decode, so a fresh ModbusClientEvent supplies
            // the defaults.
            ModbusClientEvent myEvent = evt.EventType == MyEventType ? evt.DecodeAsModbusClientEvent() : new ModbusClientEvent();
            Address = (int) myEvent.Address;
            // DataModel is set before Operator so that Operators is filled first. The stored
            // operator then replaces any fallback chosen by the DataModel setter.
            DataModel = myEvent.DataModel;
            // A stored size of 0 shows as 1. Save writes 0 for coils and discrete inputs, so such
            // an event saved with size 0 reloads showing 1.
            Size = (int) (myEvent.Size == 0 ? 1 : myEvent.Size);
            Operator = myEvent.Operator;
            // Numbers become invariant-culture text because the parameter fields edit strings;
            // Save and ValidateParameter parse them back with Convert.ToInt32.
            Parameter1.Value = Convert.ToString(myEvent.Value, CultureInfo.InvariantCulture);
            Parameter2.Value = Convert.ToString(myEvent.Value2, CultureInfo.InvariantCulture);

            // Clears change tracking after all the assignments above, so the loaded values become
            // the unchanged baseline.
            ResetChanges();
            Update();
        }

        /// <summary>
        /// Saves the resource loaded in this detail view and prepares the servers request.
        /// </summary>
        /// <param name="resource">The resource to save.</param>
        /// <param name="request">The request that will be submitted to the server.</param>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base class saves the common event fields first; the Modbus-specific fields are
            // then encoded into the same event.
            base.Save(resource, request);

            CentralServer.Event evt = (CentralServer.Event) resource;
            // Size is kept only for registers and values only for visible fields. Text is parsed
            // as int and cast to uint, so "-1" would be stored as 4294967295.
            ParameterHelper.Encode(new ModbusClientEvent
            {
                Address = (uint)Address,
                DataModel = DataModel,
                Size = (uint)(IsSizeApplicable ? Size : 0),
                Operator = Operator,
                Value = (uint) (Parameter1.IsVisible ? Convert.ToInt32(Parameter1.Value) : 0),
                Value2 = (uint) (Parameter2.IsVisible ? Convert.ToInt32(Parameter2.Value) : 0)
            }, evt);
        }

        /// <summary>
        /// Generate the text which will be used as the page's title.
        /// </summary>
        /// <returns>The generated title.</returns>
        protected override string GenerateTitle()
        {
            // The source title may be null when GetSource returns null; the format joins it with
            // the event type's display name.
            string sourceTitle = GetSource()?.Title;
            string eventTitle = MyEventType.GetDisplayName();
            return string.Format(Shell.Properties.Resources.DataSourceEventDetailViewModel_GenerateTitle_Format, sourceTitle, eventTitle);
        }

        /// <summary>
        /// Validation of parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="model">The Modbus data model.</param>
        /// <param name="format">How to format the error if the validation fails.</param>
        /// <param name="value">The compare value.</param>
        private bool ValidateParameter(BaseProperty parameter, ModbusDataModel model, out string format, out IComparable value)
        {
            // A hidden field always passes and reports a null value, which also turns off
            // Parameter2's greater-than comparison.
            if (!parameter.IsVisible)
            {
                format = null;
                value = null;
                return true;
            }

            try
            {
                // A missing value is reported as a required field rather than reaching the
                // conversion below.
                if (parameter.Value == null)
                {
                    format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                    value = null;
                    return false;
                }

                // Empty text is treated like a missing value, so the conversion below only sees
                // non-empty text.
                if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
                {
                    format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                    value = null;
                    return false;
                }

                // Convert.ToInt32 throws on text such as "abc" or "3000000000" (beyond int range);
                // the catch below turns that into the cannot-be-parsed message. The boxed int is
                // kept in value for the range comparison.
                value = Convert.ToInt32(parameter.Value);
                int convertedValue = (int) value;

                switch (model)
                {
                    case ModbusDataModel.Coil:
                    case ModbusDataModel.DiscreteInput:
                        // Single-bit models accept only 0 or 1, so 2 on a Coil fails as out of
                        // range. Registers accept any int.
                        if (!convertedValue.IsInRange(0, 1))
                        {
                            format = Resources.GenericValidation_FieldOutOfRange_ErrorFormat;
                            value = null;
                            return false;
                        }
                        break;
                }

                // On success value keeps the parsed int, so Parameter2's rule can compare the two
                // range bounds.
                format = null;
                return true;
            }
            catch
            {
                // ignored
            }

            // Reached only when conversion threw inside the try block; every other path has
            // already returned.
            format = Resources.OpcClientEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
            value = null;
            return false;
        }

        /// <summary>
        /// The operators offered for a data model: coils and discrete inputs are single bits, so
        /// they only match or differ; registers also compare, test a range or a bit mask. Any model
        /// can ignore the value.
        /// </summary>
        /// <param name="model">The Modbus data model.</param>
        private static System.Collections.Generic.IEnumerable<ModbusClientEvent.ConditionOperators> GetOperators(ModbusDataModel model)
        {
            // Ignore comes first in both lists, so the DataModel setter's FirstOrDefault fallback
            // picks Ignore.
            switch (model)
            {
                case ModbusDataModel.Coil:
                case ModbusDataModel.DiscreteInput:
                    return new[]
                    {
                        ModbusClientEvent.ConditionOperators.Ignore,
                        ModbusClientEvent.ConditionOperators.Match,
                        ModbusClientEvent.ConditionOperators.Different
                    };
                case ModbusDataModel.InputRegister:
                case ModbusDataModel.HoldingRegister:
                    return new[]
                    {
                        ModbusClientEvent.ConditionOperators.Ignore,
                        ModbusClientEvent.ConditionOperators.Match,
                        ModbusClientEvent.ConditionOperators.Different,
                        ModbusClientEvent.ConditionOperators.Greater,
                        ModbusClientEvent.ConditionOperators.GreaterOrEqual,
                        ModbusClientEvent.ConditionOperators.Less,
                        ModbusClientEvent.ConditionOperators.LessOrEqual,
                        ModbusClientEvent.ConditionOperators.RangeInside,
                        ModbusClientEvent.ConditionOperators.RangeOutside,
                        ModbusClientEvent.ConditionOperators.BitMask0,
                        ModbusClientEvent.ConditionOperators.BitMask1
                    };
                // A model outside the four, such as the initial -1, offers no operators, which
                // makes the Operator validation rule fail.
                default:
                    return new ModbusClientEvent.ConditionOperators[0];
            }
        }
    }
}
