using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Diagnostics;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Edit Output view model.
    /// </summary>
    public class OutputEditorViewModel : ChangeableViewModel
    {
        #region Inner types

        /// <summary>
        /// Pulse delay mode.
        /// </summary>
        public enum PulseDelayMode
        {
            /// <summary> Delay disabled. </summary>
            None = 0,
            /// <summary> Delay is enabled through <see cref="PulseTime"/> property. </summary>
            Int = 1,
            /// <summary> Delay is enabled through <see cref="PulseTimeFloat"/> property. </summary>
            Float = 2,
            /// <summary> Delay is enabled through <see cref="PulseTimes"/> property. </summary>
            List = 3
        }

        /// <summary>
        /// Edit item event arguments.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            /// <summary> Constructor. </summary>
            public EditItemEventArgs( OutputsTableItem item )
            {
                Item = item;
            }

            /// <summary> Gets the item. </summary>
            public OutputsTableItem Item { get; private set; }
        }

        #endregion

        #region Private fields

        private bool _isEnabled;
        private CentralServer.DeviceDigitalOutput.Modes _mode;
        private int _pulseTime;
        private float _pulseTimeFloat;
        private string _title;
        private OutputsTableItem _tableItem;
        private IdleState _idleState;

        #endregion

        /// <summary> Constructor of OutputEditorViewModel. </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "-")]
        public OutputEditorViewModel( OutputsConfigurationViewModel parent )
        {
            Modes = new BindingList<CentralServer.DeviceDigitalOutput.Modes>();
            PulseTimes = new BindingList<float>();
            IdleStates = new BindingList<IdleState>
            {
                IdleState.Open,
                IdleState.Closed
            };

            Validation = ValidationType.Data | ValidationType.Fields | ValidationType.Manual;

            ApplyCommand = new HardCommand( ExecuteApplyCommand, CanExecuteApplyCommand );
            CancelCommand = new HardCommand( ExecuteCancelCommmand );

            AddValidationRule( () => Title, () => this, x => !string.IsNullOrWhiteSpace( Title ), x => string.Format( Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat ) );
            // The 1 to 30 range applies only when DelayMode is Int; in any other mode an
            // out-of-range PulseTime still passes.
            AddValidationRule( () => PulseTime, () => this, x => DelayMode != PulseDelayMode.Int || (x.PulseTime >= 1 && x.PulseTime <= 30), x => string.Format( Resources.GenericValidation_FieldOutOfRange_ErrorFormat ) );
            // PulseTimeFloat must be above zero, 0 included as a failure, only when DelayMode is
            // Float or List.
            AddValidationRule( () => PulseTimeFloat, () => this, x => ( DelayMode != PulseDelayMode.Float && DelayMode != PulseDelayMode.List ) || x.PulseTimeFloat > 0f, x => string.Format( Resources.GenericValidation_FieldOutOfRange_ErrorFormat ) );
            // With no item the Modes list is empty, so the rule is skipped rather than failing
            // every mode.
            AddValidationRule( () => Mode, () => this, x => _tableItem == null || Modes.Contains( Mode ), x => string.Format( Resources.GenericValidation_FieldValueNotInList_ErrorFormat ) );
            // The idle state is checked against the list only when the output reports the Idle
            // capability.
            AddValidationRule( () => IdleState, () => this, x => _tableItem == null || ( Capabilities.HasFlag( CentralServer.DeviceDigitalOutput.Capability.Idle ) == false || IdleStates.Contains( x.IdleState ) ), x => string.Format( Resources.GenericValidation_FieldValueNotInList_ErrorFormat ) );

            Parent = parent;
            // Runs the TableItem setter so Read resets change tracking and raises notifications
            // before an item is bound.
            TableItem = null;
        }

        #region Events

        /// <summary> Event triggered on view model's edit cancel. </summary>
        [SuppressEventLeak( "Detaches on destroyed" )]
        public event EventHandler<EditItemEventArgs> Cancelled;

        /// <summary> Event triggered on view model's edit save. </summary>
        [SuppressEventLeak( "Detaches on destroyed" )]
        public event EventHandler<EditItemEventArgs> Saved;

        /// <summary> This is a cancelled event. </summary>
        [NotNull]
        protected virtual void OnCancelled( [NotNull] EditItemEventArgs e )
        {
            // Copying the delegate first keeps a handler detaching concurrently from leaving a
            // null to invoke.
            var handler = Cancelled;
            if ( handler != null ) { handler( this, e ); }
        }

        /// <summary> This is a saved event. </summary>
        [NotNull]
        protected virtual void OnSaved( [NotNull] EditItemEventArgs e )
        {
            var handler = Saved;
            if ( handler != null ) { handler( this, e ); }
        }

        #endregion

        #region Commands

        /// <summary> Gets the apply command. </summary>
        [NotNull]
        public ICommand ApplyCommand { get; private set; }

        /// <summary> Gets the cancel command. </summary>
        [NotNull]
        public ICommand CancelCommand { get; private set; }

        /// <summary> Determines if we can execute apply command. </summary>
        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        /// <summary> Executes the apply command operation. </summary>
        private void ExecuteApplyCommand()
        {
            // Guards direct calls as well as the command's CanExecute check.
            if ( HasItem == false ) { return; }
            if ( Validate() == false )
            {
                RaiseValidationError();
                return;
            }
            // Both pulse fields are written whatever DelayMode is, so the device keeps values for
            // modes it does not use.
            _tableItem.Output.Mode = _mode;
            _tableItem.Output.PulseTime = _pulseTime;
            _tableItem.Output.PulseTimeFloat = _pulseTimeFloat;
            _tableItem.IsEnabled = _isEnabled;
            _tableItem.Output.Title = _title;
            // The output stores idle state as a bool: true means Open, false means Closed.
            _tableItem.Output.IdleState = IdleState == IdleState.Open;
            OnSaved( new EditItemEventArgs( _tableItem ) );
            // Reloads from the item so saved values become the unchanged baseline.
            Read();
        }

        /// <summary> Executes the cancel commmand operation. </summary>
        private void ExecuteCancelCommmand()
        {                
            OnCancelled( new EditItemEventArgs( _tableItem ) );
        }

        #endregion

        /// <summary>
        /// Read.
        /// </summary>
        private void Read()
        {
            if ( _tableItem != null )
            {
                // Capabilities must be set before the values that validation and DelayMode read.
                Capabilities = _tableItem.Output.Capabilities;
                IsEnabled = _tableItem.Output.IsEnabled;
                Title = _tableItem.Output.Title;
                // Suspending list events keeps the bound selector from reacting to the transient
                // empty list while it is rebuilt.
                using ( Modes.SuspendListChangedEvents() )
                {
                    Modes.Clear();
                    foreach ( var mode in _tableItem.Output.GetApplicableModes() ) { Modes.Add( mode ); }
                    // When the output reports no applicable modes, its current mode is added so
                    // the Mode rule still passes.
                    if ( Modes.Any() == false ) { Modes.Add( _tableItem.Output.Mode ); }
                }
                // Mode is assigned after the list is filled so the selector finds the value in its
                // items.
                Mode = _tableItem.Output.Mode;
                PulseTime = _tableItem.Output.PulseTime;
                PulseTimeFloat = _tableItem.Output.PulseTimeFloat;

                if ( _tableItem.Output.PulseTimeList.Any() )
                {
                    // Sorted ascending for display; min and max bound the editor, e.g. list {2.5,
                    // 0.5, 1} gives 0.5 to 2.5.
                    PulseTimes.Reset( _tableItem.Output.PulseTimeList.OrderBy(x=>x) );
                    PulseTimeFloatMin = _tableItem.Output.PulseTimeList.Min();
                    PulseTimeFloatMax = _tableItem.Output.PulseTimeList.Max();
                }
                else
                {
                    PulseTimes.Clear();
                    // Without a device list the editor falls back to 1 to 30, matching the integer
                    // PulseTime rule.
                    PulseTimeFloatMin = 1;
                    PulseTimeFloatMax = 30;
                }

                IdleState = _tableItem.Output.IdleState ? IdleState.Open : IdleState.Closed;
            }
            // Reset must follow the writes above so loading an item is not counted as an edit.
            ResetChanges();
            this.NotifyProperties( true );
            UpdateState();
        }

        /// <summary> Gets the lowest selectable pulse time. </summary>
        [NotifyPropertyChanged( false )]
        public float PulseTimeFloatMin { get; private set; }

        /// <summary> Gets the highest selectable pulse time. </summary>
        [NotifyPropertyChanged( false )]
        public float PulseTimeFloatMax { get; private set; }

        /// <summary> Gets an indication if table item has been defined. </summary>
        [NotifyPropertyChanged( false )]
        public bool HasItem { get { return _tableItem != null; } }

        /// <summary> Gets or sets a value indicating whether this object is enabled. </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { if ( SetField( ref _isEnabled, value ) ) { Update(); } }
        }

        /// <summary>
        /// Gets or sets the current selected mode on the hardware output device.
        /// </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public CentralServer.DeviceDigitalOutput.Modes Mode
        {
            get { return _mode; }
            set { if ( SetField( ref _mode, value ) ) { Update(); } }
        }

        /// <summary>
        /// Gets or sets the idle state for the output device.
        /// </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public IdleState IdleState
        {
            get { return _idleState; }
            set { if ( SetField( ref _idleState, value ) ) { Update(); } }
        }

        /// <summary>
        /// Gets the different output modes.
        /// </summary>
        public BindingList<CentralServer.DeviceDigitalOutput.Modes> Modes { get; private set; }

        /// <summary>
        /// Gets the state for the output.
        /// </summary>
        public BindingList<IdleState> IdleStates { get; private set; }

        /// <summary> Gets the parent configuration view model. </summary>
        public OutputsConfigurationViewModel Parent { get; private set; }

        /// <summary>
        /// Gets PulseTime value which denoted in Int variable.
        /// </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public int PulseTime
        {
            get { return _pulseTime; }
            set { if ( SetField( ref _pulseTime, value ) ) { Update(); } }
        }

        /// <summary>
        /// Gets PulseTime value which denoted in Float variable.
        /// </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public float PulseTimeFloat
        {
            get { return _pulseTimeFloat; }
            set { if ( SetField( ref _pulseTimeFloat, value ) ) { Update(); } }
        }

        /// <summary>
        /// Gets the limited list of possible PulseTime values.
        /// </summary>
        public BindingList<float> PulseTimes { get; private set; }

        /// <summary>
        /// Gets the table item.
        /// </summary>
        [UsedImplicitly]
        public OutputsTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                _tableItem = value;
                Read();
            }
        }

        /// <summary> Gets or sets the title. </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set { if ( SetField( ref _title, value ) ) { Update(); } }
        }

        /// <summary> Gets the different capabilities supported from the underlying model. </summary>
        [NotifyPropertyChanged( false )]
        public CentralServer.DeviceDigitalOutput.Capability Capabilities { get; private set; }

        /// <summary>
        /// Gets how the pulse delay is edited for the current mode and capabilities.
        /// </summary>
        [NotifyPropertyChanged( false )]
        public PulseDelayMode DelayMode
        {
            get
            {
                var mode = PulseDelayMode.None;
                // A pulse delay applies only in Latching mode; every other mode yields None.
                if ( Mode == CentralServer.DeviceDigitalOutput.Modes.Latching )
                {
                    // Later checks overwrite earlier ones, so List wins over Float and Float over
                    // Int when several flags are set.
                    if ( Capabilities.HasFlag( CentralServer.DeviceDigitalOutput.Capability.PulseDelayInt ) ) { mode = PulseDelayMode.Int; }
                    if ( Capabilities.HasFlag( CentralServer.DeviceDigitalOutput.Capability.PulseDelayFloat ) ) { mode = PulseDelayMode.Float; }
                    if ( Capabilities.HasFlag( CentralServer.DeviceDigitalOutput.Capability.PulseDelayList ) ) { mode = PulseDelayMode.List; }
                }
                return mode;
            }
        }
    }
}
