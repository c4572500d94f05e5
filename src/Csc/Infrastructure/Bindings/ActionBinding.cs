/*
 * Runs a callback on behalf of a view model. The constructor runs it once; then, if the source
 * raises PropertyChanged, it runs again on each matching notice until the binding is disposed and
 * the handler removed. A source without change notices gets only the single run.
 */
using System;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Runs an action when bound and whenever the view model announces the property (or all
    /// properties).
    /// </summary>
    public class ActionBinding : BindingBase
    {
        private readonly INotifyPropertyChanged _source;
        private readonly string _propertyName;
        private readonly Action _action;

        internal ActionBinding(object source, string propertyName, Action action)
        {
            _source = source as INotifyPropertyChanged;
            _propertyName = propertyName;
            _action = action ?? throw new ArgumentNullException(nameof(action));
            if (_source != null)
            {
                _source.PropertyChanged += Source_PropertyChanged;
            }

            // The action runs before the constructor returns, so it must already work with the
            // view model's current state.
            UpdateTarget();
        }

        public override void UpdateTarget()
        {
            // An update requested after Dispose does nothing.
            if (!IsDisposed)
            {
                _action();
            }
        }

        protected override void Unhook()
        {
            if (_source != null)
            {
                _source.PropertyChanged -= Source_PropertyChanged;
            }
        }

        private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Without a property name every change counts.
            if (_propertyName == null || string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _propertyName)
            {
                UpdateTarget();
            }
        }
    }
}
