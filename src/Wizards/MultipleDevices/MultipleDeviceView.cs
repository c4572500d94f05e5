/*
 * Hosts a multi-page dialog in which a side navigation pane switches between three action pages,
 * for adding devices, editing device parameters and editing channel settings, above a lower area
 * that shows a device or channel grid. The constructor builds lookup tables of view factories, and
 * Initialize creates every page and grid at once, registering their view models in the dialog view
 * model's maps. OnLoad subscribes to view-model events and binds the nav selection to
 * ActiveViewType in both directions before choosing the first usable page. Later state changes
 * re-evaluate which pages are shown and reachable, and view-change events swap the displayed
 * control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.ChannelSettings;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices
 {
 public class MultipleDeviceView : DialogControlBase, IDialogView
 {
  /// <summary>
  /// Grid factories keyed by grid type; each entry's View is filled by CreateView in Initialize and
  /// looked up again when the active grid changes.
  /// </summary>
  private readonly Dictionary<MultipleDeviceGridViewType, ViewInfo> _gridViewInfos;

  /// <summary>
  /// Wraps _navigation; its NavigationItems carry a MultipleDeviceViewType in Value, which
  /// RespondStateChanged casts back.
  /// </summary>
  private readonly CscNavBarManager _navBarManager;

  /// <summary>
  /// Page factories keyed by page type; optional visibility and enablement delegates decide whether
  /// a page's nav item can be used.
  /// </summary>
  private readonly Dictionary<MultipleDeviceViewType, ViewInfo> _viewInfos;

  private IContainer components;

  public Controls.Controls.CscSplitContainer InnerSplitContainer;

  public Csc.Views.ViewCollection _actionViewCollection;

  public Csc.Views.ViewCollection _gridViewCollection;

  private Controls.Controls.CscSplitterControl _splitter;

  public CscNavBarControl _navigation;

  private Controls.Controls.CscPanel _leftPanel;

  private CscViewHeaderControl _header;

  /// <summary>
  /// Group that nav items are placed under; Initialize adds every item to the Default entry.
  /// </summary>
  private readonly IDictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel> _navBarGroups =
   new Dictionary<MultipleDevicesPageGroupType, NavBarGroupViewModel>();

  public MultipleDeviceView()
  {
   InitializeComponent();

   _navBarManager = new CscNavBarManager(_navigation);
   _navigation.OptionsNavPane.ShowOverflowButton = false;
   _navigation.OptionsNavPane.ShowOverflowPanel  = false;
   _navigation.OptionsNavPane.ShowSplitter       = false;
   _navBarManager.ShowGroupsInFooter             = false;

   _okButton.Text     = Resources.MultipleDeviceView_OkButtonText;
   _cancelButton.Text = Resources.MultipleDeviceView_CancelButtonText;

   // Created before the factory tables so that their lambdas, which read ViewModel only when
   // invoked in Initialize, find it set.
   ViewModel = new MultipleDeviceViewModel();

   _navBarGroups.Add(MultipleDevicesPageGroupType.Default,
     new NavBarGroupViewModel
      {
       Image = Images.icon_16_add, Text = Resources.MultipleDeviceView_NavBarGroupViewModel_Text
      });

   _gridViewInfos = new Dictionary<MultipleDeviceGridViewType, ViewInfo>
    {
     {
      MultipleDeviceGridViewType.Device,
      new ViewInfo
       {
       ViewGenerator =
      vm => new DevicesGridView { ViewModel = vm },
       ViewModelGenerator = () =>
        {
         // Stores the grid model on the dialog model as a side effect, so the dialog model can
         // reach the grid it created.
         ViewModel.DevicesGridViewModel = new DevicesGridViewModel(ViewModel);
         return ViewModel.DevicesGridViewModel;
        },
       Image = ImageHelper.GetImage16(ResourceType.Unknown), Text = Resources.MultipleDeviceView_Device_Text
      }
     },
     {
      MultipleDeviceGridViewType.Channel,
      new ViewInfo
       {
       ViewGenerator =
      vm => new ChannelsGridView { ViewModel = vm },
       ViewModelGenerator = () =>
        {
         ViewModel.ChannelsGridViewModel = new ChannelsGridViewModel(ViewModel);
         return ViewModel.ChannelsGridViewModel;
        },
       Image = ImageHelper.GetImage16(ResourceType.Stream), Text = Resources.MultipleDeviceView_Channel_Text
      }
     }
    };

   _viewInfos = new Dictionary<MultipleDeviceViewType, ViewInfo>
    {
     {
      MultipleDeviceViewType.AddDevices,
      new ViewInfo
       {
       ViewGenerator =
      vm => new Csc.Views.ViewWrapper
       {
        View   = new AddDevicesView((AddDevicesViewModel)vm),
        Caption =
      Resources.MultipleDeviceView_AddDevices_Caption, ViewHeaderControlMode =
      CscViewHeaderControl.ViewHeaderControlMode.Full, IsFormWrapper = false
       },
       Image = ImageHelper.GetImage16(ImageType.icon_16_new_sensor),
       Text  = Resources.MultipleDeviceViewType_AddDevices_Text,
       ViewModelGenerator = () => new AddDevicesViewModel(ViewModel)
      }
     },
     {
      MultipleDeviceViewType.DeviceParameters,
      new ViewInfo
       {
       ViewGenerator =
      vm => new Csc.Views.ViewWrapper
       {
        View = new DeviceParametersView { ViewModel = vm },
        Caption      =
      Resources.MultipleDeviceView_DeviceParameters_Caption,
        ViewHeaderControlMode =
         CscViewHeaderControl.ViewHeaderControlMode.
      TitleAndDescription, IsFormWrapper = false
       },
       ViewModelGenerator = () => new DeviceParametersViewModel(ViewModel),
       Image           = ImageHelper.GetImage16(ImageType.icon_16_settings),
       Text  = Resources.MultipleDeviceView_DeviceParameters_Text,
       IsEnabledDelegate = () => ViewModel.Devices.Count > 0,
       IsVisibleDelegate = () => ViewModel.Devices.Count > 0
      }
     },
     {
      MultipleDeviceViewType.ChannelSettings,
      new ViewInfo
       {
       ViewGenerator =
      vm => new Csc.Views.ViewWrapper
       {
        View = new ChannelsView((ChannelsViewModel)vm),
        Caption =
      Resources.MultipleDeviceView_ChannelSettings_Caption,
        ViewHeaderControlMode =
      CscViewHeaderControl.ViewHeaderControlMode.TitleAndDescription, IsFormWrapper = false
       },
       ViewModelGenerator =
      () => new ChannelsViewModel(ViewModel),
       Image    = ImageHelper.GetImage16(ResourceType.Stream),
       Text     = Resources.MultipleDeviceView_ChannelSettings_Text,
       IsEnabledDelegate = () => ViewModel.Channels.Count > 0,
       IsVisibleDelegate = () => ViewModel.Channels.Count > 0
      }
     }
    };
   // Runs after both tables exist because it enumerates them to build the views and nav items.
   Initialize();
  }

  public MultipleDeviceViewModel ViewModel { get; private set; }
  /// <summary>
  /// Assignments through the interface are ignored; the model is fixed at construction.
  /// </summary>
  object IView.ViewModel
  {
   get => ViewModel;
   set
   {
   }
  }

  IDialogViewModel IDialogView.DialogViewModel => ViewModel;

  IButtonControl IDialogView.AcceptButton => null;

  IButtonControl IDialogView.CancelButton => null;

  /// <summary>
  /// A null delegate counts as true, so AddDevices, which has none, is always visible and enabled.
  /// With zero devices, DeviceParameters becomes hidden and disabled; if it was selected, selection
  /// moves to the first item that is both enabled and visible, or to null if none is.
  /// </summary>
  private void RespondStateChanged()
  {
   foreach (var item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
   {
    var type = (MultipleDeviceViewType)item.Value;
    item.IsVisible =
     _viewInfos[type].IsVisibleDelegate == null ||
     _viewInfos[type].IsVisibleDelegate();
    item.IsEnabled = _viewInfos[type].IsEnabledDelegate == null ||
     _viewInfos[type].IsEnabledDelegate();
   }

   // When nothing is selected, this method leaves the selection unchanged.
   if (_navBarManager.SelectedItem != null)
   {
    if (!_navBarManager.SelectedItem.IsVisible ||
     !_navBarManager.SelectedItem.IsEnabled)
    {
     _navBarManager.SelectedItem =
      _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
    }
   }
  }

  /// <summary>
  /// Binding comes before RespondStateChanged so that later StateChanged events are handled, and
  /// the first selection is made only after visibility has been computed.
  /// </summary>
  protected override void OnLoad(EventArgs e)
  {
   base.OnLoad(e);
   BindViewModel();
   RespondStateChanged();
   _navBarManager.SelectedItem =
    _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
  }

  private void BindViewModel()
  {
   ViewModel.ActiveViewChanged     += ViewModel_ActiveViewChanged;
   ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
   ViewModel.StateChanged          += ViewModel_StateChanged;

   // Two-way binding: a nav click updates ActiveViewType, and a change to ActiveViewType in the
   // model moves the nav selection.
   ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value, ViewModel,
    x => x.ActiveViewType, null, null, ControlUpdateMode.OnPropertyChanged,
    ControlUpdateMode.OnPropertyChanged);
   // With these options the buttons' enabled and visible states follow the commands' CanExecute.
   ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand,
    Csc.Infrastructure.Bindings.Commands.BindingOptions.EnableIsVisibleByCanExecute);
   ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand,
    Csc.Infrastructure.Bindings.Commands.BindingOptions.EnableIsVisibleByCanExecute);
  }

  private void ViewModel_StateChanged(object sender, EventArgs e)
  {
   RespondStateChanged();
  }

  /// <summary>
  /// Shows the grid for the requested type and writes its view model back into the event args so
  /// the raiser receives it; the header caption is switched to the grid's name.
  /// </summary>
  private void ViewModel_ActiveGridViewChanged(object sender,
   ViewChangedEventArgs<MultipleDeviceGridViewType> e)
  {
   var view = _gridViewInfos[e.ViewType].View;
   _gridViewCollection.SelectedControl = (Control)view;
   e.ViewModel                         = view?.ViewModel;
   _header.Text                        = _gridViewInfos[e.ViewType].Text;
  }

  /// <summary>
  /// Same handshake as for grids: the page's control is selected and its view model is handed back
  /// through the args.
  /// </summary>
  private void ViewModel_ActiveViewChanged(object sender,
   ViewChangedEventArgs<MultipleDeviceViewType> e)
  {
   var view = _viewInfos[e.ViewType].View;
   _actionViewCollection.SelectedControl = (Control)view;
   e.ViewModel                           = view?.ViewModel;
  }

  /// <summary>
  /// Every view is built here, even pages that are hidden at first, so the model maps are complete
  /// before OnLoad.
  /// </summary>
  private void Initialize()
  {
   foreach (var type in _gridViewInfos.Keys)
   {
    var info = _gridViewInfos[type];
    info.CreateView();
    _gridViewCollection.Controls.Add((Control)info.View);
    // Throws InvalidCastException if a grid's view model does not implement
    // IValidatableGridViewModel.
    ViewModel.GridViewModelMap[type] = (IValidatableGridViewModel)info.View.ViewModel;
   }

   foreach (var type in _viewInfos.Keys)
   {
    var info = _viewInfos[type];
    info.CreateView();
    _actionViewCollection.Controls.Add((Control)info.View);
    // Each page's view model must derive from MultipleDevicesPageViewModel, or this cast throws.
    ViewModel.ViewModelMap[type] = (MultipleDevicesPageViewModel)info.View.ViewModel;
   }

   // Binding is suspended while groups and items are rebuilt, then resumed with true so the
   // control refreshes once.
   _navBarManager.SuspendBind();
   _navBarManager.NavigationGroups.Clear();
   _navBarManager.NavigationItems.Clear();

   foreach (var pair in _navBarGroups)
   {
    _navBarManager.NavigationGroups.Add(pair.Value);
   }

   // One nav item per page entry, with Value holding the page type that later drives
   // ActiveViewType.
   foreach (var pair in _viewInfos)
   {
    var vm = new NavBarItemViewModel
    {
     Value = pair.Key,
     Image = pair.Value.Image,
     Text  = pair.Value.Text,
     Group = _navBarGroups[MultipleDevicesPageGroupType.Default]
    };
    _navBarManager.NavigationItems.Add(vm);
   }

   _navBarManager.ResumeBind(true);
  }

  protected override void Dispose(bool disposing)
  {
   // Disposes the designer container only when called from Dispose() and the container exists.
   if (disposing && (components != null))
   {
    components.Dispose();
   }

   base.Dispose(disposing);
  }

  /// <summary>
  /// Lays out _leftPanel with _header above an inner splitter, with action pages in Panel1 and
  /// grids in Panel2, beside _navigation; layout is suspended and BeginInit called before the
  /// changes, then resumed afterward.
  /// </summary>
  private void InitializeComponent()
  {
   var componentResourceManager = new ComponentResourceManager(typeof(MultipleDeviceView));
   InnerSplitContainer = new Controls.Controls.CscSplitContainer();
   _actionViewCollection = new Csc.Views.ViewCollection();
   _gridViewCollection   = new Csc.Views.ViewCollection();
   _splitter             = new Controls.Controls.CscSplitterControl();
   _navigation           = new CscNavBarControl();
   _leftPanel            = new Controls.Controls.CscPanel();
   _header               = new CscViewHeaderControl();
   Panel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)InnerSplitContainer).BeginInit();
   InnerSplitContainer.SuspendLayout();
   _navigation.BeginInit();
   ((System.ComponentModel.ISupportInitialize)_leftPanel).BeginInit();
   _leftPanel.SuspendLayout();
   SuspendLayout();
   Panel.Controls.Add(_leftPanel);
   Panel.Controls.Add(_splitter);
   Panel.Controls.Add(_navigation);
   componentResourceManager.ApplyResources(Panel, "Panel");
   componentResourceManager.ApplyResources(LeftCommandPanel, "LeftCommandPanel");
   componentResourceManager.ApplyResources(InnerSplitContainer, "InnerSplitContainer");
   InnerSplitContainer.Name = "InnerSplitContainer";
   InnerSplitContainer.Panel1.Controls.Add(_actionViewCollection);
   componentResourceManager.ApplyResources(InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
   InnerSplitContainer.Panel2.Controls.Add(_gridViewCollection);
   componentResourceManager.ApplyResources(InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
   InnerSplitContainer.SplitterPosition = 360;
   componentResourceManager.ApplyResources(_actionViewCollection, "_actionViewCollection");
   _actionViewCollection.Name         = "_actionViewCollection";
   _actionViewCollection.SelectedControl = null;
   componentResourceManager.ApplyResources(_gridViewCollection, "_gridViewCollection");
   _gridViewCollection.Name         = "_gridViewCollection";
   _gridViewCollection.SelectedControl = null;
   componentResourceManager.ApplyResources(_splitter, "_splitter");
   _splitter.LookAndFeel.SkinName = "CSC Default";
   _splitter.Name                 = "_splitter";
   _splitter.TabStop              = false;
   _navigation.ActiveGroup        = null;
   _navigation.AllowGlyphSkinning = true;
   componentResourceManager.ApplyResources(_navigation, "_navigation");
   _navigation.DragDropFlags  = DevExpress.XtraNavBar.NavBarDragDrop.None;
   _navigation.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInGroupAndAllowAutoSelect;
   _navigation.Name           = "_navigation";
   _navigation.OptionsNavPane.ExpandedWidth = (int)componentResourceManager.GetObject("resource.ExpandedWidth");
   _navigation.OptionsNavPane.ShowExpandButton   = false;
   _navigation.OptionsNavPane.ShowOverflowButton = false;
   _navigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
   _navigation.View           = new CscSkinNavigationPaneViewInfoRegistrator("CSC Default");
   _leftPanel.BorderStyle     = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
   _leftPanel.ContentImageOffset = new Point(0, 0);
   _leftPanel.Controls.Add(InnerSplitContainer);
   _leftPanel.Controls.Add(_header);
   componentResourceManager.ApplyResources(_leftPanel, "_leftPanel");
   _leftPanel.Name = "_leftPanel";
   componentResourceManager.ApplyResources(_header, "_header");
   componentResourceManager.ApplyResources(_header.ControlPanel, "_header.Panel");
   _header.ControlPanel.Name = "Panel";
    _header.DrawLine = true;
    _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.DescriptionOnly;
    _header.IsFormHeader = true;
   _header.Name = "_header";
   componentResourceManager.ApplyResources(this, "$this");
   AutoScaleMode = AutoScaleMode.Font;
   Name          = "MultipleDeviceView";
   Panel.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)InnerSplitContainer).EndInit();
   InnerSplitContainer.ResumeLayout(false);
   _navigation.EndInit();
   ((System.ComponentModel.ISupportInitialize)_leftPanel).EndInit();
   _leftPanel.ResumeLayout(false);
   _leftPanel.PerformLayout();
   ResumeLayout(false);
   PerformLayout();
  }
 }
}
