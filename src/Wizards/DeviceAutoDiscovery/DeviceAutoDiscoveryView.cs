/*
 * Hosts the device auto-discovery wizard dialog, with a navigation pane of pages, an upper
 * collection of page views and a lower collection of grid views. The constructor creates the view
 * model, then builds two tables of ViewInfo entries: grid views keyed by
 * DeviceAutoDiscoveryGridViewType and wizard pages keyed by DeviceAutoDiscoveryViewType.
 * Initialize then builds every view up front, registers each view model in the view model's maps
 * and adds one navigation item per page. OnLoad wires the view model's events and the control
 * bindings, applies each page's visibility and enabled rules, and selects the first usable page.
 * After that, the view model drives page and grid switching by raising events, and each handler
 * shows the matching control and passes its view model back through the event arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.NavBar;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings;
using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters;
using Csc.Views;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery
{
    /// <summary>
    /// View that allows users to find new devices on the network and add them to PowerView.
    /// </summary>
    public class DeviceAutoDiscoveryView : DialogControlBase, IDialogView, IView
    {
        /// <summary>
        /// Order matters here: the designer controls must exist first, ViewModel must be assigned
        /// before the generator lambdas run, and both dictionaries must be filled before Initialize
        /// reads them at the end.
        /// </summary>
        public DeviceAutoDiscoveryView()
        {
            // Creates NavigationView, ViewCollection1, ViewCollection2, _header and the scan
            // controls; everything after this point uses them.
            InitializeComponent();

            // The manager wraps NavigationView, so it can only be built once InitializeComponent
            // has created that control.
            _navBarManager = new CscNavBarManager( NavigationView );
            _okButton.Text = Properties.Resources.DeviceAutoDiscoveryView_OkButtonText;

            // Note: need to make sure that the nav pane doesn't show the "overflow" buttons as it will be hidden by default
            //       and if the button isn't present, we can't click to move on to the "next" page
            NavigationView.OptionsNavPane.ShowOverflowButton = false;
            // Hides the overflow panel and splitter as well, so every page item stays in the
            // visible list.
            NavigationView.OptionsNavPane.ShowOverflowPanel = false;
            NavigationView.OptionsNavPane.ShowSplitter = false;
            // With a single group, the group buttons in the footer would add nothing to the
            // navigation.
            _navBarManager.ShowGroupsInFooter = false;
            // The generator and visibility lambdas below capture this instance and read ViewModel
            // only when they are invoked, so this assignment must happen before Initialize calls
            // them.
            ViewModel = new DeviceAutoDiscoveryViewModel();

            // Every navigation item created in Initialize is placed in this single Default group.
            _navBarGroups.Add( DeviceAutoDiscoveryPageGroupType.Default, new NavBarGroupViewModel
                                                                         {
                                                                             Image = Images.icon_16_add,
                                                                             Text = Properties.Resources.DeviceAutoDiscoveryView_NavBarGroup_Text
                                                                         } );

            // Grid views for the lower collection. Each entry pairs a view factory, which casts
            // the view model it receives to its own grid view model type, with a view model
            // factory.
            _gridViewInfos = new Dictionary<DeviceAutoDiscoveryGridViewType, ViewInfo>
                             {
                                 {
                                     DeviceAutoDiscoveryGridViewType.DiscoveredDevices, new ViewInfo
                                                                                        {
                                                                                            ViewGenerator = ( vm ) => new ViewWrapper
                                                                                                                      {
                                                                                                                          View = new FoundDevicesGridView( (FoundDevicesGridViewModel)vm ),
                                                                                                                          Caption = Properties.Resources.DeviceAutoDiscoveryView_DiscoveredDevices_Caption,
                                                                                                                          ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Caption,
                                                                                                                          IsFormWrapper = false
                                                                                                                      },
                                                                                            ViewModelGenerator = () =>
                                                                                                                 {
                                                                                                                     // The new grid view model is also stored on the main
                                                                                                                     // view model, which then holds it in this property
                                                                                                                     // as well as in GridViewModelMap once Initialize
                                                                                                                     // registers it.
                                                                                                                     ViewModel.FoundDevicesGridViewModel = new FoundDevicesGridViewModel( ViewModel );

                                                                                                                     return ViewModel.FoundDevicesGridViewModel;
                                                                                                                 },
                                                                                            Image = ImageHelper.GetImage16( ImageType.CollectionStationPoll24BitPng ),
                                                                                            Text = Properties.Resources.DeviceAutoDiscoveryView_DiscoveredDevices_Text
                                                                                        }
                                     },
                                 {
                                     DeviceAutoDiscoveryGridViewType.Channels, new ViewInfo
                                                                               {
                                                                                   ViewGenerator = ( vm ) => new ViewWrapper
                                                                                                             {
                                                                                                                 View = new ChannelsGridView( (ChannelsGridViewModel)vm ),
                                                                                                                 Caption = Properties.Resources.DeviceAutoDiscoveryView_Channels_Caption,
                                                                                                                 ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Caption,
                                                                                                                 IsFormWrapper = false
                                                                                                             },
                                                                                   ViewModelGenerator = () =>
                                                                                                        {
                                                                                                            // Same pattern as the discovered-devices grid: the
                                                                                                            // view model keeps a direct reference to the
                                                                                                            // channels grid view model.
                                                                                                            ViewModel.ChannelsGridViewModel = new ChannelsGridViewModel( ViewModel );

                                                                                                            return ViewModel.ChannelsGridViewModel;
                                                                                                        },
                                                                                   Image = ImageHelper.GetImage16( CentralServer.ResourceType.Sensor16BitTif ),
                                                                                   Text = Properties.Resources.DeviceAutoDiscoveryView_Channels_Text
                                                                               }
                                     }
                             };

            // Wizard pages for the upper collection, which also become the navigation items.
            // DeviceParameters has no visibility or enabled delegates, so RespondStateChanged
            // treats it as always shown and enabled. ChannelSettings depends on found channels:
            // with FoundChannels.Count of 0 it is hidden and disabled, and with 3 it is shown and
            // enabled.
            _viewInfos = new Dictionary<DeviceAutoDiscoveryViewType, ViewInfo>
                         {
                             {
                                 DeviceAutoDiscoveryViewType.DeviceParameters, new ViewInfo
                                                                               {
                                                                                   ViewGenerator = ( vm ) => new ViewWrapper
                                                                                                             {
                                                                                                                 View = new DeviceParametersView( (DeviceParametersViewModel)vm ),
                                                                                                                 Caption = Properties.Resources.DeviceAutoDiscoveryView_DeviceParameters_Caption,
                                                                                                                 ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CaptionAndDescription,
                                                                                                                 IsFormWrapper = false
                                                                                                             },
                                                                                   Image = ImageHelper.GetImage16( CentralServer.ResourceType.Country16BitTif ),
                                                                                   Text = Properties.Resources.DeviceAutoDiscoveryView_DeviceParameters_Text,
                                                                                   ViewModelGenerator = () => new DeviceParametersViewModel( ViewModel )
                                                                               }
                                 },
                             {
                                 DeviceAutoDiscoveryViewType.ChannelSettings, new ViewInfo
                                                                              {
                                                                                  ViewGenerator = ( vm ) => new ViewWrapper
                                                                                                            {
                                                                                                                View = new ChannelsView( (ChannelsViewModel)vm ),
                                                                                                                Caption = Properties.Resources.DeviceAutoDiscoveryView_ChannelSettings_Caption,
                                                                                                                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CaptionAndDescription,
                                                                                                                IsFormWrapper = false
                                                                                                            },
                                                                                  ViewModelGenerator = () => new ChannelsViewModel( ViewModel ),
                                                                                  Image = ImageHelper.GetImage16( CentralServer.ResourceType.Sensor16BitTif ),
                                                                                  Text = Properties.Resources.DeviceAutoDiscoveryView_ChannelSettings_Text,
                                                                                  IsVisibleDelegate = () => ViewModel.FoundChannels.Count > 0,
                                                                                  IsEnabledDelegate = () => ViewModel.FoundChannels.Count > 0
                                                                              }
                                 }
                         };

            // Runs while the control is still being constructed, before OnLoad, so all views and
            // view-model map entries exist before any binding is made.
            Initialize();
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced, so every lambda and binding refers
        /// to the same instance.
        /// </summary>
        public DeviceAutoDiscoveryViewModel ViewModel { get; private set; }

        /// <summary>
        /// The setter discards the assigned value, so the view model cannot be swapped through the
        /// IView interface.
        /// </summary>
        object IView.ViewModel { get { return ViewModel; } set { } }
        IDialogViewModel IDialogView.DialogViewModel { get { return ViewModel; } }
        /// <summary>
        /// Both default buttons are reported as null. The OK and Cancel buttons are wired to view
        /// model commands in BindViewModel instead.
        /// </summary>
        IButtonControl IDialogView.AcceptButton { get { return null; } }
        IButtonControl IDialogView.CancelButton { get { return null; } }

        private void ViewModel_StateChanged( object sender, EventArgs e )
        {
            // Raised by the view model whenever its state changes, for example when found channels
            // change. This re-evaluates every page's delegates.
            RespondStateChanged();
        }

        /// <summary>
        /// Recomputes each page item's IsVisible and IsEnabled from its ViewInfo delegates, where a
        /// missing delegate counts as true. If the selected page has just become hidden or
        /// disabled, selection moves to the first item that is both enabled and visible.
        /// FirstOrDefault leaves the selection null when no item qualifies. Example: if
        /// ChannelSettings is selected and FoundChannels drops to 0, both its flags turn false and
        /// the selection falls back to DeviceParameters.
        /// </summary>
        private void RespondStateChanged()
        {
            foreach ( NavBarItemViewModel item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>() )
            {
                // Each item's Value is the page key set in Initialize, so this cast and the
                // dictionary lookups below expect only keys of _viewInfos. An unknown key would
                // make the indexer throw.
                DeviceAutoDiscoveryViewType type = (DeviceAutoDiscoveryViewType)item.Value;

                item.IsVisible = _viewInfos[type].IsVisibleDelegate == null || _viewInfos[type].IsVisibleDelegate.Invoke();
                item.IsEnabled = _viewInfos[type].IsEnabledDelegate == null || _viewInfos[type].IsEnabledDelegate.Invoke();
            }

            // When nothing is selected yet, as during the first call from OnLoad, selection is
            // left to the caller.
            if ( _navBarManager.SelectedItem != null )
            {
                if ( !_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled )
                {
                    _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault( x => x.IsEnabled && x.IsVisible );
                }
            }
        }

        /// <summary>
        /// Wires the view model and picks the first page, but only at run time and not in the
        /// designer.
        /// </summary>
        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // The designer has no running view model state to bind to, so the method stops after
            // the base load.
            if ( DesignMode )
            {
                return;
            }

            BindViewModel();

            // Item flags must be up to date before the selection below, or FirstOrDefault could
            // pick a page that is about to be hidden.
            RespondStateChanged();

            // Done after BindViewModel so the selection change has a binding between the manager's
            // Value and ActiveViewType to flow through.
            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault( x => x.IsEnabled && x.IsVisible );
        }

        /// <summary>
        /// Binds the view model to the view.
        /// </summary>
        private void BindViewModel()
        {
            // Handlers are attached only here, in OnLoad. View model events raised before load are
            // not seen by this view.
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
            ViewModel.StateChanged += ViewModel_StateChanged;

            // Keeps the navigation manager's selected Value and the view model's ActiveViewType in
            // step, with updates running on property change in both directions.
            ControlBindings.AddNotifyPropertyChangedBinding( _navBarManager,
                                                             x => x.Value,
                                                             ViewModel,
                                                             x => x.ActiveViewType,
                                                             null,
                                                             null,
                                                             ControlUpdateMode.OnPropertyChanged,
                                                             ControlUpdateMode.OnPropertyChanged );
            // The start, stop, OK and cancel buttons each run the matching view model command.
            ControlBindings.AddCommandBinding( _buttonStart, ViewModel.StartScanCommand, BindingOptions.Default, false );
            ControlBindings.AddCommandBinding( _buttonStop, ViewModel.CancelScanCommand, BindingOptions.Default, null );
            ControlBindings.AddCommandBinding( _okButton, ViewModel.OkCommand, BindingOptions.Default, null );
            ControlBindings.AddCommandBinding( _cancelButton, ViewModel.CancelCommand, BindingOptions.Default, null );
            // The progress bar's value follows the view model's Progress while a scan runs.
            ControlBindings.AddBinding( _progressBar,
                                        x => x.EditValue,
                                        ViewModel,
                                        x => x.Progress,
                                        null,
                                        null,
                                        DataSourceUpdateMode.OnPropertyChanged,
                                        false );
            // Only the label beside the start button shows the view model's Info text. _labelInfo2
            // in the progress row is not bound.
            ControlBindings.AddBinding( _labelInfo1,
                                        x => x.Text,
                                        ViewModel,
                                        x => x.Info,
                                        null,
                                        null,
                                        DataSourceUpdateMode.OnPropertyChanged,
                                        false );
            // Swaps the start-button row for the progress row while IsSearching is true, and swaps
            // back when it turns false.
            ControlBindings.AddActionBinding( this, ViewModel, x => x.IsSearching, ( v, vm ) =>
                                                                                   {
                                                                                       // Painting is held off so the two rows do not flash
                                                                                       // while their visibility changes.
                                                                                       using ( this.NoRedraw() )
                                                                                       {
                                                                                           _startButtonTableLayout.Visible = !vm.IsSearching;
                                                                                           _progressTableLayout.Visible = vm.IsSearching;

                                                                                           // Turning AutoSize off and back on makes the
                                                                                           // progress row re-measure itself after it has become
                                                                                           // visible.
                                                                                           _progressTableLayout.AutoSize = false;
                                                                                           _progressTableLayout.AutoSize = true;
                                                                                       }
                                                                                   } );
        }

        /// <summary>
        /// The view model raises this when the active grid changes. The handler shows that grid's
        /// control in the lower collection and returns the grid's view model through the event
        /// arguments.
        /// </summary>
        private void ViewModel_ActiveGridViewChanged( object sender, ViewChangedEventArgs<DeviceAutoDiscoveryGridViewType> e )
        {
            // The indexer throws if the grid type has no entry in _gridViewInfos.
            IView view = _gridViewInfos[e.ViewType].View;

            // The view must be a Control, as Initialize added it to this collection.
            ViewCollection2.SelectedControl = (Control)view;
            // If no view exists, the null-conditional returns a null view model rather than
            // throwing.
            e.ViewModel = view?.ViewModel;
        }

        /// <summary>
        /// Same pattern as the grid handler, but for wizard pages in the upper collection; it also
        /// updates the header caption.
        /// </summary>
        private void ViewModel_ActiveViewChanged( object sender, ViewChangedEventArgs<DeviceAutoDiscoveryViewType> e )
        {
            IView view = _viewInfos[e.ViewType].View;

            ViewCollection1.SelectedControl = (Control)view;
            // The header shows the page's navigation text, so the header and the selected item
            // read the same.
            _header.Text = _viewInfos[e.ViewType].Text;
            e.ViewModel = view?.ViewModel;
        }

        /// <summary>
        /// Builds every grid view and page view eagerly, adds each to its collection and registers
        /// each view model in the view model's maps. It then rebuilds the navigation bar from
        /// scratch, with one item per page.
        /// </summary>
        private void Initialize()
        {
            foreach ( DeviceAutoDiscoveryGridViewType gridType in _gridViewInfos.Keys )
            {
                ViewInfo info = _gridViewInfos[gridType];

                // info.View is read right after this call, so the view must exist once CreateView
                // returns.
                info.CreateView();
                ViewCollection2.Controls.Add( (Control)info.View );
                // The cast throws InvalidCastException if a grid's view model does not implement
                // IValidatableGridViewModel.
                ViewModel.GridViewModelMap[gridType] = (IValidatableGridViewModel)info.View.ViewModel;
            }

            // Pages follow the same steps as grids, but go into the upper collection and
            // ViewModelMap.
            foreach ( DeviceAutoDiscoveryViewType type in _viewInfos.Keys )
            {
                ViewInfo info = _viewInfos[type];

                info.CreateView();
                ViewCollection1.Controls.Add( (Control)info.View );
                // Each page view model must derive from DeviceAutoDiscoveryPageViewModel, or this
                // cast throws.
                ViewModel.ViewModelMap[type] = (DeviceAutoDiscoveryPageViewModel)info.View.ViewModel;
            }

            // Binding is suspended while the lists are cleared and refilled, then resumed after
            // the last item is added.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();

            foreach ( KeyValuePair<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel> kvp in _navBarGroups )
            {
                _navBarManager.NavigationGroups.Add( kvp.Value );
            }

            // Navigation items follow the iteration order of _viewInfos, which determines which
            // page FirstOrDefault picks first in OnLoad.
            foreach ( KeyValuePair<DeviceAutoDiscoveryViewType, ViewInfo> kvp in _viewInfos )
            {
                NavBarItemViewModel item = new NavBarItemViewModel
                                           {
                                               Value = kvp.Key,
                                               Image = kvp.Value.Image,
                                               Text = kvp.Value.Text,
                                               Group = _navBarGroups[DeviceAutoDiscoveryPageGroupType.Default]
                                           };

                _navBarManager.NavigationItems.Add( item );
            }

            _navBarManager.ResumeBind( true );
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // Only the designer's component container is disposed here. The views added to the
            // collections are child controls, handled by the base class.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DeviceAutoDiscoveryView ) );
            this.InnerSplitContainer = new Garvanex.Controls.Controls.CscSplitContainer();
            this.ViewCollection1 = new Csc.Views.ViewCollection();
            this.ViewCollection2 = new Csc.Views.ViewCollection();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this.NavigationView = new Garvanex.Controls.NavBar.CscNavBarControl();
            this._leftPanel = new Garvanex.Controls.Controls.CscPanel();
            this._line1 = new Garvanex.Controls.UserControls.CscLine();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._progressTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._buttonStop = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._progressBar = new Garvanex.Controls.Controls.CscProgressBar();
            this._labelInfo2 = new Garvanex.Controls.Controls.CscLabel();
            this._startButtonTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._buttonStart = new Garvanex.Controls.Controls.CscSimpleButton();
            this._labelInfo1 = new Garvanex.Controls.Controls.CscLabel();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this._progressTableLayout.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            this._startButtonTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add( this._leftPanel );
            this.Panel.Controls.Add( this._splitter );
            this.Panel.Controls.Add( this.NavigationView );
            resources.ApplyResources( this.Panel, "Panel" );
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources( this.LeftCommandPanel, "LeftCommandPanel" );
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources( this.InnerSplitContainer, "InnerSplitContainer" );
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            // 
            // InnerSplitContainer.Panel1
            // 
            this.InnerSplitContainer.Panel1.Controls.Add( this.ViewCollection1 );
            resources.ApplyResources( this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1" );
            // 
            // InnerSplitContainer.Panel2
            // 
            this.InnerSplitContainer.Panel2.Controls.Add( this.ViewCollection2 );
            resources.ApplyResources( this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2" );
            this.InnerSplitContainer.SplitterPosition = 299;
            // 
            // ViewCollection1
            // 
            resources.ApplyResources( this.ViewCollection1, "ViewCollection1" );
            this.ViewCollection1.Name = "ViewCollection1";
            this.ViewCollection1.SelectedControl = null;
            // 
            // ViewCollection2
            // 
            resources.ApplyResources( this.ViewCollection2, "ViewCollection2" );
            this.ViewCollection2.Name = "ViewCollection2";
            this.ViewCollection2.SelectedControl = null;
            // 
            // _splitter
            // 
            resources.ApplyResources( this._splitter, "_splitter" );
            this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // NavigationView
            // 
            this.NavigationView.ActiveGroup = null;
            this.NavigationView.AllowGlyphSkinning = true;
            resources.ApplyResources( this.NavigationView, "NavigationView" );
            this.NavigationView.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.NavigationView.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this.NavigationView.Name = "NavigationView";
            this.NavigationView.OptionsNavPane.ExpandedWidth = ( (int)( resources.GetObject( "resource.ExpandedWidth" ) ) );
            this.NavigationView.OptionsNavPane.ShowExpandButton = false;
            this.NavigationView.OptionsNavPane.ShowOverflowButton = false;
            this.NavigationView.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.NavigationView.View = new Garvanex.Controls.NavBar.CscSkinNavigationPaneViewInfoRegistrator( "GARVANEX Default" );
            // 
            // _leftPanel
            // 
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._leftPanel.ContentImageOffset = new System.Drawing.Point( 0, 0 );
            this._leftPanel.Controls.Add( this.InnerSplitContainer );
            this._leftPanel.Controls.Add( this._line1 );
            this._leftPanel.Controls.Add( this.garvanexFlowLayoutPanel1 );
            this._leftPanel.Controls.Add( this._header );
            resources.ApplyResources( this._leftPanel, "_leftPanel" );
            this._leftPanel.Name = "_leftPanel";
            // 
            // _line1
            // 
            resources.ApplyResources( this._line1, "_line1" );
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources( this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1" );
            this.garvanexFlowLayoutPanel1.Controls.Add( this._progressTableLayout );
            this.garvanexFlowLayoutPanel1.Controls.Add( this._startButtonTableLayout );
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _progressTableLayout
            // 
            resources.ApplyResources( this._progressTableLayout, "_progressTableLayout" );
            this._progressTableLayout.Controls.Add( this._buttonStop, 2, 0 );
            this._progressTableLayout.Controls.Add( this.garvanexTableLayoutPanel1, 1, 0 );
            this._progressTableLayout.Controls.Add( this._labelInfo2, 0, 0 );
            this._progressTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._progressTableLayout.Name = "_progressTableLayout";
            // 
            // _buttonStop
            // 
            resources.ApplyResources( this._buttonStop, "_buttonStop" );
            this._buttonStop.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStop.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._buttonStop.Name = "_buttonStop";
            this._buttonStop.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources( this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1" );
            this.garvanexTableLayoutPanel1.Controls.Add( this._progressBar, 0, 1 );
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _progressBar
            // 
            this._progressBar.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Progress;
            this._progressBar.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            resources.ApplyResources( this._progressBar, "_progressBar" );
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.Appearance.Font = ( (System.Drawing.Font)( resources.GetObject( "_progressBar.Properties.Appearance.Font" ) ) );
            this._progressBar.Properties.AutoHeight = ( (bool)( resources.GetObject( "_progressBar.Properties.AutoHeight" ) ) );
            this._progressBar.Properties.ShowTitle = true;
            // 
            // _labelInfo2
            // 
            resources.ApplyResources( this._labelInfo2, "_labelInfo2" );
            this._labelInfo2.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TipLabel;
            this._labelInfo2.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            this._labelInfo2.Name = "_labelInfo2";
            // 
            // _startButtonTableLayout
            // 
            resources.ApplyResources( this._startButtonTableLayout, "_startButtonTableLayout" );
            this._startButtonTableLayout.Controls.Add( this._buttonStart, 0, 0 );
            this._startButtonTableLayout.Controls.Add( this._labelInfo1, 1, 0 );
            this._startButtonTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._startButtonTableLayout.Name = "_startButtonTableLayout";
            // 
            // _buttonStart
            // 
            resources.ApplyResources( this._buttonStart, "_buttonStart" );
            this._buttonStart.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._buttonStart.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._buttonStart.Name = "_buttonStart";
            this._buttonStart.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _labelInfo1
            // 
            resources.ApplyResources( this._labelInfo1, "_labelInfo1" );
            this._labelInfo1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TipLabel;
            this._labelInfo1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control;
            this._labelInfo1.Name = "_labelInfo1";
            // 
            // _header
            // 
            resources.ApplyResources( this._header, "_header" );
            // 
            // _header.Panel
            // 
            resources.ApplyResources( this._header.ControlPanel, "_header.Panel" );
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.CaptionAndDescription;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // $this
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DeviceAutoDiscoveryView";
            this.Panel.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.NavigationView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout( false );
            this._leftPanel.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout( false );
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this._progressTableLayout.ResumeLayout( false );
            this._progressTableLayout.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            this._startButtonTableLayout.ResumeLayout( false );
            this._startButtonTableLayout.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        #region Private Fields

        /// <summary>
        /// Grid view entries keyed by grid type. Each entry's View is created in Initialize and
        /// shown in ViewCollection2.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryGridViewType, ViewInfo> _gridViewInfos;
        /// <summary>
        /// Holds only the Default group. Initialize copies it into the navigation bar and assigns
        /// it to every item.
        /// </summary>
        private readonly IDictionary<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<DeviceAutoDiscoveryPageGroupType, NavBarGroupViewModel>();
        /// <summary>
        /// Links NavigationView to the page items. Its Value is bound to the view model's
        /// ActiveViewType.
        /// </summary>
        private readonly CscNavBarManager _navBarManager;
        /// <summary>
        /// Page entries keyed by page type. Besides the views, they supply the navigation items and
        /// the visibility and enabled delegates read by RespondStateChanged.
        /// </summary>
        private readonly Dictionary<DeviceAutoDiscoveryViewType, ViewInfo> _viewInfos;
        private IContainer components;
        private CscSplitterControl _splitter;
        /// <summary>
        /// The navigation pane control that _navBarManager wraps; its pane options are adjusted in
        /// the constructor.
        /// </summary>
        public CscNavBarControl NavigationView;
        private CscPanel _leftPanel;
        public CscSplitContainer InnerSplitContainer;
        /// <summary>
        /// Upper half of the inner split container; holds the page views, and shows one at a time
        /// through SelectedControl.
        /// </summary>
        public ViewCollection ViewCollection1;
        /// <summary>
        /// Lower half of the inner split container; holds the grid views, one shown at a time.
        /// </summary>
        public ViewCollection ViewCollection2;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexFlowLayoutPanel1;
        /// <summary>
        /// Row with the info label, progress bar and stop button; visible only while IsSearching is
        /// true.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _progressTableLayout;
        private CscLabel _labelInfo2;
        private CscSimpleButton _buttonStop;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
        private CscProgressBar _progressBar;
        /// <summary>
        /// Row with the start button and the bound info label; visible only while no search runs.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _startButtonTableLayout;
        private CscSimpleButton _buttonStart;
        private CscLabel _labelInfo1;

        #endregion
    }
}
