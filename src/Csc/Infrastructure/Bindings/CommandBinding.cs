/*
 * Ties a control to a command through reflection, so any control type works. A Click event, or
 * failing that an ItemClick event, runs Execute, and the command's CanExecuteChanged updates the
 * control's Enabled property and, with a hide option, its Visible property. The constructor hooks
 * both events and sets the control's state at once, and Dispose removes both handlers. Execute
 * checks CanExecute again before running and can then ask the view model to update its state.
 */
using System;
using System.Reflection;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Links a control (anything with a Click or ItemClick event) with a command: clicking runs the
    /// command with the parameter; the control's Enabled follows CanExecute, and with Hide,
    /// HideByCommand, ToggleVisibility or SetInvisibleWhenDisabled its Visible does too. With
    /// UpdateViewModel or RefreshViewModel the view model's UpdateState runs after the command.
    /// </summary>
    public class CommandBinding : BindingBase
    {
        /// <summary>
        /// Any of these options makes Visible follow CanExecute as well as Enabled.
        /// </summary>
        private const BindingOptions HideOptions = BindingOptions.Hide | BindingOptions.HideByCommand | BindingOptions.ToggleVisibility | BindingOptions.SetInvisibleWhenDisabled;

        private readonly object _control;
        private readonly ICommand _command;
        private readonly BindingOptions _options;
        private readonly object _parameter;
        private readonly ICommandViewModel _viewModel;
        private readonly EventInfo _clickEvent;
        private readonly Delegate _clickHandler;

        internal CommandBinding(object control, ICommand command, BindingOptions options, object parameter, ICommandViewModel viewModel)
        {
            _control = control ?? throw new ArgumentNullException(nameof(control));
            _command = command;
            _options = options;
            _parameter = parameter;
            _viewModel = viewModel;
            _clickEvent = control.GetType().GetEvent("Click") ?? control.GetType().GetEvent("ItemClick");
            if (_clickEvent != null)
            {
                // The private Control_Click is bound to the event's own handler type;
                // CreateDelegate accepts a handler type whose arguments fit object and EventArgs,
                // and throws otherwise.
                _clickHandler = Delegate.CreateDelegate(_clickEvent.EventHandlerType, this,
                    typeof(CommandBinding).GetMethod(nameof(Control_Click), BindingFlags.Instance | BindingFlags.NonPublic));
                _clickEvent.AddEventHandler(control, _clickHandler);
            }

            if (_command != null)
            {
                _command.CanExecuteChanged += Command_CanExecuteChanged;
            }

            UpdateTarget();
        }

        public ICommand Command => _command;

        public override void UpdateTarget()
        {
            if (IsDisposed)
            {
                return;
            }

            // Without a command the control is disabled, and also hidden when a hide option is
            // set.
            var canExecute = _command != null && _command.CanExecute(_parameter);
            // AlwaysEnabled leaves Enabled alone but does not affect Visible.
            if ((_options & BindingOptions.AlwaysEnabled) == 0)
            {
                SetControlProperty("Enabled", canExecute);
            }

            if ((_options & HideOptions) != 0)
            {
                SetControlProperty("Visible", canExecute);
            }
        }

        /// <summary>
        /// Runs the command as a click does.
        /// </summary>
        public void Execute()
        {
            // A click on a control that is still enabled after CanExecute turned false does
            // nothing.
            if (_command == null || !_command.CanExecute(_parameter))
            {
                return;
            }

            _command.Execute(_parameter);
            // UpdateState runs only after the command has actually run.
            if (_viewModel != null && (_options & (BindingOptions.UpdateViewModel | BindingOptions.RefreshViewModel)) != 0)
            {
                _viewModel.UpdateState();
            }
        }

        protected override void Unhook()
        {
            if (_clickEvent != null)
            {
                // The same delegate instance that was added is removed, so the handler really
                // comes off.
                _clickEvent.RemoveEventHandler(_control, _clickHandler);
            }

            if (_command != null)
            {
                _command.CanExecuteChanged -= Command_CanExecuteChanged;
            }
        }

        private void SetControlProperty(string name, bool value)
        {
            // Only a writable bool property with this name is set, and only when its value
            // differs, so a control without Enabled or Visible is left alone and no needless set
            // happens.
            var property = _control.GetType().GetProperty(name, typeof(bool));
            if (property != null && property.CanWrite && !Equals(property.GetValue(_control), value))
            {
                property.SetValue(_control, value);
            }
        }

        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            UpdateTarget();
        }

        private void Control_Click(object sender, EventArgs e)
        {
            Execute();
        }
    }
}
