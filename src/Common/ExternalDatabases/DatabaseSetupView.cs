/*
 * Runs a dialog where the user picks a database type and then fills in connection settings in a
 * child editor that changes with that choice. Binding a DatabaseSetupViewModel ties the lookup,
 * the OK and Cancel buttons and the Connection sub-model to the view. The placeholder's own
 * binding events then build or reuse an editor control for whatever Connection holds.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
    public partial class DatabaseSetupView : CscXtraView, IDialogView
    {
        /// <summary>
        /// Holds one editor control per view type, created on first use and reused after that, so
        /// switching to another database type and back shows the same control instance again.
        /// </summary>
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();

        public DatabaseSetupView()
        {
            InitializeComponent();

            _placeHolderView.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
            _placeHolderView.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;
            ViewModelBinding += DatabaseSetupView_ViewModelBinding;
            ViewModelUnbinding += DatabaseSetupView_ViewModelUnbinding;

            _databaseType.LookUpEdit.Properties.DefaultUi();
            _databaseType.LookUpEdit.Properties.FormatForLookupEntry();
            _databaseType.LookUpEdit.HandleEmptyText = true;
            _databaseType.LookUpEdit.HandleNotInList = true;
        }
        public IDialogViewModel DialogViewModel
        {
            get { return ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return _footer.OkButton; }
        }

        public IButtonControl CancelButton
        {
            get { return _footer.CancelButton; }
        }

        private void DatabaseSetupView_ViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so binding any other view model type throws
            // InvalidCastException here.
            var vm = (DatabaseSetupViewModel)ViewModel;

            // Each entry keeps the enum value as its key and shows its display name, so EditValue
            // holds a DatabaseType that the binding below writes back.
            _databaseType.LookUpEdit.Properties.DataSource =
                vm.DatabaseTypes
                .ToLookupEntryList(x => x,
                    x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // OnPropertyChanged pushes the selection into the view model as soon as it changes,
            // which swaps the Connection sub-model at once.
            ControlBindings.AddBinding(_databaseType.LookUpEdit, x => x.EditValue, vm, x => x.DatabaseType,
                null, null, DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_placeHolderView, x => x.ViewModel, vm, x => x.Connection);

            ControlBindings.AddCommandBinding(_footer.OkButton, vm, x => x.OkCommand, BindingOptions.NoUiUpdate, BindingOptions.NoViewModelUpdate);
            ControlBindings.AddCommandBinding(_footer.CancelButton, vm, x => x.CancelCommand, BindingOptions.NoUiUpdate, BindingOptions.NoViewModelUpdate);

            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
        }

        private void DatabaseSetupView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Undoes the bindings made in the binding handler; a later rebind adds fresh ones.
            ControlBindings.Clear();

            _databaseType.LookUpEdit.Properties.DataSource = null;
        }

        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            var view = sender as PlaceHolderView;
            if (view == null)
            {
                return;
            }

            // The editor type comes from a ViewAttribute on the bound sub-model's class; a
            // sub-model without that attribute, or one with no ViewType, leaves the placeholder
            // untouched.
            var attribute = view.ViewModel.GetClassAttributes<ViewAttribute>(false)?.FirstOrDefault();
            if (attribute == null)
            {
                return;
            }

            var type = attribute.ViewType;
            if (type == null)
            {
                return;
            }

            if (!_cache.ContainsKey(attribute.ViewType))
            {
                // Activator.CreateInstance needs a public parameterless constructor on the view
                // type, and the result must derive from Control, otherwise this line throws.
                _cache[attribute.ViewType] = (Control)Activator.CreateInstance(type);
            }

            var child = _cache[type];
            // Copies this dialog's own Dock, not the placeholder's.
            child.Dock = Dock;
            child.AutoSize = true;

            if (child is IView iView)
            {
                // A reused control is handed the new sub-model here, replacing the one it showed
                // before.
                iView.ViewModel = view.ViewModel;
            }

            view.Control = child;
        }

        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            var view = sender as PlaceHolderView;
            if (view == null)
            {
                return;
            }

            // Only the link to the sub-model is broken; the control stays in the cache for the
            // next time its type is chosen.
            var iView = view.Control as IView;
            if (iView != null)
            {
                iView.ViewModel = null;
            }

            view.Control = null;
        }
    }
}
