using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The bindings of one view: property bindings between its controls and view models, command
    /// bindings of its buttons, action bindings, and registered helpers (other ControlBindings,
    /// error providers) that are disposed with them. Clear disposes them all.
    /// </summary>
    public class ControlBindings : IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();

        public ControlBindings(Control owner)
        {
            Owner = owner;
        }

        public Control Owner { get; }

        public int Count => _items.Count;

        /// <summary>
        /// Two-way binding: formatter converts the view-model value for the control and parser the
        /// control value for the view model, when given. ignoreMode is taken for the callers'
        /// sake; the binding follows updateMode either way.
        /// </summary>
        public PropertyBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> formatter = null, Func<TControlProperty, TViewModelProperty> parser = null,
            DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged, bool ignoreMode = false)
        {
            return Add(new PropertyBinding(control, MemberPath.From(controlProperty), viewModel, MemberPath.From(viewModelProperty),
                Wrap(formatter), Wrap(parser), true, true, updateMode));
        }

        /// <summary>
        /// Two-way binding that writes the control value to the view model as
        /// <paramref name="dataSourceUpdateMode"/> says; formatter converts the view-model value
        /// for the control when given.
        /// </summary>
        public PropertyBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> formatter, DataSourceUpdateMode dataSourceUpdateMode)
        {
            return AddBinding(control, controlProperty, viewModel, viewModelProperty, formatter, null, dataSourceUpdateMode);
        }

        public PropertyBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            DataSourceUpdateMode dataSourceUpdateMode, bool ignoreMode = false)
        {
            return AddBinding(control, controlProperty, viewModel, viewModelProperty, null, null, dataSourceUpdateMode, ignoreMode);
        }

        /// <summary>
        /// Two-way binding following PropertyChanged on the view model and "{Property}Changed" on the
        /// target.
        /// </summary>
        public PropertyBinding AddNotifyPropertyChangedBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null, Func<TControlProperty, TViewModelProperty> toViewModel = null,
            ControlUpdateMode targetUpdateMode = ControlUpdateMode.OnPropertyChanged, ControlUpdateMode sourceUpdateMode = ControlUpdateMode.OnPropertyChanged)
        {
            return Add(new PropertyBinding(control, MemberPath.From(controlProperty), viewModel, MemberPath.From(viewModelProperty),
                Wrap(toControl), Wrap(toViewModel), targetUpdateMode == ControlUpdateMode.OnPropertyChanged,
                sourceUpdateMode == ControlUpdateMode.OnPropertyChanged, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// One-way binding: view-model values go to the control only.
        /// </summary>
        public PropertyBinding AddOneWayBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null)
        {
            return Add(new PropertyBinding(control, MemberPath.From(controlProperty), viewModel, MemberPath.From(viewModelProperty),
                Wrap(toControl), null, true, false, DataSourceUpdateMode.Never));
        }

        public PropertyBinding AddOneWayNotifyPropertyChangedBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null)
        {
            return AddOneWayBinding(control, controlProperty, viewModel, viewModelProperty, toControl);
        }

        /// <summary>
        /// Binds a clickable control to a command, run with parameter.
        /// </summary>
        public CommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options = BindingOptions.Default, object param = null)
        {
            return Add(new CommandBinding(control, command, options, param, null));
        }

        /// <summary>
        /// Binds a clickable control to the command a view-model property holds; the binding follows
        /// the property when it is replaced.
        /// </summary>
        public CommandBinding AddCommandBinding<TControl, TViewModel, TCommand>(TControl control, TViewModel viewModel,
            Expression<Func<TViewModel, TCommand>> commandProperty, params BindingOptions[] options)
            where TCommand : ICommand
        {
            var flags = options.Aggregate(BindingOptions.Default, (a, b) => a | b);
            var command = commandProperty.Compile()(viewModel);
            return Add(new CommandBinding(control, command, flags, null, viewModel as ICommandViewModel));
        }

        /// <summary>
        /// Binds a clickable control to the command a view-model property holds, following the
        /// property: each time it is announced the control is bound to the command it now holds and
        /// <paramref name="commandChanged"/> runs with it (also once now).
        /// </summary>
        public ActionBinding AddCommandBinding<TControl, TViewModel, TCommand>(TControl control, TViewModel viewModel,
            Expression<Func<TViewModel, TCommand>> commandProperty, Action<TCommand> commandChanged, params BindingOptions[] options)
            where TCommand : ICommand
        {
            var flags = options.Aggregate(BindingOptions.Default, (a, b) => a | b);
            var getter = commandProperty.Compile();
            var path = MemberPath.From(commandProperty);
            CommandBinding current = null;
            return Add(new ActionBinding(viewModel, path.FirstName, () =>
            {
                if (current != null)
                {
                    current.Dispose();
                    _items.Remove(current);
                }

                var command = getter(viewModel);
                current = Add(new CommandBinding(control, command, flags, null, viewModel as ICommandViewModel));
                commandChanged?.Invoke(command);
            }));
        }

        /// <summary>
        /// Runs action(control, viewModel) now and whenever the view model announces a change.
        /// </summary>
        public ActionBinding AddActionBinding<TControl, TViewModel>(TControl control, TViewModel viewModel, Action<TControl, TViewModel> action)
        {
            return Add(new ActionBinding(viewModel, null, () => action(control, viewModel)));
        }

        /// <summary>
        /// Runs action(control, viewModel) now and whenever the view model announces the property.
        /// </summary>
        public ActionBinding AddActionBinding<TControl, TViewModel, TProperty>(TControl control, TViewModel viewModel,
            Expression<Func<TViewModel, TProperty>> property, Action<TControl, TViewModel> action)
        {
            var path = MemberPath.From(property);
            return Add(new ActionBinding(viewModel, path.FirstName, () => action(control, viewModel)));
        }

        /// <summary>
        /// Runs action(control, value) now and whenever the view model announces the property.
        /// </summary>
        public ActionBinding AddActionPropertyBinding<TControl, TViewModel, TProperty>(TControl control, TViewModel viewModel,
            Expression<Func<TViewModel, TProperty>> property, Action<TControl, TProperty> action)
        {
            var path = MemberPath.From(property);
            var getter = property.Compile();
            return Add(new ActionBinding(viewModel, path.FirstName, () => action(control, getter(viewModel))));
        }

        /// <summary>
        /// Keeps a helper (for instance another ControlBindings or an error provider) to dispose with
        /// the bindings.
        /// </summary>
        public void Register(IDisposable item)
        {
            if (item != null && !_items.Contains(item))
            {
                _items.Add(item);
            }
        }

        public void Unregister(IDisposable item)
        {
            _items.Remove(item);
        }

        /// <summary>
        /// The controls bound to the property of viewModel.
        /// </summary>
        public IEnumerable<object> GetControls(object viewModel, string propertyName)
        {
            return _items.OfType<PropertyBinding>().Select(x => x.GetControl(viewModel, propertyName)).Where(x => x != null);
        }

        /// <summary>
        /// Moves every view-model value to its control again.
        /// </summary>
        public void UpdateTargets()
        {
            foreach (var binding in _items.OfType<BindingBase>().ToArray())
            {
                binding.UpdateTarget();
            }
        }

        /// <summary>
        /// Disposes every binding and registered helper.
        /// </summary>
        public void Clear()
        {
            var items = _items.ToArray();
            _items.Clear();
            foreach (var item in items)
            {
                item.Dispose();
            }
        }

        public void Dispose()
        {
            Clear();
        }

        private T Add<T>(T binding) where T : IDisposable
        {
            _items.Add(binding);
            if (binding is BindingBase added)
            {
                added.Owner = this;
            }

            return binding;
        }

        private static Func<object, object> Wrap<TIn, TOut>(Func<TIn, TOut> converter)
        {
            if (converter == null)
            {
                return null;
            }

            return value =>
            {
                ValueConverter.TryConvert(value, typeof(TIn), out var input);
                return converter((TIn)input);
            };
        }
    }
}
