/*
 * Shows a dialog for editing several channels at once. A navigation pane lists the editor pages,
 * one half of a split container shows the selected page, the other half shows a channel grid, and
 * the footer holds Apply, OK and Cancel. The constructor builds two lookup tables of ViewInfo
 * entries, one for grid views and one for editor pages. Initialize then creates every view up
 * front, registers each view's model in the main view model's maps and fills the navigation bar.
 * Once the view model is bound, its events swap the visible control and its state changes decide
 * which navigation items can be used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.ChannelDetail;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration;
using Garvanex.Shell.Views.DetailViews;
using Csc.Views;
using Csc.Views.Grids;
using Csc.Data;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel;

public class MultipleChannelView : CscXtraView, IDialogView
{
    #region Constructors (1) 

    public MultipleChannelView()
    {
        // This must run first, because it creates _navigation, which the nav bar manager wraps on
        // the next line.
        InitializeComponent();

        _navBarManager = new CscNavBarManager(_navigation);
        _navigation.OptionsNavPane.ShowOverflowButton = false;
        _navigation.OptionsNavPane.ShowOverflowPanel = false;
        _navigation.OptionsNavPane.ShowSplitter = false;
        _navBarManager.ShowGroupsInFooter = false;

        // The view model must exist before Initialize runs, because the ViewModelGenerator lambdas
        // and the map registration read it.
        ViewModel = new MultipleChannelViewModel();

        _navBarGroups.Add(MultipleChannelPageGroupType.Default, new NavBarGroupViewModel
        {
            Image = Images.icon_16_channels,
            Text = "Edit",
        });

        // The None key has an empty ViewInfo so that the None grid type still has an entry for
        // Initialize and ViewModel_ActiveGridViewChanged to look up. The Channel entry reuses the
        // view model's existing ChannelsGridViewModel instead of creating a new one.
        _gridViewInfos = new Dictionary<MultipleChannelGridViewType, ViewInfo>
        {
            {
                MultipleChannelGridViewType.None,
                new ViewInfo
                {
                }
            },
            {
                MultipleChannelGridViewType.Channel,
                new ViewInfo
                {
                    ViewGenerator = vm => new ChannelsGridView
                    {
                        ViewModel = vm
                    },
                    ViewModelGenerator = () => ViewModel.ChannelsGridViewModel,
                    Image = ImageHelper.GetImage16(ResourceType.Channel),
                    Text = "Edit channels"
                }
            },
        };

        // Each editor page is wrapped in a ViewWrapper with its own caption and gets a view model
        // built around the parent view model. Video configuration is usable only while at least
        // one channel has HasVideoConfiguration. For example, if none of three channels has it,
        // RespondStateChanged hides and disables that item.
        _viewInfos = new Dictionary<MultipleChannelViewType, ViewInfo>
        {
            {
                MultipleChannelViewType.Details,
                new ViewInfo
                {
                    ViewGenerator = vm => new ViewWrapper
                    {
                        View = new ChannelDetailEditorView {ViewModel = vm},
                        Caption = "Details",
                        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.WithoutArrowsAndLine,
                        IsFormWrapper = false
                    },
                    ViewModelGenerator = () => new ChannelDetailEditorViewModel(ViewModel),
                    Image = ImageHelper.GetImage16(ImageType.Detail),
                    Text = "Details",
                    IsEnabledDelegate = () => ViewModel.Channels.Count >= 0,
                    IsVisibleDelegate = () => ViewModel.Channels.Count >= 0
                }
            },
            {
                MultipleChannelViewType.MotionDetector,
                new ViewInfo
                {
                    ViewGenerator = vm => new ViewWrapper
                    {
                        View = new MotionDetectorEditorView {ViewModel = vm},
                        Caption = "Motion detector",
                        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.WithoutArrowsAndLine,
                        IsFormWrapper = false
                    },
                    ViewModelGenerator = () => new MotionDetectorEditorViewModel(ViewModel),
                    Image = ImageHelper.GetImage16(ImageType.Motion),
                    Text = "Motion detector",
                    IsEnabledDelegate = () => ViewModel.Channels.Count >= 0,
                    IsVisibleDelegate = () => ViewModel.Channels.Count >= 0
                }
            },
            {
                MultipleChannelViewType.MainstreamVideoConfiguration,
                new ViewInfo
                {
                    ViewGenerator = vm => new ViewWrapper
                    {
                        View = new StreamEditorView {ViewModel = vm},
                        Caption = "Video configuration",
                        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.WithoutArrowsAndLine,
                        IsFormWrapper = false
                    },
                    ViewModelGenerator = () => new StreamEditorViewModel(ViewModel),
                    Image = ImageHelper.GetImage16(ResourceType.Channel),
                    Text = "Video configuration",
                    IsEnabledDelegate = () => ViewModel.Channels.Any(x => x.HasVideoConfiguration),
                    IsVisibleDelegate = () => ViewModel.Channels.Any(x => x.HasVideoConfiguration)
                }
            },
        };

        // Both tables and the view model are ready at this point, and the binding handlers are not
        // yet attached.
        Initialize();

        ViewModelBinding += MultipleChannelView_ViewModelBinding;
        ViewModelUnbinding += MultipleChannelView_ViewModelUnbinding;
    }

    #endregion Constructors 

    #region Events Handling (2) 

    /// <summary>
    /// Subscribes to the view model's events, ties the navigation bar's Value to ActiveViewType and
    /// connects the footer buttons to their commands.
    /// </summary>
    private void MultipleChannelView_ViewModelBinding(object sender, EventArgs e)
    {
        ViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;
        ViewModel.ActiveGridViewChanged += ViewModel_ActiveGridViewChanged;
        ViewModel.StateChanged += ViewModel_StateChanged;

        ControlBindings.AddNotifyPropertyChangedBinding(_navBarManager, x => x.Value, ViewModel, x => x.ActiveViewType);
        ControlBindings.AddCommandBinding(_apply, ViewModel, x => x.ApplyCommand);
        ControlBindings.AddCommandBinding(_ok, ViewModel, x => x.OkCommand);
        ControlBindings.AddCommandBinding(_cancel, ViewModel, x => x.CancelCommand);

        // Visibility and enabled flags are refreshed first, so the initial selection sees the
        // current channel state.
        RespondStateChanged();

        // If no item is both enabled and visible, FirstOrDefault returns null and nothing is
        // selected.
        _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
    }

    private void MultipleChannelView_ViewModelUnbinding(object sender, EventArgs e)
    {
        // Removes every binding added in the binding handler.
        ControlBindings.Clear();
    }

    /// <summary>
    /// Recomputes each navigation item's flags from its ViewInfo, where a null delegate counts as
    /// true. The cast of item.Value holds because Initialize stores the _viewInfos keys there. If
    /// the current selection has become hidden or disabled, the selection moves to the first usable
    /// item, or to null if there is none.
    /// </summary>
    private void RespondStateChanged()
    {
        foreach (var item in _navBarManager.NavigationItems.Cast<NavBarItemViewModel>())
        {
            var value = (MultipleChannelViewType) item.Value;
            item.IsVisible = _viewInfos[value].IsVisibleDelegate == null || _viewInfos[value].IsVisibleDelegate();
            item.IsEnabled = _viewInfos[value].IsEnabledDelegate == null || _viewInfos[value].IsEnabledDelegate();
        }

        if (_navBarManager.SelectedItem != null)
        {
            if (!_navBarManager.SelectedItem.IsVisible || !_navBarManager.SelectedItem.IsEnabled)
                _navBarManager.SelectedItem = _navBarManager.NavigationItems.FirstOrDefault(x => x.IsEnabled && x.IsVisible);
        }
    }

    /// <summary>
    /// Shows the prebuilt grid control for the requested type and writes its view model back into
    /// the event args for the raiser. The null-conditional covers an entry without a view. The
    /// header text comes from the same entry.
    /// </summary>
    private void ViewModel_ActiveGridViewChanged(object sender, ViewChangedEventArgs<MultipleChannelGridViewType> e)
    {
        var view = _gridViewInfos[e.ViewType].View;
        _gridViewCollection.SelectedControl = (Control)view;
        e.ViewModel = view?.ViewModel;

        _header.Text = _gridViewInfos[e.ViewType].Text;
    }

    /// <summary>
    /// Same swap for editor pages. The header is not changed here, because each page carries its
    /// own caption through ViewWrapper.
    /// </summary>
    private void ViewModel_ActiveViewChanged(object sender, ViewChangedEventArgs<MultipleChannelViewType> e)
    {
        var view = _viewInfos[e.ViewType].View;
        _actionViewCollection.SelectedControl = (Control)view;
        e.ViewModel = view?.ViewModel;
    }

    private void ViewModel_StateChanged(object sender, EventArgs e)
    {
        RespondStateChanged();
    }

    #endregion Events Handling 

    #region Methods (1) 
    /// <summary>
    /// Creates every view eagerly. Grid view models must be IValidatableGridViewModel and editor
    /// view models must be ChangeableViewModel, otherwise the casts throw InvalidCastException.
    /// Assigning through the indexer overwrites any earlier entry for the same key.
    /// </summary>
    private void Initialize()
    {
        // inicializace grids
        foreach (var viewType in _gridViewInfos.Keys)
        {
            var viewInfo = _gridViewInfos[viewType];
            viewInfo.CreateView();
            _gridViewCollection.Controls.Add((Control)viewInfo.View);
            ViewModel.GridViewModelMap[viewType] = (IValidatableGridViewModel)viewInfo.View.ViewModel;
        }
        // inicializace views
        foreach (var viewType in _viewInfos.Keys)
        {
            var viewInfo = _viewInfos[viewType];
            viewInfo.CreateView();
            _actionViewCollection.Controls.Add((Control)viewInfo.View);
            ViewModel.ViewModelMap[viewType] = (ChangeableViewModel)viewInfo.View.ViewModel;
        }

        //NavPanel inicializace
        _navBarManager.SuspendBind();
        _navBarManager.NavigationGroups.Clear();
        _navBarManager.NavigationItems.Clear();

        foreach (var group in _navBarGroups)
            _navBarManager.NavigationGroups.Add(group.Value);

        foreach (var keyValuePair in _viewInfos)
        {
            // Value holds the page key that RespondStateChanged casts back, and the group must
            // exist under Default or the lookup throws.
            var viewModel = new NavBarItemViewModel { Value = keyValuePair.Key, Image = keyValuePair.Value.Image, Text = keyValuePair.Value.Text, Group = _navBarGroups[MultipleChannelPageGroupType.Default] };
            _navBarManager.NavigationItems.Add(viewModel);
        }

        _navBarManager.ResumeBind(true);
    }
    #endregion Methods 

    #region Disposing (1) 

    /// <summary>
    /// Releases the designer's components container along with the base view.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
    #endregion Disposing 

    #region Initialize Component Implementation (1) 

    /// <summary>
    /// Builds the layout: a footer with the three buttons, a left panel with the header and a split
    /// container, a splitter and the navigation pane. The split container holds the editor pages in
    /// Panel1 and the grids in Panel2.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleChannelView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._buttonFlow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._leftPanel = new Garvanex.Controls.Controls.CscPanel();
            this.InnerSplitContainer = new Garvanex.Controls.Controls.CscSplitContainer();
            this._actionViewCollection = new Csc.Views.ViewCollection();
            this._gridViewCollection = new Csc.Views.ViewCollection();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._navigation = new Garvanex.Controls.NavBar.CscNavBarControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttonFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttonFlow);
            this._footer.Panel.Name = "Panel";
            // 
            // _buttonFlow
            // 
            resources.ApplyResources(this._buttonFlow, "_buttonFlow");
            this._buttonFlow.Controls.Add(this._cancel);
            this._buttonFlow.Controls.Add(this._ok);
            this._buttonFlow.Controls.Add(this._apply);
            this._buttonFlow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Footer;
            this._buttonFlow.Name = "_buttonFlow";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Footer;
            this._cancel.Name = "_cancel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Footer;
            this._ok.Name = "_ok";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Footer;
            this._apply.Name = "_apply";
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
            this._actionViewCollection.SelectedControl = null;
            // 
            // _gridViewCollection
            // 
            resources.ApplyResources(this._gridViewCollection, "_gridViewCollection");
            this._gridViewCollection.Name = "_gridViewCollection";
            this._gridViewCollection.SelectedControl = null;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.WithArrows;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "CSC Default";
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
            this._navigation.View = new Garvanex.Controls.NavBar.CscSkinNavigationPaneViewInfoRegistrator("CSC Default");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._leftPanel);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._navigation);
            this.Controls.Add(this._footer);
            this.Name = "MultipleChannelView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttonFlow.ResumeLayout(false);
            this._buttonFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
    }
    #endregion Initialize Component Implementation 

    #region Fields (11) 

    /// <summary>
    /// Maps group types to the shared group objects that every navigation item points at.
    /// </summary>
    private readonly IDictionary<MultipleChannelPageGroupType, NavBarGroupViewModel> _navBarGroups = new Dictionary<MultipleChannelPageGroupType, NavBarGroupViewModel>();
    /// <summary>
    /// The two ViewInfo tables are set once in the constructor and are read again each time the
    /// active view or the state changes.
    /// </summary>
    private readonly Dictionary<MultipleChannelGridViewType, ViewInfo> _gridViewInfos;
    private readonly Dictionary<MultipleChannelViewType, ViewInfo> _viewInfos;

    private readonly CscNavBarManager _navBarManager;

    private System.ComponentModel.IContainer components = null;

    private CscViewFooterControl _footer;

    private CscFlowLayoutPanel _buttonFlow;
    private CscSimpleButton _apply;
    private CscSimpleButton _ok;
    private CscSimpleButton _cancel;
    private CscPanel _leftPanel;
    public CscSplitContainer InnerSplitContainer;
    public ViewCollection _actionViewCollection;
    public ViewCollection _gridViewCollection;
    private CscViewHeaderControl _header;
    private CscSplitterControl _splitter;
    public CscNavBarControl _navigation;
    #endregion Fields 

    /// <summary>
    /// Casts the base view model, so assigning one of another type makes this getter throw.
    /// </summary>
    public MultipleChannelViewModel ViewModel
    {
        get => (MultipleChannelViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }

    /// <summary>
    /// Exposes the main view model as the dialog model. No accept or cancel button is returned; the
    /// footer buttons are driven by their command bindings instead.
    /// </summary>
    IDialogViewModel IDialogView.DialogViewModel => ViewModel;
    IButtonControl IDialogView.AcceptButton => null;
    IButtonControl IDialogView.CancelButton => null;
}
