using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that knows whether it was edited. The values of its [TrackChanges] properties and
    /// fields (and of the members given to TrackChanges) are kept at ResetChanges; DetectChanges compares
    /// the current values with them, asks the registered sub-models and IsChanged delegates, and
    /// sets IsChanged. UpdateState detects changes first, so a view model is up to date after each
    /// edit its view reports.
    /// </summary>
    public class ChangeableViewModel : ValidatableViewModel, IChangeable
    {
        private static readonly ConcurrentDictionary<Type, TrackedMember[]> TrackedProperties = new ConcurrentDictionary<Type, TrackedMember[]>();

        private readonly List<TrackedMember> _extraMembers = new List<TrackedMember>();
        private readonly Dictionary<string, object> _originalValues = new Dictionary<string, object>();
        private readonly HashSet<string> _changedProperties = new HashSet<string>();
        private readonly List<KeyValuePair<string, Func<object>>> _subModels = new List<KeyValuePair<string, Func<object>>>();
        private readonly List<KeyValuePair<string, Func<bool>>> _isChangedDelegates = new List<KeyValuePair<string, Func<bool>>>();
        private readonly List<Action> _resetChangesDelegates = new List<Action>();
        private readonly bool _autoInitialize = true;
        private bool _initialized;
        private int _initializerCount;
        private bool _isChanged;
        private bool _detecting;

        public ChangeableViewModel()
        {
        }

        /// <summary>
        /// With initializeTrackChanges false, the original values are taken only by
        /// InitializeTrackChanges or ResetChanges (until then nothing counts as changed), for a view
        /// model whose tracked getters cannot run before it is filled.
        /// </summary>
        protected ChangeableViewModel(bool initializeTrackChanges)
        {
            _autoInitialize = initializeTrackChanges;
        }

        /// <summary>
        /// Raised when IsChanged changes.
        /// </summary>
        public event EventHandler IsChangedChanged;

        /// <summary>
        /// Raised at the start of DetectChanges.
        /// </summary>
        public event EventHandler DetectingChanges;

        /// <summary>
        /// Raised within ResetChanges, before the original values are taken.
        /// </summary>
        public event EventHandler ChangesReset;

        [NotifyPropertyChanged(false)]
        public bool IsChanged
        {
            get => _isChanged;
            protected set
            {
                if (_isChanged == value)
                {
                    return;
                }

                _isChanged = value;
                OnPropertyChanged(nameof(IsChanged));
                IsChangedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// True while an <see cref="Initializer"/> of this view model is alive: its values are
        /// being loaded, so changes are not detected and the state is not updated.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsInitializing => _initializerCount > 0;

        internal void BeginInitialize()
        {
            _initializerCount++;
            SuspendUpdates();
        }

        internal void EndInitialize()
        {
            if (_initializerCount == 0)
            {
                return;
            }

            _initializerCount--;
            ResumeUpdates();
        }

        /// <summary>
        /// Compares the tracked values with their original values and updates IsChanged.
        /// </summary>
        public virtual void DetectChanges()
        {
            if (_detecting || IsInitializing)
            {
                return;
            }

            _detecting = true;
            try
            {
                DetectingChanges?.Invoke(this, EventArgs.Empty);
                if (_autoInitialize)
                {
                    InitializeTrackChanges();
                }

                _changedProperties.Clear();
                foreach (var member in _initialized ? GetTrackedMembers() : Enumerable.Empty<TrackedMember>())
                {
                    if (member.IsManual)
                    {
                        continue;
                    }

                    _originalValues.TryGetValue(member.Name, out var original);
                    if (member.IsChanged(this, original))
                    {
                        _changedProperties.Add(member.Name);
                    }
                }

                var changed = _changedProperties.Count > 0;
                foreach (var subModel in GetSubModels().OfType<IChangeable>())
                {
                    (subModel as ChangeableViewModel)?.DetectChanges();
                    changed |= subModel.IsChanged;
                }

                foreach (var isChanged in _isChangedDelegates.ToArray())
                {
                    if (isChanged.Value())
                    {
                        changed = true;
                        if (isChanged.Key != null)
                        {
                            _changedProperties.Add(isChanged.Key);
                        }
                    }
                }

                IsChanged = changed;
            }
            finally
            {
                _detecting = false;
            }
        }

        /// <summary>
        /// Makes the current values the original ones, so the view model is unchanged. The sub-models, the reset
        /// delegates, OnReset and ChangesReset run first: what they clear (a tracked "list changed" flag) is then
        /// kept as unchanged.
        /// </summary>
        public virtual void ResetChanges()
        {
            _initialized = true;
            foreach (var subModel in GetSubModels().OfType<IChangeable>())
            {
                subModel.ResetChanges();
            }

            foreach (var reset in _resetChangesDelegates.ToArray())
            {
                reset();
            }

            OnReset();
            ChangesReset?.Invoke(this, EventArgs.Empty);
            foreach (var member in GetTrackedMembers())
            {
                _originalValues[member.Name] = member.Snapshot(this);
            }

            _changedProperties.Clear();
            IsChanged = false;
        }

        /// <summary>
        /// Whether the view model has changes (same as IsChanged).
        /// </summary>
        public bool GetHasChanges()
        {
            return IsChanged;
        }

        /// <summary>
        /// Whether the part named <paramref name="category"/> has changes: the sub-model registered
        /// under that name (see RegisterSubModel); no name means the whole view model.
        /// </summary>
        public bool GetHasChanges(string category)
        {
            if (string.IsNullOrEmpty(category))
            {
                return IsChanged;
            }

            return Children.Any(x => x.Key == category && x.Value is IChangeable changeable && changeable.IsChanged);
        }

        /// <summary>
        /// True when the tracked property differs from its original value.
        /// </summary>
        public bool IsPropertyChanged<T>(Expression<Func<T>> property)
        {
            return IsPropertyChanged(ReflectionHelpers.GetPropertyName(property));
        }

        /// <summary>
        /// True when the tracked property differs from its original value.
        /// </summary>
        public bool IsPropertyChanged(string propertyName)
        {
            foreach (var isChanged in _isChangedDelegates.Where(x => x.Key == propertyName && propertyName != null))
            {
                if (isChanged.Value())
                {
                    return true;
                }
            }

            var member = GetTrackedMembers().FirstOrDefault(x => x.Name == propertyName);
            if (member == null || (!_initialized && !_autoInitialize))
            {
                return false;
            }

            InitializeTrackChanges();
            _originalValues.TryGetValue(propertyName, out var original);
            return member.IsChanged(this, original);
        }

        /// <summary>
        /// The value the tracked property had at the last ResetChanges.
        /// </summary>
        public bool TryGetOriginalValue(string propertyName, out object value)
        {
            InitializeTrackChanges();
            if (_originalValues.TryGetValue(propertyName, out var original))
            {
                value = original is Snapshot snapshot ? snapshot.Value : original;
                return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// Makes the property's current value its original one.
        /// </summary>
        public void ResetOriginalValue(string propertyName)
        {
            var member = GetTrackedMembers().FirstOrDefault(x => x.Name == propertyName);
            if (member == null)
            {
                return;
            }

            InitializeTrackChanges();
            _originalValues[propertyName] = member.Snapshot(this);
        }

        public override void UpdateState()
        {
            if (IsUpdateSuspended)
            {
                return;
            }

            DetectChanges();
            base.UpdateState();
        }

        /// <summary>
        /// Takes the original values now, unless ResetChanges already did.
        /// </summary>
        protected void InitializeTrackChanges()
        {
            if (_initialized)
            {
                return;
            }

            _initialized = true;
            foreach (var member in GetTrackedMembers())
            {
                _originalValues[member.Name] = member.Initial(this);
            }
        }

        /// <summary>
        /// Tracks a member that carries no [TrackChanges], such as a backing field.
        /// </summary>
        protected void TrackChanges<T>(Expression<Func<T>> member, TrackChangesDetectionOptions options = TrackChangesDetectionOptions.Default)
        {
            var name = ReflectionHelpers.GetPropertyName(member);
            var getter = member.Compile();
            var tracked = new TrackedMember(name, _ => getter(), new TrackChangesAttribute(options));
            _extraMembers.RemoveAll(x => x.Name == name);
            _extraMembers.Add(tracked);
            if (_initialized)
            {
                _originalValues[name] = tracked.Snapshot(this);
            }
        }

        /// <summary>
        /// A nested view model whose changes and broken rules count as this one's.
        /// </summary>
        protected void RegisterSubModel<T>(Expression<Func<T>> subModel)
        {
            var name = ReflectionHelpers.GetPropertyName(subModel);
            var getter = subModel.Compile();
            AddSubModel(name, () => getter());
        }

        protected void RegisterSubModel(string name, object subModel)
        {
            AddSubModel(name, () => subModel);
        }

        protected void UnregisterSubModel(string name)
        {
            _subModels.RemoveAll(x => x.Key == name);
        }

        /// <summary>
        /// The registered sub-models that are set, by name (in the order they were registered).
        /// </summary>
        protected IReadOnlyDictionary<string, object> Children
        {
            get
            {
                var children = new Dictionary<string, object>();
                foreach (var subModel in _subModels.ToArray())
                {
                    var value = subModel.Value();
                    if (subModel.Key != null && value != null && !ReferenceEquals(value, this))
                    {
                        children[subModel.Key] = value;
                    }
                }

                return children;
            }
        }

        /// <summary>
        /// Sets a sub-model field: the new value replaces the old one among the sub-models.
        /// </summary>
        protected bool SetSubmodel<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!SetField(ref field, value, propertyName))
            {
                return false;
            }

            UnregisterSubModel(propertyName);
            if (value != null)
            {
                RegisterSubModel(propertyName, value);
            }

            UpdateState();
            return true;
        }

        /// <summary>
        /// Adds a check that makes the view model changed while it returns true.
        /// </summary>
        protected void RegisterGetIsChangedDelegate(Func<bool> isChanged)
        {
            RegisterGetIsChangedDelegate(isChanged, null);
        }

        /// <summary>
        /// The same, the check also telling whether the property named
        /// <paramref name="propertyName"/> is changed.
        /// </summary>
        protected void RegisterGetIsChangedDelegate(Func<bool> isChanged, string propertyName)
        {
            if (isChanged != null)
            {
                _isChangedDelegates.Add(new KeyValuePair<string, Func<bool>>(propertyName, isChanged));
            }
        }

        /// <summary>
        /// Adds an action ResetChanges runs.
        /// </summary>
        protected void RegisterResetChangesDelegate(Action resetChanges)
        {
            if (resetChanges != null)
            {
                _resetChangesDelegates.Add(resetChanges);
            }
        }

        /// <summary>
        /// Runs within ResetChanges, before the original values are taken.
        /// </summary>
        protected virtual void OnReset()
        {
        }

        protected override ValidationResult DoValidation(bool force)
        {
            var result = base.DoValidation(force);
            foreach (var subModel in GetSubModels().OfType<ValidatableViewModel>())
            {
                if (!subModel.CanValidate)
                {
                    continue;
                }

                subModel.Validate();
                foreach (var error in subModel.LastValidationResult.ValidationErrors)
                {
                    result.ValidationErrors.Add(error);
                }
            }

            return result;
        }

        private void AddSubModel(string name, Func<object> getter)
        {
            _subModels.RemoveAll(x => x.Key == name);
            _subModels.Add(new KeyValuePair<string, Func<object>>(name, getter));
        }

        private IEnumerable<object> GetSubModels()
        {
            return _subModels.ToArray().Select(x => x.Value()).Where(x => x != null && !ReferenceEquals(x, this));
        }

        private IEnumerable<TrackedMember> GetTrackedMembers()
        {
            return TrackedProperties.GetOrAdd(GetType(), FindTrackedProperties).Concat(_extraMembers);
        }

        /// <summary>
        /// The [TrackChanges] properties and fields (a base class's private fields too) of the type.
        /// </summary>
        private static TrackedMember[] FindTrackedProperties(Type type)
        {
            var fields = new List<FieldInfo>();
            for (var declaring = type; declaring != null; declaring = declaring.BaseType)
            {
                fields.AddRange(declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            }

            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .Select(p => new { p.Name, Getter = (Func<object, object>)p.GetValue, Attribute = p.GetCustomAttribute<TrackChangesAttribute>(true) })
                .Concat(fields.Select(f => new { f.Name, Getter = (Func<object, object>)f.GetValue, Attribute = f.GetCustomAttribute<TrackChangesAttribute>() }))
                .Where(x => x.Attribute != null)
                .GroupBy(x => x.Name)
                .Select(g => g.First())
                .Select(x => new TrackedMember(x.Name, x.Getter, x.Attribute))
                .ToArray();
        }

        /// <summary>
        /// A kept value: for sequences the items at the time (and for Deep also their property
        /// values), so changes inside a list are seen.
        /// </summary>
        private sealed class Snapshot
        {
            public object Value;
            public List<object> Items;
            public List<object[]> ItemProperties;
        }

        private sealed class TrackedMember
        {
            private readonly Func<object, object> _getter;
            private readonly TrackChangesAttribute _attribute;
            private readonly object _comparer;

            public TrackedMember(string name, Func<object, object> getter, TrackChangesAttribute attribute)
            {
                Name = name;
                _getter = getter;
                _attribute = attribute;
                if (attribute.EqualityComparerType != null)
                {
                    _comparer = Activator.CreateInstance(attribute.EqualityComparerType);
                }
            }

            public string Name { get; }

            public bool IsManual => Has(TrackChangesDetectionOptions.Manually) || Has(TrackChangesDetectionOptions.DoNotTrackChangeState);

            private bool Deep => Has(TrackChangesDetectionOptions.Deep) || Has(TrackChangesDetectionOptions.IncludeSubProperties);

            public object Initial(object owner)
            {
                if (!_attribute.ReadOnRegistration || _attribute.DefaultValue != null)
                {
                    return new Snapshot { Value = _attribute.DefaultValue };
                }

                return Snapshot(owner);
            }

            public object Snapshot(object owner)
            {
                var value = _getter(owner);
                var snapshot = new Snapshot { Value = value };
                if (value is IEnumerable sequence && !(value is string) && _comparer == null)
                {
                    snapshot.Items = sequence.Cast<object>().ToList();
                    if (Deep)
                    {
                        snapshot.ItemProperties = snapshot.Items.Select(ReadProperties).ToList();
                    }
                }

                return snapshot;
            }

            public bool IsChanged(object owner, object original)
            {
                var snapshot = original as Snapshot ?? new Snapshot();
                var current = _getter(owner);
                if (current is IChangeable changeable && !ReferenceEquals(changeable, owner) && ReferenceEquals(current, snapshot.Value))
                {
                    (changeable as ChangeableViewModel)?.DetectChanges();
                    return changeable.IsChanged;
                }

                if (_comparer != null)
                {
                    return !ComparerEquals(snapshot.Value, current);
                }

                if (snapshot.Items != null || (current is IEnumerable && !(current is string)))
                {
                    var before = snapshot.Items ?? (snapshot.Value == null && TreatNullAsEmpty ? new List<object>() : null);
                    var now = current is IEnumerable items && !(current is string) ? items.Cast<object>().ToList() : null;
                    if (now == null && TreatNullAsEmpty)
                    {
                        now = new List<object>();
                    }

                    if (before == null || now == null)
                    {
                        return !(before == null && now == null);
                    }

                    if (!before.SequenceEqual(now))
                    {
                        return true;
                    }

                    return snapshot.ItemProperties != null
                           && !snapshot.ItemProperties.Zip(now.Select(ReadProperties), (a, b) => a.SequenceEqual(b)).All(x => x);
                }

                var old = snapshot.Value;
                if (TreatNullAsEmpty && (old is string || current is string || old == null || current == null))
                {
                    old = old ?? string.Empty;
                    current = current ?? string.Empty;
                }

                if (Has(TrackChangesDetectionOptions.ReferenceEquality))
                {
                    return !ReferenceEquals(old, current);
                }

                return !Equals(old, current);
            }

            private bool TreatNullAsEmpty => Has(TrackChangesDetectionOptions.TreatNullAsEmpty) || Has(TrackChangesDetectionOptions.NotNull);

            private bool Has(TrackChangesDetectionOptions option)
            {
                return option != 0 && (_attribute.Options & option) == option;
            }

            private bool ComparerEquals(object x, object y)
            {
                if (_comparer is IEqualityComparer comparer)
                {
                    return comparer.Equals(x, y);
                }

                var method = _comparer.GetType().GetMethods()
                    .FirstOrDefault(m => m.Name == "Equals" && m.GetParameters().Length == 2);
                return method != null ? (bool)method.Invoke(_comparer, new[] { x, y }) : Equals(x, y);
            }

            private static object[] ReadProperties(object item)
            {
                if (item == null)
                {
                    return Array.Empty<object>();
                }

                var type = item.GetType();
                if (type.IsPrimitive || item is string || type.IsEnum)
                {
                    return new[] { item };
                }

                return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                    .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                    .Select(p =>
                    {
                        try
                        {
                            return p.GetValue(item);
                        }
                        catch (TargetInvocationException)
                        {
                            return null;
                        }
                    })
                    .ToArray();
            }
        }
    }
}
