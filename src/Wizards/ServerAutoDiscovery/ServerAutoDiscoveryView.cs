/*
 * Runs a two-pane wizard dialog that scans for servers: the upper view collection shows page views
 * listed in the navigation bar, and the lower one shows grid views. The constructor creates the
 * shared ServerAutoDiscoveryViewModel and the ViewInfo tables. Initialize then builds each view
 * once, stores each view's model in the shared model's maps and fills the navigation bar. On load
 * the controls are bound to the view model and a scan starts at once. After that the view model
 * drives switching by raising ActiveViewChanged or ActiveGridViewChanged, and the handlers show
 * the prebuilt control and pass its model back through the event args.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Resources;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters;
using Garvanex.Controls.UserControls;
using Csc.Views;
using Csc.Views.Grids;
using Garvanex.Shell.Helpers;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public partial class ServerAutoDiscoveryView : DialogControlBase, IDialogView
    {
        /// <summary>
        /// Only one group exists, so every navigation item is placed in this same group.
        /// </summary>
        private enum ServerSearchWizardPageGroupType
        {
            Default,
        }

        /// <summary>
        /// Initialize adds these group models to the navigation bar and also reads the Default
        /// entry to set each item's Group.
        /// </summary>
        private readonly IDictionary<ServerSearchWizardPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<ServerSearchWizardPageGroupType, NavBarGroupViewModel>();

        /// <summary>
        /// Grid views for the lower collection. Initialize creates each entry's View once, and
        /// ViewModel_ActiveGridViewChanged reuses that same instance.
        /// </summary>
        private readonly Dictionary<ServerAutoDiscoveryGridViewType, ViewInfo> _gridViewInfos;
        private readonly CscNavBarManager _navBarManager;

        /// <summary>
        /// Page views for the upper collection. The keys also become the navigation item values, so
        /// the bound ActiveServerAutoDiscoveryViewType chooses among these entries.
        /// </summary>
        private readonly Dictionary<ServerAutoDiscoveryViewType, ViewInfo> _viewInfos;

        public ServerAutoDiscoveryView()
        {
            InitializeComponent();
            // The manager wraps NavigationView, so it must be created after InitializeComponent
            // has built that control.
            _navBarManager = new CscNavBarManager(NavigationView);
            _okButton.Text = Properties.Resources.ServerAutoDiscoveryView_OkButton_Text;
            NavigationView.OptionsNavPane.ShowOverflowButton = false;
            NavigationView.OptionsNavPane.ShowOverflowPanel = false;
            NavigationView.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;
            // ViewModel is assigned before Initialize runs, because the model generators in the
            // tables below read ViewModel when the views are created.
            ViewModel = new ServerAutoDiscoveryViewModel();
            _navBarGroups.Add(ServerSearchWizardPageGroupType.Default, new NavBarGroupViewModel
            {
                Image = Images.icon_16_add,
                Text = Properties.Resources.ServerAutoDiscoveryView_Text,
            });

            _gridViewInfos = new Dictionary<ServerAutoDiscoveryGridViewType, ViewInfo>
            {
                    {
                        ServerAutoDiscoveryGridViewType.FoundServers,
                        new ViewInfo
                        {
                            ViewGenerator = vm => new ViewWrapper
                            {
                                View = new FoundServersGridView((FoundServersGridViewModel) vm),
                                Caption = Properties.Resources.ServerAutoDiscoveryView_FoundServers_Caption,
                                ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Simple,
                                IsFormWrapper = false,
                            },
                            ViewModelGenerator = () =>
                            {
                                // Besides returning the grid model, the generator stores it on the
                                // shared view model. FoundDevicesGridViewModel is therefore set as
                                // soon as Initialize creates the grid view.
                                ViewModel.FoundDevicesGridViewModel = new FoundServersGridViewModel(ViewModel);
                                return ViewModel.FoundDevicesGridViewModel;
                            },
                            Image = ImageHelper.GetImage16(ImageType.Plus),
                            Text = Properties.Resources.ServerAutoDiscoveryView_FoundServers_Text,
                        }
                    }
            };

            _viewInfos = new Dictionary<ServerAutoDiscoveryViewType, ViewInfo>
            {

                    {
                        ServerAutoDiscoveryViewType.ServerParameters,
                        new ViewInfo
                        {
                            ViewGenerator = vm => new ViewWrapper
                            {
                                View = new FoundServerParametersView {ViewModel = vm},
                                Caption = Properties.Resources.ServerAutoDiscoveryView_ServerParameters_Caption,
                                ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Banner,
                                IsFormWrapper = false,
                            },
                            ViewModelGenerator = () => new FoundServerParametersViewModel(ViewModel),
                            Image = ImageHelper.GetImage16(ResourceType.PolicyServices),
                            Text = Properties.Resources.ServerAutoDiscoveryView_ServerParameters_Text,
                        }
                    },
            };
            // This call must come last, because it relies on both tables and on ViewModel being
            // set above.
            Initialize();
        }

        public ServerAutoDiscoveryViewModel ViewModel { get; private set; }

        /// <summary>
        /// The setter ignores any value, so the model fixed in the constructor cannot be replaced
        /// through IView.
        /// </summary>
        object IView.ViewModel
        {
            get => ViewModel;
            set { }
        }

        IDialogViewModel IDialogView.DialogViewModel => ViewModel;

        /// <summary>
        /// Both dialog buttons are reported as null here. The OK and Cancel buttons are instead
        /// wired to commands in BindViewModel.
        /// </summary>
        IButtonControl IDialogView.AcceptButton => null;

        IButtonControl IDialogView.CancelButton => null;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, no bindings are made and no scan is started.
            if (DesignMode) return;
            BindViewModel();
            // The scan starts only after binding, so the Progress, Info and IsSearching bindings
            // already exist when the scan first reports.
            ViewModel.StartScanCommand.Execute(null);
        }

        private void BindViewModel()
        {
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
            // The navigation bar's selected Value is tied to ActiveServerAutoDiscoveryViewType,
            // with both update modes set to OnPropertyChanged. The item values are the
            // ServerAutoDiscoveryViewType keys added in Initialize.
            ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager,
                x => x.Value,
                ViewModel,
                x => x.ActiveServerAutoDiscoveryViewType,
                null, null,
                ControlUpdateMode.OnPropertyChanged,
                ControlUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_buttonStart, ViewModel.StartScanCommand);
            ControlBindings.AddCommandBinding(_buttonStop, ViewModel.CancelScanCommand);
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
            ControlBindings.AddBinding(_progressBar, x => x.EditValue,
                ViewModel, x => x.Progress);
            ControlBindings.AddBinding(_labelInfo1, x => x.Text,
                ViewModel, x => x.Info);
            // Exactly one row is visible at a time: the start row when idle, the progress row
            // while searching. NoRedraw suspends painting so the two visibility changes appear
            // together.
            ControlBindings.AddActionBinding(this, ViewModel, vm => vm.IsSearching, (v, vm) =>
            {
                using (this.NoRedraw())
                {
                    _startButtonTableLayout.Visible = !vm.IsSearching;
                    _progressTableLayout.Visible = vm.IsSearching;
                }
            });

            // The first enabled item is selected. If no item is enabled, FirstOrDefault returns
            // null and null is assigned.
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled);
        }

        private void ViewModel_ActiveGridViewChanged(object sender,
            ViewChangedEventArgs<ServerAutoDiscoveryGridViewType> e)
        {
            // The indexer throws KeyNotFoundException for a grid type with no entry, and
            // FoundServers is the only one registered.
            var newView = _gridViewInfos[e.ViewType].View;
            ViewCollection2.SelectedControl = (Control)newView;
            // The shown view's model is written back into the event args, so the code that raised
            // the event learns which model is now active. If View is null, the model is null.
            e.ViewModel = newView?.ViewModel;
        }

        private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<ServerAutoDiscoveryViewType> e)
        {
            var newView = _viewInfos[e.ViewType].View;
            ViewCollection1.SelectedControl = (Control)newView;
            // The header shows the entry's Text, not the Caption given to its wrapper.
            _header.Text = _viewInfos[e.ViewType].Text;
            e.ViewModel = newView?.ViewModel;
        }

        private void Initialize()
        {
            foreach (var key in _gridViewInfos.Keys)
            {
                var info = _gridViewInfos[key];
                info.CreateView();
                ViewCollection2.Controls.Add((Control)info.View);
                // These casts throw InvalidCastException if a generator returns a model that does
                // not implement the expected type.
                ViewModel.GridViewModelMap[key] = (IValidatableGridViewModel)info.View.ViewModel;
            }

            foreach (var key in _viewInfos.Keys)
            {
                var info = _viewInfos[key];
                info.CreateView();
                ViewCollection1.Controls.Add((Control)info.View);
                ViewModel.ViewModelMap[key] = (ServerAutoDiscoveryPageViewModel)info.View.ViewModel;
            }
            

            // Binding is suspended while the groups and items are cleared and refilled, and it is
            // resumed once the lists are complete.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();

            foreach (var pair in _navBarGroups) _navBarManager.NavigationGroups.Add(pair.Value);

            // One navigation item is created per page view, in dictionary order. Grid views get no
            // item, so they change only through ActiveGridViewChanged.
            foreach (var pair in _viewInfos)
                _navBarManager.NavigationItems.Add(new NavBarItemViewModel
                {
                    Value = pair.Key,
                    Image = pair.Value.Image,
                    Text = pair.Value.Text,
                    Group = _navBarGroups[ServerSearchWizardPageGroupType.Default]
                });

            _navBarManager.ResumeBind(true);
        }
    }
}
