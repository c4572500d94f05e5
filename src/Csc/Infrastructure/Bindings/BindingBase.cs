/*
 * Base of every binding held by ControlBindings. A subclass pushes view model state to its control
 * in UpdateTarget and removes its own event handlers in Unhook, which Dispose calls once. The
 * Add... members forward to the owning ControlBindings, so a new binding can be added from the one
 * just returned, as in AddBinding(...).AddCommandBinding(...). Owner must be set before any of
 * them is called.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// One link held by ControlBindings; disposing it unhooks it from the objects it links. The
    /// Add... methods add further bindings to the same ControlBindings, so calls can be chained.
    /// </summary>
    public abstract class BindingBase : IDisposable
    {
        /// <summary>
        /// Set by Dispose; subclasses check it so that no work runs after their handlers are gone.
        /// </summary>
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// The ControlBindings that holds this binding.
        /// </summary>
        internal ControlBindings Owner { get; set; }

        /// <summary>
        /// Moves the view model's current state to the control.
        /// </summary>
        public abstract void UpdateTarget();

        public void Dispose()
        {
            // Unhook runs at most once, however often Dispose is called.
            if (IsDisposed)
            {
                return;
            }

            // The flag is set before Unhook, so an UpdateTarget reached during unhooking already
            // sees the binding as disposed.
            IsDisposed = true;
            Unhook();
        }

        /// <summary>
        /// The Add... methods below add to the ControlBindings holding this binding (see there).
        /// </summary>
        public PropertyBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> formatter = null, Func<TControlProperty, TViewModelProperty> parser = null,
            DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged, bool ignoreMode = false)
        {
            // The formatter and parser convert between the view model's and the control's property
            // types; these and the update settings are passed to ControlBindings unchanged.
            return GetOwner().AddBinding(control, controlProperty, viewModel, viewModelProperty, formatter, parser, updateMode, ignoreMode);
        }

        public PropertyBinding AddNotifyPropertyChangedBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null, Func<TControlProperty, TViewModelProperty> toViewModel = null,
            ControlUpdateMode targetUpdateMode = ControlUpdateMode.OnPropertyChanged, ControlUpdateMode sourceUpdateMode = ControlUpdateMode.OnPropertyChanged)
        {
            // The converters in both directions and both ControlUpdateMode values are passed to
            // ControlBindings as given.
            return GetOwner().AddNotifyPropertyChangedBinding(control, controlProperty, viewModel, viewModelProperty, toControl, toViewModel,
                targetUpdateMode, sourceUpdateMode);
        }

        public PropertyBinding AddOneWayBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null)
        {
            // The one-way forms take only the conversion toward the control.
            return GetOwner().AddOneWayBinding(control, controlProperty, viewModel, viewModelProperty, toControl);
        }

        public PropertyBinding AddOneWayNotifyPropertyChangedBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            TControl control, Expression<Func<TControl, TControlProperty>> controlProperty,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelProperty,
            Func<TViewModelProperty, TControlProperty> toControl = null)
        {
            return GetOwner().AddOneWayNotifyPropertyChangedBinding(control, controlProperty, viewModel, viewModelProperty, toControl);
        }

        public CommandBinding AddCommandBinding(object control, ICommand command, BindingOptions options = BindingOptions.Default, object param = null)
        {
            // param becomes the command parameter, and the options go on to the new
            // CommandBinding.
            return GetOwner().AddCommandBinding(control, command, options, param);
        }

        public CommandBinding AddCommandBinding<TControl, TViewModel, TCommand>(TControl control, TViewModel viewModel,
            Expression<Func<TViewModel, TCommand>> commandProperty, params BindingOptions[] options)
            where TCommand : ICommand
        {
            // Here the command is named by a view model property expression, and the options array
            // is passed on as given.
            return GetOwner().AddCommandBinding(control, viewModel, commandProperty, options);
        }

        /// <summary>
        /// Called once from Dispose. It must remove every handler the binding added, so the linked
        /// objects no longer hold or call it.
        /// </summary>
        protected abstract void Unhook();

        private ControlBindings GetOwner()
        {
            // When Owner is unset, every chained Add... call throws InvalidOperationException.
            return Owner ?? throw new InvalidOperationException("The binding is not held by a ControlBindings.");
        }
    }
}
