using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Links a control property with a view-model property. The view-model value goes to the
    /// control when bound and whenever the view model raises PropertyChanged for the property (or
    /// with an empty name); unless one-way, the control value goes to the view model when the
    /// control raises "{Property}Changed" (or Validated, for DataSourceUpdateMode.OnValidation or a property without one),
    /// after which the view model's UpdateState runs.
    /// </summary>
    public class PropertyBinding : ControlBinding
    {
        private readonly object _control;
        private readonly MemberPath _controlPath;
        private readonly object _source;
        private readonly MemberPath _sourcePath;
        private readonly Func<object, object> _toControl;
        private readonly Func<object, object> _toSource;
        private readonly bool _toSourceEnabled;
        private readonly bool _toTargetEnabled;
        private readonly object _eventOwner;
        private readonly EventInfo _changedEvent;
        private readonly Delegate _changedHandler;
        private bool _updating;

        internal PropertyBinding(object control, MemberPath controlPath, object source, MemberPath sourcePath,
            Func<object, object> toControl, Func<object, object> toSource, bool toTargetEnabled, bool toSourceEnabled, DataSourceUpdateMode updateMode)
        {
            _control = control ?? throw new ArgumentNullException(nameof(control));
            _controlPath = controlPath;
            _source = source ?? throw new ArgumentNullException(nameof(source));
            _sourcePath = sourcePath;
            _toControl = toControl;
            _toSource = toSource;
            _toTargetEnabled = toTargetEnabled;
            _toSourceEnabled = toSourceEnabled && sourcePath.CanWrite && updateMode != DataSourceUpdateMode.Never;

            if (_source is INotifyPropertyChanged notifier && _toTargetEnabled)
            {
                notifier.PropertyChanged += Source_PropertyChanged;
            }

            if (_toSourceEnabled)
            {
                _eventOwner = controlPath.GetOwner(control);
                var eventName = updateMode == DataSourceUpdateMode.OnValidation ? "Validated" : controlPath.LastName + "Changed";
                // A property that announces no change of its own (a combo box's SelectedItem) is read once the control
                // is validated, as Windows Forms' own binding does.
                _changedEvent = _eventOwner?.GetType().GetEvent(eventName) ?? _eventOwner?.GetType().GetEvent(controlPath.LastName + "Changed")
                    ?? _eventOwner?.GetType().GetEvent("Validated");
                if (_changedEvent != null)
                {
                    _changedHandler = Delegate.CreateDelegate(_changedEvent.EventHandlerType, this,
                        typeof(PropertyBinding).GetMethod(nameof(Control_Changed), BindingFlags.Instance | BindingFlags.NonPublic));
                    _changedEvent.AddEventHandler(_eventOwner, _changedHandler);
                }
            }

            if (_toTargetEnabled)
            {
                UpdateTarget();
            }
            else if (_toSourceEnabled)
            {
                UpdateSource();
            }
        }

        /// <summary>
        /// The binding itself, for callers that read or write its value (ReadValue).
        /// </summary>
        public PropertyBinding Binding => this;

        /// <summary>
        /// The control, when the binding ties it to the property of source; else null.
        /// </summary>
        public object GetControl(object source, string propertyName) => _source == source && _sourcePath.FirstName == propertyName ? _control : null;

        public override void UpdateTarget()
        {
            if (_updating || IsDisposed)
            {
                return;
            }

            _updating = true;
            try
            {
                var value = _sourcePath.GetValue(_source);
                if (_toControl != null)
                {
                    value = _toControl(value);
                }

                if (!Equals(_controlPath.GetValue(_control), value))
                {
                    _controlPath.SetValue(_control, value);
                }
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>
        /// Moves the control's value to the view model (if the binding goes that way).
        /// </summary>
        public void UpdateSource()
        {
            if (_updating || IsDisposed || !_toSourceEnabled)
            {
                return;
            }

            bool written;
            _updating = true;
            try
            {
                var value = _controlPath.GetValue(_control);
                if (_toSource != null)
                {
                    value = _toSource(value);
                }

                written = !Equals(_sourcePath.GetValue(_source), value) && _sourcePath.SetValue(_source, value);
            }
            finally
            {
                _updating = false;
            }

            if (written && _source is ICommandViewModel viewModel)
            {
                viewModel.UpdateState();
            }
        }

        protected override void Unhook()
        {
            if (_source is INotifyPropertyChanged notifier)
            {
                notifier.PropertyChanged -= Source_PropertyChanged;
            }

            if (_changedEvent != null)
            {
                _changedEvent.RemoveEventHandler(_eventOwner, _changedHandler);
            }
        }

        private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _sourcePath.FirstName || e.PropertyName == _sourcePath.LastName)
            {
                UpdateTarget();
            }
        }

        private void Control_Changed(object sender, EventArgs e)
        {
            try
            {
                UpdateSource();
            }
            catch (TargetInvocationException)
            {
                // A value the view model refuses stays in the control; validation reports it.
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
        }
    }
}
