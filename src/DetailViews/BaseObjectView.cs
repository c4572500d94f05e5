/*
 * Hosts an object view model as a dialog page whose pages are picked from a navigation bar, with
 * Ok, Cancel and Apply buttons in a footer. When the view model changes, a ViewInfo is built or
 * reused for each page type and the regular page view models are handed back through
 * InitializePages. Binding fills the nav bar from those ViewInfos and wires page property changes,
 * active-view changes and the button commands. It also opens the first enabled, visible page. Load
 * subscribes to global refresh requests and later creates the remaining page controls one per
 * message-loop turn. Unbinding and Disposed undo those subscriptions and cancel the shared token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using CommonResources = Csc.Properties.Resources;
using static Garvanex.Shell.Events;
using Csc.Views;
using GarvanexControlStyle = Garvanex.Controls.Helpers.ControlStyleKind;
using GarvanexStyle = Garvanex.Controls.Helpers.StyleControllers.Style;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Base view to display an <see cref="IGarvanexObjectViewModel"/> with all internal child views.
    /// </summary>
    public class BaseObjectView : CscXtraView, IDialogView
    {
        /// <summary>
        /// Key for the component's Events handler list; AutoSizeToScreenChanged stores its
        /// delegates under this object instead of in a delegate field.
        /// </summary>
        private static readonly object AutoSizeToScreenChangedEvent = new object();

        /// <summary>
        /// Bounds for InitializeView. 80% of the available height or width is used, capped at the
        /// maximum, but only when it exceeds the minimum; otherwise the full available dimension is
        /// used.
        /// </summary>
        private const double MinimumDefaultHeight = 600d;

        private const double MaximumDefaultHeight = 1200d;

        private const double MinimumDefaultWidth = 800d;

        private const double MaximumDefaultWidth = 1200d;

        /// <summary>
        /// Null means not set. InitializeView treats null the same as true; only an explicit false
        /// turns off screen sizing.
        /// </summary>
        private bool? _autoSizeToScreen;

        private System.ComponentModel.IContainer components;

        private NavigatorViewsControl _navigatableViewsControl;

        /// <summary>
        /// Cleared and refilled on each binding; only PageGroupType.Default is ever added, and
        /// every nav item is placed in that group.
        /// </summary>
        private readonly IDictionary<PageGroupType, NavBarGroupViewModel> _navBarGroups =
            new Dictionary<PageGroupType, NavBarGroupViewModel>();

        /// <summary>
        /// UpdateItem reads this by indexer, so an entry must exist for a page type before its
        /// PageViewModelInfo raises PropertyChanged or a refresh arrives. Entries are overwritten
        /// by key on rebinding, not cleared.
        /// </summary>
        private readonly IDictionary<PageViewType, NavBarItemViewModel> _navBarItems =
            new Dictionary<PageViewType, NavBarItemViewModel>();

        private CscViewFooterControl _footer;

        protected internal CscTableLayoutPanel _bottomTableLayout;

        protected CscFlowLayoutPanel RightCommandPanel;

        protected CscSimpleButton _apply;

        protected CscSimpleButton _ok;

        protected CscSimpleButton _cancel;

        protected internal Panel _commandPanel;

        protected internal Panel LeftCommandPanel;

        /// <inheritdoc />
        public BaseObjectView()
        {
            // Must run first: the button texts and navigator options set below use controls that
            // InitializeComponent creates.
            InitializeComponent();

            _ok.Text = Properties.Resources.GarvanexObjectView_OkButtonText;
            _cancel.Text = Properties.Resources.GarvanexObjectView_CancelButtonText;
            _apply.Text = Properties.Resources.GarvanexObjectView_ApplyButtonText;

            _navigatableViewsControl.Navigator.OptionsNavPane.ShowOverflowButton = false;
            _navigatableViewsControl.Navigator.OptionsNavPane.ShowOverflowPanel = false;
            _navigatableViewsControl.Navigator.OptionsNavPane.ShowSplitter = false;

            _navigatableViewsControl.NavBarManager.ShowGroupsInFooter = false;

            // The binding handler reads ViewInfos by page type, so it relies on ViewModelChanged
            // having already filled an entry for every page in the view model.
            ViewModelChanged += GarvanexObjectView_ViewModelChanged;
            ViewModelBinding += GarvanexObjectView_ViewModelBinding;
            ViewModelUnbinding += GarvanexObjectView_ViewModelUnbinding;

            Load += OnLoad;
            Disposed += OnDisposed;
        }

        /// <summary>
        /// Fallback size. InitializeView replaces both dimensions unless AutoSizeToScreen is false.
        /// </summary>
        protected override Size DefaultSize => new Size(1096, 667);

        /// <summary>
        /// Gets whether to automatically change size according to the current screen size.
        /// </summary>
        [DefaultValue(null)]
        [Category("Behaviour")]
        public bool? AutoSizeToScreen
        {
            get => _autoSizeToScreen;
            set
            {
                // Skips the changed event when the value is unchanged, including null to null.
                if (_autoSizeToScreen == value)
                {
                    return;
                }

                _autoSizeToScreen = value;
                OnAutoSizeToScreenChanged();
            }
        }

        /// <summary>
        /// A ViewModel of another type throws on this cast; a null ViewModel gives null, which
        /// Events_RefreshRequested checks for.
        /// </summary>
        public ICscObjectViewModel GarvanexObjectViewModel => (ICscObjectViewModel)ViewModel;

        public Size InitialSize { get; protected set; } = Size.Empty;

        IDialogViewModel IDialogView.DialogViewModel => GarvanexObjectViewModel;
        /// <summary>
        /// The dialog exposes only a cancel button; no accept button is offered.
        /// </summary>
        IButtonControl IDialogView.AcceptButton => null;
        IButtonControl IDialogView.CancelButton => _cancel;

        /// <summary>
        /// Example: a maximum of 1920x1080 gives a height of 864 (1080*0.8 is above 600 and below
        /// 1200) and a width of 1200 (1536 is capped). A maximum height of 700 gives 560, which is
        /// not above 600, so the full 700 is used. When AutoSizeToScreen is false, InitialSize
        /// stays Size.Empty.
        /// </summary>
        public void InitializeView(Size proposedSize, Size maximumSize)
        {
            if (AutoSizeToScreen != false)
            {
                var size = DefaultSize;
                size.Height = maximumSize.Height * 0.8 > MinimumDefaultHeight
                                  ? (int)Math.Min(maximumSize.Height * 0.8, MaximumDefaultHeight)
                                  : maximumSize.Height;

                size.Width = maximumSize.Width * 0.8 > MinimumDefaultWidth
                                 ? (int)Math.Min(maximumSize.Width * 0.8, MaximumDefaultWidth)
                                 : maximumSize.Width;

                InitialSize = size;
                Size = InitialSize;
            }
        }

        /// <summary>
        /// Occurs when the <see cref="AutoSizeToScreen"/> property changed.
        /// </summary>
        [UsedImplicitly]
        public event EventHandler AutoSizeToScreenChanged
        {
            add => Events.AddHandler(AutoSizeToScreenChangedEvent, value);
            remove => Events.RemoveHandler(AutoSizeToScreenChangedEvent, value);
        }

        /// <summary>
        /// Gets the info for the view type from the client inheriting classes.
        /// </summary>
        /// <param name="viewType">Type of the view to display.</param>
        protected virtual ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            return null;
        }

        protected virtual void OnAutoSizeToScreenChanged()
        {
            (Events[AutoSizeToScreenChangedEvent] as EventHandler)?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches from the global refresh event so it no longer calls into this view. The token
        /// is cancelled before it is disposed so that pending waits on it see the cancellation.
        /// </summary>
        private void OnDisposed(object sender, EventArgs e)
        {
            Globals.Events.RefreshRequested -= Events_RefreshRequested;

            _cts.Cancel();
            _cts.Dispose();
        }

        /// <summary>
        /// Runs as async void, so exceptions from the awaits surface on the UI synchronization
        /// context rather than to a caller. Page controls are created only when the awaited wait
        /// reports true.
        /// </summary>
        private async void OnLoad(object sender, EventArgs e)
        {
            Globals.Events.RefreshRequested += Events_RefreshRequested;

            if ((await _cts.Token.WaitApplicationIdleAsync().WaitCompleteAsync()))
            {
                CreateAllControlsAsync();
            }
        }

        private void GarvanexObjectView_ViewModelBinding(object sender, EventArgs e)
        {
            // The nav bar is suspended while its group and items are added, then resumed once with
            // all of them.
            _navigatableViewsControl.NavBarManager.SuspendBind();

            _navBarGroups.Clear();
            _navBarGroups.Add(PageGroupType.Default, new NavBarGroupViewModel { Text = GarvanexObjectViewModel.GetDisplayName() });
            _navigatableViewsControl.NavBarManager.NavigationGroups.Add(_navBarGroups[PageGroupType.Default]);

            foreach (var pageViewModelInfo in GarvanexObjectViewModel.PageViewModelInfos.Values)
            {
                // Throws if ViewModelChanged made no ViewInfo for this page type.
                var viewInfo = ViewInfos[pageViewModelInfo.PageViewType];
                if (viewInfo.View != null)
                {
                    // Views that already exist are added now; the rest are added later by
                    // RegisterView when opened or created in the background.
                    _navigatableViewsControl.ViewCollection.Controls.Add((Control)viewInfo.View);
                }

                var navigatableItemInfo = new NavBarItemViewModel
                {
                    Value = pageViewModelInfo.PageViewType,
                    Image = viewInfo.Image,
                    Text = viewInfo.Text,
                    Group = _navBarGroups[PageGroupType.Default],
                    IsVisible = pageViewModelInfo.IsVisible,
                    IsEnabled = pageViewModelInfo.IsEnabled
                };

                _navBarItems[pageViewModelInfo.PageViewType] = navigatableItemInfo;
                _navigatableViewsControl.NavBarManager.NavigationItems.Add(navigatableItemInfo);
            }

            _navigatableViewsControl.NavBarManager.ResumeBind(true);

            // Runs after ResumeBind so that captions, notifications, colours and
            // restricted-feature visibility are applied to items already in the nav bar.
            foreach (var pageViewModelInfo in GarvanexObjectViewModel.PageViewModelInfos.Values)
            {
                pageViewModelInfo.PropertyChanged += PageViewModelInfo_PropertyChanged;
                UpdateItem(pageViewModelInfo);
            }

            GarvanexObjectViewModel.ActiveViewChanged += ViewModel_ActiveViewChanged;

            // Two-way link between the nav bar's selected value and ActiveViewType. Selecting an
            // item changes ActiveViewType, and the resulting ActiveViewChanged shows that page's
            // control.
            ControlBindings.AddNotifyPropertyChangedBinding(_navigatableViewsControl.NavBarManager,
                                                            x => x.Value,
                                                            GarvanexObjectViewModel,
                                                            x => x.ActiveViewType,
                                                            null,
                                                            null,
                                                            ControlUpdateMode.OnPropertyChanged,
                                                            ControlUpdateMode.OnPropertyChanged);

            ControlBindings.AddCommandBinding(_ok, GarvanexObjectViewModel, x => x.OkCommand, BindingOptions.WriteData, BindingOptions.OnePass);
            ControlBindings.AddCommandBinding(_cancel, GarvanexObjectViewModel, x => x.CancelCommand, BindingOptions.WriteData, BindingOptions.OnePass);

            ControlBindings.AddCommandBinding(_apply, GarvanexObjectViewModel, x => x.ApplyCommand, BindingOptions.WriteData, BindingOptions.OnePass);

            // The first item that is both enabled and visible is opened eagerly. If there is none,
            // nothing is selected. Its view model must be an IGarvanexPageViewModel for Update to
            // be called.
            var firstNavigatableItemInfo = _navigatableViewsControl.NavBarManager.NavigationItems.FirstOrDefault(x => x is { IsEnabled: true, IsVisible: true });
            if (firstNavigatableItemInfo != null)
            {
                // Item Value was set to the PageViewType above, so this cast holds.
                var viewInfo = ViewInfos[(PageViewType)firstNavigatableItemInfo.Value];
                var control = RegisterView(viewInfo);

                _navigatableViewsControl.NavBarManager.SelectedItem = firstNavigatableItemInfo;
                _navigatableViewsControl.ViewCollection.SelectedControl = control;
                (viewInfo.ViewModel as ICscPageViewModel)!.Update();
            }

            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
        }

        private void GarvanexObjectView_ViewModelChanged(object sender, EventArgs e)
        {
            var sw = Stopwatch.StartNew();

            foreach (var pair in GarvanexObjectViewModel.PageViewModelInfos)
            {
                // Create new instance of the viewInfo
                var pageViewType = pair.Key;
                // Existing ViewInfos are reused across view model changes; only page types not
                // seen before call GetDefaultViewInfo. Each entry is re-initialized, as a banner
                // for feature-disabled pages.
                if (!ViewInfos.ContainsKey(pageViewType))
                {
                    ViewInfos[pageViewType] = GetDefaultViewInfo(pageViewType);
                }

                var viewInfo = ViewInfos[pageViewType];
                var viewKind = pair.Value.IsFeatureDisabled ? ViewKind.Banner : ViewKind.Regular;

                viewInfo.Initialize(viewKind);
            }

            // Taken from every Regular entry in ViewInfos, which can include page types kept from
            // an earlier view model. A view model that is not an ICscPageViewModel maps to null.
            var pagesWithViewModel = ViewInfos.Where(x => x.Value.ViewKind == ViewKind.Regular)
                                              .ToDictionary(x => x.Key, x => x.Value.ViewModel as ICscPageViewModel);

            GarvanexObjectViewModel.InitializePages(pagesWithViewModel);
        }

        private async void CreateAllControlsAsync()
        {
            // Snapshot with ToList so later changes to ViewInfos between yields do not affect this
            // loop.
            var viewInfos = ViewInfos.Where(x => x.Value.ViewKind == ViewKind.Regular).Select(x => x.Value).ToList();

            foreach (var viewInfo in viewInfos)
            {
                if (viewInfo.View != null)
                {
                    continue;
                }

                // Skipped pages are still created on demand by RegisterView when they become
                // active.
                if (viewInfo.ViewModel is not ICscPageViewModel pageViewModel || !pageViewModel.PageViewModelInfo.IsLoadable)
                {
                    continue;
                }

                // Was postback required the dispose of this view instance?
                if (IsDisposed || Disposing)
                {
                    return;
                }

                // Queues the registration on the UI thread. The disposal check is repeated inside
                // because the view can be disposed before the queued delegate runs.
                BeginInvoke(new System.Action(() =>
                {
                    // Was postback required the dispose of this view instance?
                    if (IsDisposed || Disposing)
                    {
                        return;
                    }

                    RegisterView(viewInfo);
                }));

                // Lets the message loop run between pages, so at most one page control is queued
                // per iteration.
                await Task.Yield();
            }
        }

        private void GarvanexObjectView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Mirrors the subscriptions made in the binding handler. ControlBindings.Clear then
            // drops the bindings added there.
            foreach (var info in GarvanexObjectViewModel.PageViewModelInfos.Values)
            {
                info.PropertyChanged -= PageViewModelInfo_PropertyChanged;
            }

            GarvanexObjectViewModel.ActiveViewChanged -= ViewModel_ActiveViewChanged;
            ControlBindings.Clear();
        }

        private void Events_RefreshRequested(object sender, EventArgs e)
        {
            // The global event can arrive while no view model is bound.
            if (GarvanexObjectViewModel == null)
            {
                return; // We are not displaying an object ATM
            }
            foreach (var info in GarvanexObjectViewModel.PageViewModelInfos.Values)
            {
                UpdateItem(info);
            }
        }

        private void PageViewModelInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only PageViewModelInfo instances are subscribed, so this cast holds.
            var pageViewModelInfo = (PageViewModelInfo)sender;
            UpdateItem(pageViewModelInfo);
        }

        private void UpdateItem(PageViewModelInfo info)
        {
            var navigatableItemInfo = _navBarItems[info.PageViewType];
            var viewInfo = ViewInfos[info.PageViewType];

            navigatableItemInfo.IsVisible = info.IsVisible;
            navigatableItemInfo.IsEnabled = info.IsEnabled;
            navigatableItemInfo.Notification = info.ViewModel.ToNavBarItemNotification();

            viewInfo.Text = info.Text;
            // TextGenerator runs only when the view already exists. A view created later gets it
            // on the next UpdateItem.
            if (viewInfo.TextGenerator != null && (viewInfo.View != null))
            {
                viewInfo.TextGenerator.Invoke(viewInfo.View, viewInfo.Text);
            }

            if (!info.IsFeatureDisabled)
            {
                // Changed pages use the changed-caption format around the page text; Color.Empty
                // restores the default text colour.
                navigatableItemInfo.Text = info.IsChanged ? string.Format(CommonResources.Strings_ChangedCaptionFormat, viewInfo.Text) : viewInfo.Text;
                navigatableItemInfo.ForeColor = System.Drawing.Color.Empty;
            }
            else
            {
                // For feature-disabled pages, the changed caption takes precedence over the
                // restricted-feature format. The item is greyed out and stays visible only if it
                // was visible and the ShowRestrictedFeatures setting is on.
                navigatableItemInfo.Text = info.IsChanged ? string.Format(CommonResources.Strings_ChangedCaptionFormat, viewInfo.Text)
                                               : string.Format(Shell.Properties.Resources.MainViewModel_UpdateItem_Text_Format, viewInfo.Text);

                navigatableItemInfo.ForeColor = UiGlobals.DisabledTextColor;

                navigatableItemInfo.IsVisible = navigatableItemInfo.IsVisible && Shell.Properties.Settings.Default.ShowRestrictedFeatures;
            }
        }

        private void ViewModel_ActiveViewChanged(object sender, EventArgs e)
        {
            // An active type with no ViewInfo clears the shown control.
            if (!ViewInfos.TryGetValue(GarvanexObjectViewModel.ActiveViewType, out var viewInfo))
            {
                _navigatableViewsControl.ViewCollection.SelectedControl = null;
                return;
            }

            var control = RegisterView(viewInfo);
            _navigatableViewsControl.ViewCollection.SelectedControl = control;
        }

        private Control RegisterView(ViewInfo viewInfo)
        {
            // Called each time a page is shown. The Contains check keeps repeated calls from
            // adding the control twice. Returns null when View is not a Control, and callers then
            // select null.
            viewInfo.InitView();

            var control = viewInfo.View as Control;
            if (control != null && !_navigatableViewsControl.ViewCollection.Controls.Contains(control))
            {
                _navigatableViewsControl.ViewCollection.Controls.Add(control);
            }

            return control;
        }

        /// <summary>
        /// Keyed by page type and kept for the life of the view, across view model changes.
        /// </summary>
        protected readonly Dictionary<PageViewType, ViewInfo> ViewInfos = new Dictionary<PageViewType, ViewInfo>();

        /// <summary>
        /// Cancelled and disposed in OnDisposed.
        /// </summary>
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The footer holds a table with the left command panel in column 0 and
        /// the button flow panel in column 1 of row 1, and the buttons are added in Apply, Ok,
        /// Cancel order. Resource-applied button texts are replaced by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseObjectView));
            this._footer = new CscViewFooterControl();
            this._bottomTableLayout = new CscTableLayoutPanel();
            this.RightCommandPanel = new CscFlowLayoutPanel();
            this._apply = new CscSimpleButton();
            this._ok = new CscSimpleButton();
            this._cancel = new CscSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            this._navigatableViewsControl = new NavigatorViewsControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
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
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Name = "Panel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscSimpleButton;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscSimpleButton;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscSimpleButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Name = "_commandPanel";
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // _navigatableViewsControl
            // 
            resources.ApplyResources(this._navigatableViewsControl, "_navigatableViewsControl");
            this._navigatableViewsControl.IsNavigatorTopBorderVisible = true;
            this._navigatableViewsControl.LookAndFeel.SkinName = "GARVANEX Default";
            this._navigatableViewsControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._navigatableViewsControl.Name = "_navigatableViewsControl";
            // 
            // BaseObjectView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._navigatableViewsControl);
            this.Controls.Add(this._footer);
            this.Name = "BaseObjectView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
