/*
 * Edits an OPC client action: the user picks a target OPC client, selects a variable on it through
 * a dialog, and enters a value whose type follows that variable. Load decodes the action's
 * OpcClientActionData into VariableId, ValueType and Parameter1. Save reads them back and encodes
 * a new data object into the action. Selecting a variable refreshes the cached OPC client configs,
 * tests the connection on the client's server, then opens a selector that is given GetIsValidFunc.
 * Parameter1 is validated against the current ValueType, and _busy blocks the select command while
 * a selection is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Opc;
using Csc.Views;
using Utils = Csc.Data.Localization.Utils;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    using OpcClientConfig = CentralServer.OpcClientConfig;

    public class OpcClientActionDetailViewModel : ActionDetailViewModel
    {
        #region Private Fields

        private readonly BindingList<OpcClientActionData.ActionOperators> _operators =
            new BindingList<OpcClientActionData.ActionOperators>();

        /// <summary>
        /// Built once per instance from every enum value except None, so None is never offered as a
        /// choice even though Load and ValidateParameter still handle it.
        /// </summary>
        private readonly BindingList<VariableValueTypes> _valueTypes = new BindingList<VariableValueTypes>(
            Enum.GetValues(typeof(VariableValueTypes)).Cast<VariableValueTypes>().Where(
                x => x != VariableValueTypes.None).ToList());

        /// <summary>
        /// True only while ExecuteSelectVariableIdCommand runs; CanExecuteSelectVariableIdCommand
        /// returns false while it is set, so the dialog cannot be opened twice.
        /// </summary>
        private bool _busy;

        private OpcClientActionData _data;

        [TrackChanges]
        private VariableValueTypes _valueType;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Passes the OPC client action type and UseOption.ReadOnly to the base; both
        /// sub-properties use custom validation rules that are registered below.
        /// </summary>
        public OpcClientActionDetailViewModel() : base(
            ActionTypes.OpcClient, UseOption.ReadOnly)
        {
            Validation = ValidatableViewModel.ValidationType.Custom;

            VariableId = new ObjectImageTextProperty(null)
            {
                Validation = ValidatableViewModel.ValidationType.Custom
            };

            Parameter1 = new BaseProperty((object) null)
            {
                Validation = ValidatableViewModel.ValidationType.Custom
            };

            RegisterSubModel(() => VariableId);
            RegisterSubModel(() => Parameter1);

            SelectVariableIdCommand = new HardCommand(ExecuteSelectVariableIdCommand,
                                                      CanExecuteSelectVariableIdCommand);

            // VariableId is valid only when it has a value and its text is not empty or
            // whitespace; otherwise the field-cannot-be-empty error is reported.
            VariableId.AddValidationRule(() => VariableId.Text, () => this,
                                         x => VariableId.HasValue &&
                                              !string.IsNullOrWhiteSpace(VariableId.Text),
                                         x =>
                                             string.Format(
                                                 Resources.
                                                     GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                                         ValidationSeverity.Error);

            // Both locals are captured by the Parameter1 rule: the predicate fills error through
            // ValidateParameter and the message lambda then formats it, so the message depends on
            // the predicate having run first; dummyValue is discarded.
            string error = null;
            IComparable dummyValue = null;

            Parameter1.AddValidationRule(() => Parameter1.Value, () => this,
                                         x => ValidateParameter(Parameter1, out error, out dummyValue),
                                         x => string.Format(error),
                                         ValidationSeverity.Error);
        }

        #endregion Public Constructors

        #region Public Properties

        public BindingList<OpcClientActionData.ActionOperators> Operators
        {
            get { return _operators; }
        }

        [TrackChanges(TrackChangesDetectionOptions.Manually)]
        public BaseProperty Parameter1 { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand SelectVariableIdCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public VariableValueTypes ValueType
        {
            get { return _valueType; }
            set
            {
                // SetField returns false when the value is unchanged, which skips the UpdateState
                // call.
                if (!SetField(ref _valueType, value))
                {
                    return;
                }

                UpdateState();
            }
        }

        public BindingList<VariableValueTypes> ValueTypes
        {
            get { return _valueTypes; }
        }

        [TrackChanges(TrackChangesDetectionOptions.Manually)]
        public ImageTextProperty VariableId { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns true only when no selection is running, a target is chosen (TargetId not 0), its
        /// config is in the cache and that config is enabled; for example TargetId 0 gives false
        /// before the cache is read.
        /// </summary>
        public bool CanExecuteSelectVariableIdCommand()
        {
            if (_busy)
            {
                return false;
            }

            if (TargetId == default(int))
            {
                return false;
            }

            OpcClientConfig opcClient =
                Globals.CurrentSession.DataReader.GetCachedItem<OpcClientConfig>(TargetId);

            if (opcClient == null)
            {
                return false;
            }

            if (!opcClient.IsEnabled)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every exit, including the early returns after an error dialog, passes through the
        /// finally block, which clears _busy and calls UpdateState so the command's state is
        /// recomputed.
        /// </summary>
        public async void ExecuteSelectVariableIdCommand()
        {
            _busy = true;

            try
            {
                Update();

                // Refreshes the OPC client configs before reading the cache, so IsEnabled reflects
                // the server's current value rather than the value CanExecute saw.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.OpcClientConfig });

                OpcClientConfig opcClient =
                    Globals.CurrentSession.DataReader.GetCachedItem<OpcClientConfig>(TargetId);

                if (!opcClient.IsEnabled)
                {
                    DialogUtils.ShowError(Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledText,
                                          Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_DisabledCaption,
                                          Resources.ErrorCaption);
                    return;
                }

                // The connection belongs to the server that hosts this OPC client, and it is held
                // through UseRef only for the duration of the using block.
                CscConnection connection = await Globals.GetConnectionAsync(opcClient.ServerId);
                using (connection.UseRef())
                {
                    await connection.EnsureConnectionAsync();

                    // A negative result from TestOpcClient is treated as a failed connection: the
                    // error dialog is shown and no selector opens.
                    int testResult =
                        await connection.DataManager.DoAsync(x => x.TestOpcClient(TargetId), CancellationToken.None);

                    if (testResult < 0)
                    {
                        DialogUtils.ShowError(
                            Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedText,
                            Resources.OpcClientEventDetailViewModel_ExecuteSelectVariableIdCommand_ConnectionFailedCaption,
                            Resources.ErrorCaption);
                        return;
                    }

                    OpcClientVariableSelectorViewModel viewModel = new OpcClientVariableSelectorViewModel(
                        connection, TargetId, this.GetIsValidFunc);

                    // Populates the selector from a null node before the dialog is shown.
                    viewModel.GetChildNodes(null);

                    bool result = (bool) DialogUtils.ShowDialogView(new ViewWrapper
                    {
                        View = new OpcClientEventVariableSelectorView {ViewModel = viewModel},
                        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Help
                    });

                    // When the dialog is confirmed, the current row supplies both the item id and
                    // the data type; the type is mapped through OpcTypeToVmsType, and assigning
                    // ValueType runs UpdateState when the type changes.
                    if (result)
                    {
                        VariableId.Value = viewModel.OpcItemTable.Current.OpcItemNode.ItemId;
                        ValueType =
                            OpcItemProperties.OpcTypeToVmsType(
                                viewModel.OpcItemTable.Current.OpcItemProperties.DataType);
                    }
                }
            }
            finally
            {
                _busy = false;

                UpdateState();
            }
        }

        /// <summary>
        /// An existing action of another type is ignored entirely. A new resource of another type
        /// starts from an empty OpcClientActionData, and a matching type is decoded from the
        /// action.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Action action = (CentralServer.Action) resource;

            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            _data = action.ActionType != MyActionType ? new OpcClientActionData() : action.DecodeAsOpcClientActionData();

            // ValueType is set before Parameter1 is filled because the switch below and the
            // validation rule both read it.
            ValueType = _data.ValueType;
            
            Parameter1.IsVisible = true;
            Parameter1.Caption = Resources.OpcClientActionDetailViewModel_Operator_Value;
            Parameter1.Description = Resources.OpcClientActionDetailViewModel_Operator_ValueDescription;

            VariableId.Value = _data.VariableName;

            // Byte and Bool share IntValue, None shows an empty string, and any other enum value
            // throws.
            switch (_valueType)
            {
                case VariableValueTypes.None:
                    Parameter1.Value = string.Empty;
                    break;

                case VariableValueTypes.Double:
                    Parameter1.Value = _data.DoubleValue;
                    break;

                case VariableValueTypes.String:
                    Parameter1.Value = _data.StringValue;
                    break;

                case VariableValueTypes.Byte:
                case VariableValueTypes.Bool:
                    Parameter1.Value = _data.IntValue;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Changes are reset only after all fields are filled, so values that were loaded do
            // not count as user edits.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Builds a new data object rather than modifying _data. Only the value field that matches
        /// ValueType is set, so with None no value field is set.
        /// </summary>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Action action = (CentralServer.Action) resource;
            OpcClientActionData data = new OpcClientActionData
            { 
                VariableName = (string)VariableId.Value,
                ValueType = ValueType
            };

            // The Convert calls assume that Parameter1 already passed ValidateParameter for this
            // ValueType; for example, a Bool value of "1" is stored as IntValue 1.
            switch (ValueType)
            {
                case VariableValueTypes.Double:
                    data.DoubleValue = Convert.ToDouble(Parameter1.Value);
                    break;

                case VariableValueTypes.String:
                    data.StringValue = Convert.ToString(Parameter1.Value);
                    break;

                case VariableValueTypes.Byte:
                case VariableValueTypes.Bool:
                    data.IntValue = Convert.ToInt32(Parameter1.Value);
                    break;
            }

            // Writes the assembled data into the action that the base Save has just processed.
            data.Encode(action);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Uses an empty name when there is no target, then formats the name together with the
        /// display name of the action type.
        /// </summary>
        protected override string GenerateTitle()
        {
            string opcClientName = GetTarget()?.Title ?? string.Empty;
            string eventType = Utils.GetDisplayName(MyActionType);

            return string.Format(Resources.OpcClientEventDetailViewModel_GenerateTitle_Format, opcClientName, eventType);
        }

        /// <summary>
        /// The previous variable belongs to the old client, so it is cleared. The cache is then
        /// refreshed synchronously and the selector starts at once for the new target.
        /// </summary>
        protected override void OnTargetChanged()
        {
            VariableId.Value = null;

            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.OpcClientConfig });

            SelectVariableIdCommand.Execute(null);
        }

        #endregion Protected Methods

        #region Private Functions

        /// <summary>
        /// Accepts an item only when it has a known data type other than None and its access rights
        /// include Write; a read-only item or an item without a type returns false.
        /// </summary>
        private bool GetIsValidFunc(OpcTableItem item)
        {
            if (!item.DataType.HasValue || item.DataType == VariableValueTypes.None)
            {
                return false;
            }

            if (!item.AccessRights.HasValue ||
                !item.AccessRights.Value.HasFlag(OpcItemAccessRightsFlags.Write))
            {
                return false;
            }

            return true;
        }

        private IEnumerable<OpcClientActionData.ActionOperators> GetOperators(VariableValueTypes valueType)
        {
            if (valueType == VariableValueTypes.None)
            {
                return new OpcClientActionData.ActionOperators[0];
            }
                
            return new [] { OpcClientActionData.ActionOperators.Equal };
        }

        private bool ValidateParameter(BaseProperty parameter, out string format, out IComparable value)
        {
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
                        // Checks for an empty string before converting, so an empty text box gets
                        // the must-contain-value message instead of a parse error.
                        if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
                        {
                            format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                            value = null;
                            return false;
                        }

                        value = Convert.ToDouble(parameter.Value);
                        format = null;
                        return true;

                    case VariableValueTypes.String:
                        // Any non-null value converts to a string, so the String type never fails
                        // past the null check.
                        value = Convert.ToString(parameter.Value);
                        format = null;
                        return true;

                    case VariableValueTypes.Byte:
                        if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
                        {
                            format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                            value = null;
                            return false;
                        }

                        value = Convert.ToInt32(parameter.Value);
                        format = null;
                        return true;

                    case VariableValueTypes.Bool:
                        {
                            if (string.IsNullOrEmpty(Convert.ToString(parameter.Value)))
                            {
                                format = Resources.GenericValidation_FieldMustContainValue_ErrorFormat;
                                value = null;
                                return false;
                            }

                            value = Convert.ToInt32(parameter.Value);

                            // Bool accepts only 0, 1 or -1. For example, 2 produces the
                            // out-of-range message while value is still set to 2.
                            if (value.CompareTo(0) != 0 && value.CompareTo(1) != 0 && value.CompareTo(-1) != 0)
                            {
                                format = Resources.GenericValidation_FieldOutOfRange_ErrorFormat;
                                return false;
                            }

                            format = null;
                            return true;
                        }
                    // None needs no value and passes.
                    case VariableValueTypes.None:
                        format = null;
                        value = null;
                        return true;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch
            {
                //do nothing
            }

            // Reached only when a conversion inside the try block threw.
            format = Resources.OpcClientEventDetailViewModel_Value_cannot_be_parsed_to_selected_type_Format;
            value = null;

            return false;
        }

        #endregion Private Functions
    }
}
