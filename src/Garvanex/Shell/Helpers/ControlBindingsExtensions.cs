/*
 * Extension methods that wire view-model properties to editor controls through ControlBindings,
 * and a helper that clears a pending validation-cancel state on the focused control. Each Bind
 * method reads the property name from the selector expression once. It then registers one-way
 * bindings for display text and, where relevant, the icon, plus a binding that drives the
 * control's IsChanged from ChangeableViewModel.IsPropertyChanged. BindFlag is the exception: it
 * registers a two-way binding between a check box and one bit of an enum property. Icons come from
 * ImageHelper, and the resource icons also read the current session's data cache.
 */
using CentralServer;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Properties;
using DevExpress.Utils.Controls;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// The identifier Bind methods display an id as formatted text. All of them treat 0 or the type
    /// default as "no object", except BindServerStorageId, which accepts 0.
    /// </summary>
    public static class ControlBindingsExtensions
    {
        /// <summary>
        /// Shows a device model id through the device model formatter and marks the editor changed
        /// when the view model reports that property as modified; no icon is bound.
        /// </summary>
        public static void BindDeviceModelId<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            // The name is resolved here, outside the lambda, so each IsChanged refresh only does a
            // name lookup instead of walking the expression again.
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayBinding(
                textEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => x.FormatWith(Formatters.DeviceModelDisplayNameFormatter, null));
            // The lambda ignores the property value and asks the view model for the named
            // property's changed state; the binding serves only to re-evaluate it on each
            // notification for that property.
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// The CSObjectTypes argument does two jobs: its name is handed to the formatter, and it
        /// picks the one icon shown for any nonzero id.
        /// </summary>
        public static void BindCsObjectId<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            CSObjectTypes csObjectTypes)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayBinding(
                textEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => x.FormatWith(Formatters.CsObjectFormatter, csObjectTypes.ToString()));
            // Worked cases: null or 0 gives no icon, while 42 gives the fixed icon for
            // csObjectTypes. The default check runs before the cast, so a null nullable is never
            // unboxed. The property must box to an int, because the (int)(object) cast unboxes it
            // directly.
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.Image,
                vm,
                viewModelPropertySelector,
                x => !Equals(x, default(TViewModelProperty)) && (int)(object)x != 0
                    ? ImageHelper.GetImage16(csObjectTypes)
                    : null);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Unlike BindCsObjectId, the icon depends on each value: the resource's image type is
        /// looked up per id in the session cache.
        /// </summary>
        public static void BindResourceId<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayBinding(
                textEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => x.FormatWith(Formatters.ResourceDisplayNameFormatter, null));
            // The lookup uses CurrentSession.DataReader.Cache at notification time, so a session
            // and its cache must already exist when a nonzero id is shown.
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.Image,
                vm,
                viewModelPropertySelector,
                x => !Equals(x, default(TViewModelProperty)) && (int)(object)x != 0
                    ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType((int)(object)x, CurrentSession.DataReader.Cache))
                    : null);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Same as BindResourceId, except that an id of 0 shows the network title text instead of a
        /// formatted resource name.
        /// </summary>
        public static void BindNetworkId<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            // Equals boxes 0 as an int, so the title case matches only when the boxed value is the
            // int 0. A nullable holding 0 also matches, because it boxes to a plain int.
            controlBindings.AddOneWayBinding(
                textEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => Equals(x, 0)
                    ? Resources.ServerConnectionViewModel_NetworkTitle
                    : x.FormatWith(Formatters.ResourceDisplayNameFormatter, null));
            // For 0 the text is the network title but no icon is shown, because the icon rule
            // still requires a nonzero id.
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.Image,
                vm,
                viewModelPropertySelector,
                x => !Equals(x, default(TViewModelProperty)) && (int)(object)x != 0
                    ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType((int)(object)x, CurrentSession.DataReader.Cache))
                    : null);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Binds a server storage id; every valid id shares the one folder icon.
        /// </summary>
        public static void BindServerStorageId<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayBinding(
                textEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => x.FormatWith(Formatters.ServerStorageDisplayNameFormatter, null));
            // The test here is ">= 0", not "!= 0", so id 0 gets the folder icon while a negative
            // id or null gets none. For a non-nullable int the default of 0 therefore shows the
            // icon.
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.Image,
                vm,
                viewModelPropertySelector,
                x => !Equals(x, null) && (int)(object)x >= 0
                    ? ImageHelper.GetImage16(CSObjectTypes.FileFolder)
                    : null);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// The BindIsChanged overloads each add only the changed-state binding, for editors whose
        /// value is bound elsewhere. There is one overload per control type, since each type
        /// exposes its own IsChanged.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscIconTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Lookup editor variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscLookupEdit lookupEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                lookupEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Plain text editor variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscTextEdit textEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                textEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Memo editor variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscMemoEdit memoEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                memoEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Check editor variant; BindFlag does not add this binding, so flag check boxes need this
        /// call as well to show the changed state.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscCheckEdit checkEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                checkEdit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Solid colour editor variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscSolidColorEdit edit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                edit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Colour editor variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscColorEdit edit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                edit,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Track bar variant of the changed-state binding.
        /// </summary>
        public static void BindIsChanged<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscTrackBarControl trackBar,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector)
            where TViewModel : ChangeableViewModel
        {
            var viewModelPropertyName = ReflectionHelpers.GetPropertyName(viewModelPropertySelector);
            controlBindings.AddOneWayNotifyPropertyChangedBinding(
                trackBar,
                x => x.IsChanged,
                vm,
                viewModelPropertySelector,
                p => vm.IsPropertyChanged(viewModelPropertyName));
        }

        /// <summary>
        /// Binds a check box both ways to one flag of an enum property; TViewModelProperty must be
        /// an enum at run time, as both lambdas cast it to Enum.
        /// </summary>
        public static void BindFlag<TViewModel, TViewModelProperty>(
            this ControlBindings controlBindings,
            CscCheckEdit checkEdit,
            TViewModel vm,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            TViewModelProperty flag)
            where TViewModel : ChangeableViewModel
            where TViewModelProperty : struct, IConvertible, IComparable
        {
            // Compiled once here so the write-back lambda can read the property's current value on
            // every toggle.
            var compiledExpression = viewModelPropertySelector.Compile();

            // Read side: the box is checked when the property has any bit of flag set. Write side:
            // it passes the property's current value, the flag and the check state to SetFlag, so
            // the other bits in the current value are carried along. Convert.ToBoolean returns
            // false for a null EditValue, which treats it as unchecked. OnPropertyChanged pushes
            // each toggle at once, without waiting for validation.
            controlBindings.AddBinding(
                checkEdit,
                x => x.EditValue,
                vm,
                viewModelPropertySelector,
                x => (object)((Enum)(object)x).HasAnyFlag((Enum)(object)flag),
                x => compiledExpression(vm).SetFlag(flag, Convert.ToBoolean(x)),
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged,
                false);
        }

        /// <summary>
        /// When focus sits outside the control that was validated, it schedules a reset of the
        /// focused control's validation-cancelled state. Controls not on a form, or a form with no
        /// focused control, are left alone.
        /// </summary>
        public static void PostResetFocusedControlValidationCancelled(this Control validatedControl)
        {
            var activeControl = validatedControl.FindForm()?.FindFocusedControl();
            if (activeControl != null &&
                !Controls.Helpers.Utils.IsChildControl(activeControl, validatedControl))
            {
                // PostOnce defers the reset through ScheduledAction instead of running it inline
                // within the validation call.
                ScheduledAction.PostOnce(() => ControlBase.ResetValidationCanceled(activeControl));
            }
        }
    }
}
