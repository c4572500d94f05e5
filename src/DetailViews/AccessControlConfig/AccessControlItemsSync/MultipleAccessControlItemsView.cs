/*
 * Hosts a dialog for working on several access control items at once: a grid of the items and an
 * editor pane, picked from a navigation bar, plus Apply, OK and Cancel buttons. The constructor
 * builds a view and view model from each ViewInfo entry, puts the views into the two view
 * collections, and registers their view models in the main view model's maps. When the view model
 * is bound, the view subscribes to its events and binds the navigation selection and the buttons
 * to it. After that, the view model drives which grid and editor are shown, and state changes
 * refresh the navigation items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Editors.AccessControlItemEditor;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Grids;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using DevExpress.XtraNavBar;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    public partial class MultipleAccessControlItemsView : Garvanex.Controls.Controls.CscXtraView, Csc.Infrastructure.Bindings.IDialogView, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// One entry per grid type; Initialize creates each grid view into _gridViewCollection and
        /// records its view model in ViewModel.GridViewModelMap under the same key.
        /// </summary>
        private readonly Dictionary<MultipleItemsGridViewType, ViewInfo> _gridViewInfos;
        /// <summary>
        /// Navigation groups by group type; every navigation item built in Initialize goes into the
        /// Default group.
        /// </summary>
        private readonly IDictionary<MultipleItemsPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<MultipleItemsPageGroupType, NavBarGroupViewModel>();
        private readonly CscNavBarManager _navBarManager;
        /// <summary>
        /// One entry per editor type; besides supplying the editor views for _actionViewCollection,
        /// these entries are the only source of navigation items, and their delegates decide each
        /// item's visibility and enabled state.
        /// </summary>
        private readonly Dictionary<MultipleItemsViewType, ViewInfo> _viewInfos;

        #endregion Private Fields

        #region Public Constructors

        public MultipleAccessControlItemsView()
        {
            InitializeComponent();

            // The manager wraps _navigation, so it can only be created after InitializeComponent
            // has built that control.
            _navBarManager = new CscNavBarManager(_navigation);


            _navigation.OptionsNavPane.ShowOverflowButton = false;
            _navigation.OptionsNavPane.ShowOverflowPanel = false;
            _navigation.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;


            // The view model has to be assigned before Initialize, which writes straight into its
            // view model maps, and before any generator that reads ViewModel runs.
            ViewModel = new MultipleAccessControlItemsViewModel();

            _navBarGroups.Add(MultipleItemsPageGroupType.Default, new NavBarGroupViewModel { Image = Images.icon_16_access_control, Text = Resources.Caption_Edit });
            _gridViewInfos = new Dictionary<MultipleItemsGridViewType, ViewInfo>
            {
                { MultipleItemsGridViewType.None, new ViewInfo() },
                { MultipleItemsGridViewType.AccessControlItem, new ViewInfo {
                    ViewGenerator = vm => new AccessControlItemsGridView
                    {
                        ViewModel = vm
                    },
                    ViewModelGenerator = () => ViewModel.AccessControlItemsTable,
                    Image = ImageHelper.GetImage16(ResourceType.AccessControlItem),
                Text = Resources.Caption_Import_access_control_items} }
            };

            _viewInfos = new Dictionary<MultipleItemsViewType, ViewInfo>
            {
                { MultipleItemsViewType.Details, new ViewInfo { ViewGenerator = vm => new Csc.Views.ViewWrapper
                {
                View = new AccessControlItemEditorView
                    {
                        ViewModel = vm,
                        },
                        Caption = Resources.Caption_Details,
                        ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Image,
                        IsFormWrapper = false
                },
                    ViewModelGenerator = () => new AccessControlItemEditorViewModel(ViewModel),
                    Image = ImageHelper.GetImage16(ImageType.Details),
                    Text = Resources.Caption_Details,
                    IsEnabledDelegate = () => ViewModel.AccessControlItems.Count >= 0,
                    IsVisibleDelegate = () => ViewModel.AccessControlItems.Count >= 0
                } }
            };

            // Event handlers are attached only after Initialize, so building the views does not
            // trigger them.
            Initialize();

            ViewModelBinding += MultipleChannelView_ViewModelBinding;
            ViewModelUnbinding += MultipleChannelView_ViewModelUnbinding;
        }

        #endregion Public Constructors

        #region Public Properties

        new public MultipleAccessControlItemsViewModel ViewModel
        {
            // The base view model is cast on every read, so assigning a view model of another type
            // makes this getter throw InvalidCastException.
            get { return (MultipleAccessControlItemsViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }

        #endregion Public Properties

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return this.ViewModel; }
        }

        /// <summary>
        /// The dialog buttons are not exposed here; _ok and _cancel are wired through command
        /// bindings in the binding handler.
        /// </summary>
        IButtonControl IDialogView.AcceptButton => null;


        IButtonControl IDialogView.CancelButton => null;
        #endregion

        #region Private Methods

        private void Initialize()
        {
            foreach (var pair in _gridViewInfos)
            {
                var viewInfo = pair.Value;
                // The view is added to the collection as a Control, and its view model is cast to
                // IValidatableGridViewModel, so each grid view has to meet both types.
                viewInfo.CreateView();
                _gridViewCollection.Controls.Add((Control)viewInfo.View);
                ViewModel.GridViewModelMap[pair.Key] = (Csc.Infrastructure.Bindings.IValidatableGridViewModel)viewInfo.View.ViewModel;
            }
            foreach (var pair in _viewInfos)
            {
                var viewInfo = pair.Value;
                viewInfo.CreateView();
                _actionViewCollection.Controls.Add((Control)viewInfo.View);
                // Editor view models are cast to ChangeableViewModel before they are stored, so
                // each editor view model has to be of that type.
                ViewModel.ViewModelMap[pair.Key] = (ChangeableViewModel)viewInfo.View.ViewModel;
            }

            // The groups and items are rebuilt while binding is suspended. Groups are added before
            // items because each item refers to its group.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();
            foreach (var pair in _navBarGroups)
            {
                _navBarManager.NavigationGroups.Add(pair.Value);
            }
            foreach (var pair in _viewInfos)
            {
                var navBarItem = new NavBarItemViewModel
                {
                    Value = pair.Key,
                    Image = pair.Value.Image,
                    Text = pair.Value.Text,
                    Group = _navBarGroups[MultipleItemsPageGroupType.Default]
                };
                _navBarManager.NavigationItems.Add(navBarItem);
            }
            _navBarManager.ResumeBind(true);
        }

        private void MultipleChannelView_ViewModelBinding(object sender, EventArgs e)
        {
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
            ViewModel.StateChanged += ViewModel_StateChanged;

            // A two-way binding between the manager's selected Value and ActiveViewType that
            // updates on property change in both directions.
            ControlBindings.AddNotifyPropertyChangedBinding<CscNavBarManager, object, MultipleAccessControlItemsViewModel, MultipleItemsViewType>
                (_navBarManager, x => x.Value, ViewModel, x => x.ActiveViewType, null, null, System.Windows.Forms.ControlUpdateMode.OnPropertyChanged, System.Windows.Forms.ControlUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_apply, ViewModel, x => x.ApplyCommand, BindingOptions.OnlyChangingBindingSource, BindingOptions.OnlyChangedBindingControl);
            ControlBindings.AddCommandBinding(_ok, ViewModel, x => x.OkCommand, BindingOptions.OnlyChangingBindingSource, BindingOptions.OnlyChangedBindingControl);
            ControlBindings.AddCommandBinding(_cancel, ViewModel, x => x.CancelCommand, BindingOptions.OnlyChangingBindingSource, BindingOptions.OnlyChangedBindingControl);
            // Visibility and enabled flags are brought up to date before the first usable item is
            // chosen below; otherwise the choice could land on an item that is about to be hidden
            // or disabled.
            RespondStateChanged();

            // FirstOrDefault gives null when no item is both enabled and visible, and then nothing
            // is selected.
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
        }

        private void MultipleChannelView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in the binding handler, so a later bind adds them again
            // from scratch.
            ControlBindings.Clear();
        }

        private void RespondStateChanged()
        {
            // Each item's Value is cast back to MultipleItemsViewType and used as a key into
            // _viewInfos, so every navigation item has to come from that dictionary.
            foreach (var item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
            {
                var viewType = (MultipleItemsViewType)item.Value;
                // A missing delegate counts as true, so an entry that has no delegates is always
                // visible and enabled.
                item.IsVisible = _viewInfos[viewType].IsVisibleDelegate == null || _viewInfos[viewType].IsVisibleDelegate();
                item.IsEnabled = _viewInfos[viewType].IsEnabledDelegate == null || _viewInfos[viewType].IsEnabledDelegate();
            }

            // If the current selection is now hidden or disabled, it moves to the first usable
            // item, or to null if there is none.
            if (_navBarManager.SelectedItem != null)
            {
                if (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled)
                {
                    _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
                }
            }
        }

        private void ViewModel_ActiveGridViewChanged(object sender, Views.ViewChangedEventArgs<MultipleItemsGridViewType> e)
        {
            // The indexer throws KeyNotFoundException for a grid type that has no entry in
            // _gridViewInfos.
            var view = _gridViewInfos[e.ViewType].View;
            _gridViewCollection.SelectedControl = (Control)view;
            // The handler passes the shown view's view model back through the event args. It is
            // null when the entry has no view.
            e.ViewModel = view?.ViewModel;

            // The header shows the caption of the active grid; editor changes leave the header
            // alone.
            _header.Text = _gridViewInfos[e.ViewType].Text;
        }

        private void ViewModel_ActiveViewChanged(object sender, Views.ViewChangedEventArgs<MultipleItemsViewType> e)
        {
            var view = _viewInfos[e.ViewType].View;
            _actionViewCollection.SelectedControl = (Control)view;
            // As with grids, the chosen editor's view model goes back through the event args, or
            // null when there is no view.
            e.ViewModel = view?.ViewModel;
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            RespondStateChanged();
        }

        #endregion Private Methods

        #region Component Designer generated code

        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttonFlow;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _ok;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.Controls.CscPanel _leftPanel;
        public Garvanex.Controls.Controls.CscSplitContainer InnerSplitContainer;
        public Csc.Views.ViewCollection _actionViewCollection;
        public Csc.Views.ViewCollection _gridViewCollection;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscSplitterControl _splitter;
        public Garvanex.Controls.NavBar.CscNavBarControl _navigation;
        #endregion
    }
}
