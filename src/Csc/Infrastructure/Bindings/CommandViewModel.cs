using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the properties it sets, and on
    /// UpdateState refreshes its commands (CanExecuteChanged of every ICommand property), announces
    /// the registered dependent properties and raises StateChanged.
    /// </summary>
    public class CommandViewModel : ViewModel, ICommandViewModel, IViewModel, IDisposable, ISupportUpdate
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> CommandProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> NotifyingProperties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        private readonly List<string> _registeredProperties = new List<string>();
        private int _updateSuspendCount;

        public CommandViewModel()
        {
            RaiseEmptyPropertyChanged = true;
        }

        public event EventHandler StateChanged;

        /// <summary>
        /// Raised at the start of every UpdateState, before the commands are refreshed, so
        /// handlers can bring dependent state up to date.
        /// </summary>
        public event EventHandler Updating;

        /// <summary>
        /// Raised at the end of UpdateState, after the commands and properties were announced.
        /// </summary>
        public event EventHandler Updating2;

        /// <summary>
        /// When true (the default), UpdateState also raises PropertyChanged with an empty name, so
        /// bindings re-read every property.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool RaiseEmptyPropertyChanged { get; set; }

        /// <summary>
        /// True between SuspendUpdates and the matching ResumeUpdates; UpdateState then does nothing.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsUpdateSuspended => _updateSuspendCount > 0;

        /// <summary>
        /// Announces a change of the state: commands re-read CanExecute, registered properties are
        /// announced, then StateChanged is raised.
        /// </summary>
        public virtual void UpdateState()
        {
            if (IsUpdateSuspended)
            {
                return;
            }

            OnUpdatingState();
            NotifyCommands();
            foreach (var name in _registeredProperties.ToArray())
            {
                OnPropertyChanged(name);
            }

            if (RaiseEmptyPropertyChanged)
            {
                OnPropertyChanged(string.Empty);
            }

            OnStateChanged();
            Updating2?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called after a property setter changed a value; same as UpdateState.
        /// </summary>
        public void Update()
        {
            UpdateState();
        }

        /// <summary>
        /// Raises CanExecuteChanged on every command the view model offers as a property.
        /// </summary>
        public virtual void NotifyCommands()
        {
            var properties = CommandProperties.GetOrAdd(GetType(), t => t
                .GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => typeof(ICommand).IsAssignableFrom(p.PropertyType) && p.CanRead && p.GetIndexParameters().Length == 0)
                .ToArray());
            foreach (var property in properties)
            {
                (property.GetValue(this) as ICommand)?.SetCanExecute();
            }
        }

        /// <summary>
        /// Raises PropertyChanged for every public property (fireChanging: then runs UpdateState).
        /// </summary>
        public void NotifyProperties(bool fireChanging = false)
        {
            var properties = NotifyingProperties.GetOrAdd(GetType(), t => t
                .GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.GetIndexParameters().Length == 0)
                .ToArray());
            foreach (var property in properties)
            {
                OnPropertyChanged(property.Name);
            }

            if (fireChanging)
            {
                UpdateState();
            }
        }

        public void SuspendUpdates()
        {
            _updateSuspendCount++;
        }

        /// <summary>
        /// Ends a SuspendUpdates; the last one runs UpdateState.
        /// </summary>
        public void ResumeUpdates()
        {
            if (_updateSuspendCount == 0)
            {
                return;
            }

            _updateSuspendCount--;
            if (_updateSuspendCount == 0)
            {
                UpdateState();
            }
        }

        /// <summary>
        /// Ends a SuspendUpdates; the last one runs UpdateState when <paramref name="update"/> is
        /// true.
        /// </summary>
        public void ResumeUpdates(bool update)
        {
            if (update)
            {
                ResumeUpdates();
            }
            else if (_updateSuspendCount > 0)
            {
                _updateSuspendCount--;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Registers a property computed from others, announced on every UpdateState.
        /// </summary>
        protected void RegisterProperty<T>(Expression<Func<T>> property)
        {
            AddRegisteredProperty(ReflectionHelpers.GetPropertyName(property));
        }

        protected void RegisterProperty<TViewModel, T>(Expression<Func<TViewModel, T>> property)
        {
            AddRegisteredProperty(ReflectionHelpers.GetPropertyName(property));
        }

        /// <summary>
        /// Registers the property named by <paramref name="property"/> (whose parameter is not
        /// used) and, with <paramref name="notifyNow"/>, announces it at once.
        /// </summary>
        protected void RegisterProperty<T>(Expression<Func<object, T>> property, bool notifyNow)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            AddRegisteredProperty(name);
            if (notifyNow)
            {
                OnPropertyChanged(name);
            }
        }

        /// <summary>
        /// Registers the property (see above) and, with <paramref name="notifyNow"/>, announces it
        /// at once.
        /// </summary>
        protected void RegisterProperty<TViewModel, T>(Expression<Func<TViewModel, T>> property, bool notifyNow)
        {
            var name = ReflectionHelpers.GetPropertyName(property);
            AddRegisteredProperty(name);
            if (notifyNow)
            {
                OnPropertyChanged(name);
            }
        }

        /// <summary>
        /// Sets the field and announces the property when the value differs; true when it did.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// SetField, then UpdateState when the value changed.
        /// </summary>
        protected bool SetField2<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!SetField(ref field, value, propertyName))
            {
                return false;
            }

            UpdateState();
            return true;
        }

        /// <summary>
        /// Sets a value kept elsewhere (read by <paramref name="getter"/>, written by
        /// <paramref name="setter"/>) when it differs, announces the property and updates the
        /// state; true when it changed.
        /// </summary>
        protected bool SetProperty2<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(getter(), value))
            {
                return false;
            }

            setter(value);
            OnPropertyChanged(propertyName);
            UpdateState();
            return true;
        }

        /// <summary>
        /// The same as the SetProperty2 of a value kept elsewhere.
        /// </summary>
        protected bool SetProperty<T>(Func<T> getter, Action<T> setter, T value, [CallerMemberName] string propertyName = null)
        {
            return SetProperty2(getter, setter, value, propertyName);
        }

        /// <summary>
        /// SetField2: sets the field, announces the property and updates the state.
        /// </summary>
        protected new bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return SetField2(ref field, value, propertyName);
        }

        protected bool SetProperty2<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            return SetField2(ref field, value, propertyName);
        }

        protected void OnPropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(ReflectionHelpers.GetPropertyName(property));
        }

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Runs at the start of UpdateState, before the commands are refreshed.
        /// </summary>
        protected virtual void OnUpdatingState()
        {
            Updating?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnStateChanged()
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        private void AddRegisteredProperty(string name)
        {
            if (!_registeredProperties.Contains(name))
            {
                _registeredProperties.Add(name);
            }
        }
    }
}
