/*
 * Hosts a dialog that copies several devices at once. The upper area shows one page at a time (add
 * devices, device parameters, channel settings), picked from a side navigation bar. The lower area
 * shows either a device grid or a channel grid. Assigning ViewModel builds every page and grid,
 * registers their view models in the main view model's maps, and fills the navigation bar. OnLoad
 * then subscribes to the view model's events, so ViewModel must be set before the control loads.
 * After that, the view model drives which page and grid are shown, and state changes hide or
 * disable navigation items.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using CentralServer;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices;
using Garvanex.Shell.Views.Wizards.CopyDevices.Pages.ChannelSettings;
using Garvanex.Shell.Views.Wizards.CopyDevices.Pages.DeviceParameters;
using Garvanex.Shell.Views.Wizards.CopyDevices.Grids;
using Csc.Views;
using Csc.Views.Grids;
using Garvanex.Controls.NavBar;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.CopyDevices
{
    public class CopyMultipleDeviceView : DialogControlBase, IDialogView
    {
        #region Fields

        /// <summary>
        /// Lower grids keyed by grid type; the view model switches between them through
        /// ActiveGridViewChanged.
        /// </summary>
        private readonly Dictionary<MultipleDeviceGridViewType, ViewInfo> _gridViewInfos;
        private readonly CscNavBarManager _navBarManager;
        /// <summary>
        /// Upper pages keyed by page type; Initialize creates exactly one navigation item per
        /// entry, so each item's Value is always a valid key here.
        /// </summary>
        private readonly Dictionary<MultipleDeviceViewType, ViewInfo> _viewInfos;
        private CopyMultipleDeviceViewModel _viewModel;
        /// <summary>
        /// Holds only the Default group, which every navigation item is placed in.
        /// </summary>
        private readonly IDictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel>();

        #endregion Fields

        #region Constructors (1)

        public CopyMultipleDeviceView()
        {
            // Must run first, because the statements below use _navigation, _okButton and
            // _cancelButton.
            InitializeComponent();            

            _navBarManager = new CscNavBarManager(_navigation);            
            _navigation.OptionsNavPane.ShowOverflowButton = false;
            _navigation.OptionsNavPane.ShowOverflowPanel = false;
            _navigation.OptionsNavPane.ShowSplitter = false;
            _navBarManager.ShowGroupsInFooter = false;         
            _okButton.Text = Resources.MultipleDeviceView_OkButtonText;
            _cancelButton.Text = Resources.MultipleDeviceView_CancelButtonText;
            
            _navBarGroups.Add(MultipleDevicesPageGroupType.Default, new NavBarGroupViewModel() { Image = Images.icon_16_add, Text = Resources.MultipleDeviceView_NavBarGroupViewModel_Text });
            // These generator lambdas read ViewModel only when they are invoked, so they work only
            // after ViewModel has been assigned. The grid generators also store the new grid view
            // model on the main view model as a side effect, so it keeps a reference to each grid.
            _gridViewInfos = new Dictionary<MultipleDeviceGridViewType, ViewInfo>()
            {
                {
                    MultipleDeviceGridViewType.Device, new ViewInfo()
                    {
                        ViewGenerator = vm => new DevicesGridView() { ViewModel = vm },
                        ViewModelGenerator = () => ViewModel.DevicesGridViewModel = new DevicesGridViewModel(ViewModel),
                        Image = ImageHelper.GetImage16(ResourceType.Device),
                        Text = Resources.MultipleDeviceView_Device_Text,
                    }
                },
                {
                    MultipleDeviceGridViewType.Channel, new ViewInfo()
                    {
                        ViewGenerator = vm => new ChannelsGridView() { ViewModel = vm },
                        ViewModelGenerator = () => ViewModel.ChannelsGridViewModel = new ChannelsGridViewModel(ViewModel),
                        Image = ImageHelper.GetImage16(ResourceType.DataProbe),
                        Text = Resources.MultipleDeviceView_Channel_Text,
                    }
                }
            };
            // Pages without IsEnabledDelegate or IsVisibleDelegate, such as AddDevices, are always
            // shown and enabled by RespondStateChanged. The other two appear only once their grid
            // has rows. For example, DeviceParameters stays hidden while DeviceGridItems.Count is
            // 0.
            _viewInfos = new Dictionary<MultipleDeviceViewType, ViewInfo>()
            {
                {
                    MultipleDeviceViewType.AddDevices, new ViewInfo()
                    {
                        ViewGenerator = vm => new ViewWrapper() { View = new AddDevicesView((AddDevicesViewModel)vm), Caption = Resources.CopyDeviceView_AddDevices_Caption, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.SingleLine3D, IsFormWrapper = false },
                        ViewModelGenerator = () => new AddDevicesViewModel(ViewModel),
                        Image = ImageHelper.GetImage16(ImageType.New),
                        Text = Resources.MultipleDeviceViewType_AddDevices_Text,
                    }
                },
                {
                    MultipleDeviceViewType.DeviceParameters, new ViewInfo()
                    {
                        ViewGenerator = vm => new ViewWrapper() { View = new DeviceParametersView() { ViewModel = vm }, Caption = Resources.MultipleDeviceView_DeviceParameters_Caption, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.SingleLine, IsFormWrapper = false },
                        ViewModelGenerator = () => new DeviceParametersViewModel(ViewModel),
                        Image = ImageHelper.GetImage16(ImageType.Parameters),
                        Text = Resources.MultipleDeviceView_DeviceParameters_Text,
                        IsEnabledDelegate = () => ViewModel.DeviceGridItems.Count > 0,
                        IsVisibleDelegate = () => ViewModel.DeviceGridItems.Count > 0
                    }
                },
                {
                    MultipleDeviceViewType.ChannelSettings, new ViewInfo()
                    {
                        ViewGenerator = vm => new ViewWrapper() { View = new ChannelsView((ChannelsViewModel)vm), Caption = Resources.MultipleDeviceView_ChannelSettings_Caption, ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.SingleLine, IsFormWrapper = false },
                        ViewModelGenerator = () => new ChannelsViewModel(ViewModel),
                        Image = ImageHelper.GetImage16(ResourceType.DataProbe),
                        Text = Resources.MultipleDeviceView_ChannelSettings_Text,
                        IsEnabledDelegate = () => ViewModel.ChannelGridItems.Count > 0,
                        IsVisibleDelegate = () => ViewModel.ChannelGridItems.Count > 0
                    }
                }
            };
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setting this rebuilds all views and navigation items through Initialize, so it must
        /// happen before OnLoad, which subscribes to the view model.
        /// </summary>
        public CopyMultipleDeviceViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;

                Initialize();
            }
        }

        object IView.ViewModel
        {
            get { return ViewModel; }
            // Assignments through IView are ignored; only the typed ViewModel property runs
            // Initialize.
            set { }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        /// <summary>
        /// With no accept or cancel button reported, OK and Cancel act only through the command
        /// bindings made in BindViewModel.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Re-evaluates each navigation item against its page's delegates, where a missing delegate
        /// counts as true. If the current selection has become hidden or disabled, it moves to the
        /// first item that is both visible and enabled. That result is null if none qualify.
        /// </summary>
        private void RespondStateChanged()
        {
            foreach (var navBarItem in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
            {
                // Value holds the MultipleDeviceViewType key assigned in Initialize.
                var viewType = (MultipleDeviceViewType)navBarItem.Value;

                navBarItem.IsVisible = _viewInfos[viewType].IsVisibleDelegate == null || _viewInfos[viewType].IsVisibleDelegate.Invoke();
                navBarItem.IsEnabled = _viewInfos[viewType].IsEnabledDelegate == null || _viewInfos[viewType].IsEnabledDelegate.Invoke();
            }            
            if (_navBarManager.SelectedItem != null)
            {
                if (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled)
                    _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
            }
        }

        /// <summary>
        /// Binding comes before RespondStateChanged so later state events are caught. Visibility is
        /// computed before the first selection so the initial page is never a hidden or disabled
        /// one.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();
            RespondStateChanged();

            _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
        }

        /// <summary>
        /// Called once from OnLoad and dereferences ViewModel, so a null view model throws here.
        /// </summary>
        private void BindViewModel()
        {
            ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
            ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
            ViewModel.StateChanged += ViewModel_StateChanged;             				
			// Links the navigation bar's selected Value with the view model's ActiveViewType,
			// updating on property change in both directions.
			ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value,
				ViewModel, x => x.ActiveViewType,
				null, null,
				ControlUpdateMode.OnPropertyChanged, ControlUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);
        }

        private void ViewModel_StateChanged(object sender, EventArgs e)
        {
            RespondStateChanged();
        }

        /// <summary>
        /// Shows the grid for the requested type and passes its view model back through the event
        /// args. It also sets the header to that grid's caption. If the view was never created, the
        /// args receive null and no grid is selected.
        /// </summary>
        private void ViewModel_ActiveGridViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceGridViewType> e)
        {
            var view = _gridViewInfos[e.ViewType].View;

            _gridViewCollection.SelectedControl = (Control)view;
            e.ViewModel = view?.ViewModel;
            _header.Text = _gridViewInfos[e.ViewType].Text;
        }

        /// <summary>
        /// Same as the grid handler for the upper page area, but the header is left unchanged.
        /// </summary>
        private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<MultipleDeviceViewType> e)
        {
            var view = _viewInfos[e.ViewType].View;

            _actionViewCollection.SelectedControl = (Control)view;
            e.ViewModel = view?.ViewModel;            
        }

        /// <summary>
        /// The view model is already stored when this runs, because the generators read ViewModel.
        /// Each call adds a fresh set of controls to both collections.
        /// </summary>
        private void Initialize()
        {
            foreach (var viewType in _gridViewInfos.Keys)
            {
                var viewInfo = _gridViewInfos[viewType];

                viewInfo.CreateView();
                _gridViewCollection.Controls.Add((Control)viewInfo.View);
                // The cast throws if a grid's view model does not implement
                // IValidatableGridViewModel.
                ViewModel.GridViewModelMap[viewType] = (IValidatableGridViewModel)viewInfo.View.ViewModel;
            }
            foreach (var viewType in _viewInfos.Keys)
            {
                var viewInfo = _viewInfos[viewType];

                viewInfo.CreateView();
                _actionViewCollection.Controls.Add((Control)viewInfo.View);
                // The map lets the view model reach each page's view model by page type, for
                // example when it raises ActiveViewChanged.
                ViewModel.ViewModelMap[viewType] = (MultipleDevicesPageViewModel)viewInfo.View.ViewModel;
            }
            // Groups and items are rebuilt while binding is suspended. The bar is refreshed once
            // at ResumeBind rather than after every change.
            _navBarManager.SuspendBind();
            _navBarManager.NavigationGroups.Clear();
            _navBarManager.NavigationItems.Clear();
            foreach (var navBarGroup in _navBarGroups)
            {
                _navBarManager.NavigationGroups.Add(navBarGroup.Value);
            }
            // Items follow the enumeration order of _viewInfos and all go into the single Default
            // group.
            foreach (var viewInfo in _viewInfos)
            {
                var navBarItem = new NavBarItemViewModel()
                {
                    Value = viewInfo.Key,
                    Image = viewInfo.Value.Image,
                    Text = viewInfo.Value.Text,
                    Group = _navBarGroups[MultipleDevicesPageGroupType.Default],
                };
                _navBarManager.NavigationItems.Add(navBarItem);
            }
            _navBarManager.ResumeBind(true);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose and only when
            // it exists, then lets the base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods

        #region Controls

        public CscSplitContainer InnerSplitContainer;
        public Csc.Views.ViewCollection _actionViewCollection;
        public Csc.Views.ViewCollection _gridViewCollection;
        private CscSplitterControl _splitter;
        public CscNavBarControl _navigation;
        private CscPanel _leftPanel;
        private CscViewHeaderControl _header;

        /// <summary>
        /// Layout: the navigation bar, a splitter, and a left panel holding the header above an
        /// inner split container. Panel1 of that container holds the page collection and Panel2
        /// holds the grid collection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyMultipleDeviceView));
            this.InnerSplitContainer = new CscSplitContainer();
            this._actionViewCollection = new Csc.Views.ViewCollection();
            this._gridViewCollection = new Csc.Views.ViewCollection();
            this._splitter = new CscSplitterControl();
            this._navigation = new CscNavBarControl();
            this._leftPanel = new CscPanel();
            this._header = new CscViewHeaderControl();
            this.Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._leftPanel);
            this.Panel.Controls.Add(this._splitter);
            this.Panel.Controls.Add(this._navigation);
            resources.ApplyResources(this.Panel, "Panel");
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            // 
            // InnerSplitContainer.Panel1
            // 
            this.InnerSplitContainer.Panel1.Controls.Add(this._actionViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
            // 
            // InnerSplitContainer.Panel2
            // 
            this.InnerSplitContainer.Panel2.Controls.Add(this._gridViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
            this.InnerSplitContainer.SplitterPosition = 360;
            // 
            // _actionViewCollection
            // 
            resources.ApplyResources(this._actionViewCollection, "_actionViewCollection");
            this._actionViewCollection.Name = "_actionViewCollection";
            // 
            // _gridViewCollection
            // 
            resources.ApplyResources(this._gridViewCollection, "_gridViewCollection");
            this._gridViewCollection.Name = "_gridViewCollection";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _navigation
            // 
            this._navigation.ActiveGroup = null;
            this._navigation.AllowGlyphSkinning = true;
            resources.ApplyResources(this._navigation, "_navigation");
            this._navigation.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this._navigation.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this._navigation.Name = "_navigation";
            this._navigation.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this._navigation.OptionsNavPane.ShowExpandButton = false;
            this._navigation.OptionsNavPane.ShowOverflowButton = false;
            this._navigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this._navigation.View = new CscSkinNavigationPaneViewInfoRegistrator("GARVANEX Default");
            // 
            // _leftPanel
            // 
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._leftPanel.Controls.Add(this.InnerSplitContainer);
            this._leftPanel.Controls.Add(this._header);
            resources.ApplyResources(this._leftPanel, "_leftPanel");
            this._leftPanel.Name = "_leftPanel";
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.SingleLine;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // CopyMultipleDeviceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Name = "MultipleDeviceView";
            this.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        

        #endregion
    }
}
