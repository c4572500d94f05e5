/*
 * A dialog view for editing video overlay items: it shows a video surface with portals and
 * counters drawn over it, and a properties editor for the selected items. Binding to a
 * VideoOverlayWrappedViewModel builds the video host manager, gives the overlay data to the
 * controller and subscribes to its Updated event; unbinding removes these subscriptions and
 * disposes the manager and the controller. Dropping text that names an allowed item type onto the
 * video creates that item at the drop point and selects it. Controller updates are deferred and
 * then rebuild the properties placeholder from the current selection. A shared monitor stops
 * property changes and controller refreshes from triggering each other in a loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.D2D.VideoOverlay;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Helpers.Rendering;
using DevExpress.XtraEditors;
using SharpDX;
using Point = System.Drawing.Point;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class VideoOverlaySimpleView : CscXtraView, IDialogView
    {
        #region Fields and properties

        /// <summary>
        /// One control instance per properties view type. It is created on first use and reused
        /// every time the placeholder binds a view model that maps to that type.
        /// </summary>
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();
        /// <summary>
        /// Cursors built from item icons when the view model is bound. They are disposed and
        /// cleared when it is unbound.
        /// </summary>
        private readonly IDictionary<VideoOverlayItemType, Cursor> _cursors = new Dictionary<VideoOverlayItemType, Cursor>();
        /// <summary>
        /// While busy, Controller_DataUpdated returns at once and UiPropertiesUpdated skips its
        /// controller refresh. This stops a properties update and a controller update from
        /// repeatedly triggering each other.
        /// </summary>
        private readonly Csc.Infrastructure.Utililities.SimpleMonitor _updateMonitor = new Csc.Infrastructure.Utililities.SimpleMonitor();
        /// <summary>
        /// The UI property objects whose Updated event is currently subscribed. They are kept so
        /// the handlers can be removed when the selection changes or the view model is unbound.
        /// </summary>
        private IList<IUiProperties> _uiProperties;
        private VideoHostManager _videoHostManager;

        private IContainer components;
        private CscViewHeaderControl _header;
        private CscViewFooterControl garvanexViewFooterControl1;
        protected internal CscTableLayoutPanel _bottomTableLayout;
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _ok;
        protected CscSimpleButton _cancel;
        protected internal Panel _commandPanel;
        protected internal Panel LeftCommandPanel;
        protected CscSimpleButton _apply;
        private CscSplitContainer _container;
        private Panel _videoContainer;
        private CustomDrawControl _video;
        private Csc.Views.PlaceHolderView _propertiesPlaceHolder;
        private CscPanel _videoControls;
        private CscLine _bottomLine;
        private CscTableLayoutPanel _table;
        private CscCheckEdit _aspect;
        private Panel _topPanel;
        private CscLine garvanexLine1;

        /// <summary>
        /// Maps each item type to its label. GetAllowedItemTypes reads each label's Visible and
        /// Enabled flags, and UpdateControls reads the item type from each label's Tag.
        /// </summary>
        public IDictionary<VideoOverlayItemType, LabelControl> Items { get; private set; }
        public VideoOverlayController Controller { get; set; }

        #endregion Fields and properties

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the handlers below attach to the controls it
        /// creates. The controller's Updated event is subscribed only later, at view model binding.
        /// </summary>
        public VideoOverlaySimpleView()
        {
            InitializeComponent();
            ViewModelType = typeof (VideoOverlayWrappedViewModel);

            Items = new Dictionary<VideoOverlayItemType, LabelControl>();
            _aspect.Checked = true;

            _propertiesPlaceHolder.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
            _propertiesPlaceHolder.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;

            _topPanel.AllowDrop = true;
            _video.AllowDrop = true;
            _video.DragDrop += _video_DragDrop;
            _video.DragEnter += _video_DragEnter;
            _video.DragLeave += _video_DragLeave;
            _video.DragOver += _video_DragOver;
            _video.FirstPaint += _video_FirstPaint;
            _video.MouseDown += _video_MouseDown;

            // The controller receives its UI events from _video through a WfUiEventSource.
            Controller = new VideoOverlayController(new WfUiEventSource(_video));
            Controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;
            Controller.DeletingItem += Controller_DeletingItem;
            Controller.SelectionChanged += Controller_SelectionChanged;
        }

        private void Controller_SelectionChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void _video_MouseDown(object sender, MouseEventArgs e)
        {
            _video.Focus();
        }

        /// <summary>
        /// A DataOverlay item may be deleted only if it is removable. For any other item type,
        /// AllowDelete keeps the value it already had.
        /// </summary>
        private void Controller_DeletingItem(object sender,
            EditorController<VideoOverlayData, VideoOverlayItem>.ItemEventArgs e)
        {
            if (e.Item.VideoOverlayItemType == VideoOverlayItemType.DataOverlay)
                e.AllowDelete = e.Item.IsRemovable;
        }

        #endregion Constructors

        #region View logic

        /// <summary>
        /// Unwraps the inner view model. This cast throws if the bound view model is not a
        /// VideoOverlayWrappedViewModel.
        /// </summary>
        private VideoOverlayViewModel VideoOverlayViewModel
        {
            get { return ((VideoOverlayWrappedViewModel) ViewModel).ViewModel; }
        }

        #endregion View logic

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return (IDialogViewModel) ViewModel; }
        }

        /// <summary>
        /// Both dialog buttons are reported as null. OK, Cancel and Apply are wired through command
        /// bindings in View_ViewModelBinding.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion IDialogView Members

        #region Get plugins methods

        /// <summary>
        /// A type counts as allowed only when its label is both visible and enabled. For example,
        /// while UpdateControls has disabled the DataOverlay label, DataOverlay is not in the
        /// returned list.
        /// </summary>
        public IList<VideoOverlayItemType> GetAllowedItemTypes()
        {
            return Items.Where(x => x.Value.Visible && x.Value.Enabled).Select(x => x.Key).ToList();
        }

        #endregion Get plugins methods

        #region Event handlers

        private void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
        }

        private void _video_DragDrop(object sender, DragEventArgs e)
        {
            VideoOverlayItemType itemType;

            // The drop is ignored unless the dragged text names an item type that is currently
            // allowed.
            if (!TryGetitemType(e.Data, out itemType) || !GetAllowedItemTypes().Contains(itemType))
                return;

            // The drag coordinates are in screen space, so they are converted to _video client
            // coordinates before being passed to the controller.
            var position = _video.PointToClient(new Point(e.X, e.Y));

            // The lock is held across creating, adding and selecting the item, so the controller
            // sees all three steps as one change. Any allowed type without a case below is
            // accepted and then nothing is created.
            using (Controller.Lock())
            {
                switch (itemType)
                {
                    case VideoOverlayItemType.Portal:
                        // The new portal starts as a four-corner shape at relative coordinates
                        // from (0.1, 0.1) to (0.2, 0.2).
                        GarvanexPortal item = new GarvanexPortal
                        {
                            SceneData = Controller.Data,
                            RelativePoints = new[]
                            {
                                new System.Windows.Point(0.1, 0.1),
                                new System.Windows.Point(0.1, 0.2),
                                new System.Windows.Point(0.2, 0.2),
                                new System.Windows.Point(0.2, 0.1)
                            },
                            ShapeType = ShapeType.ByValue
                        };

                        var properties = new GarvanexPortalUiProperties(item);
                        // The UI properties are attached before the item is added and selected, so
                        // they already exist when Controller_DataUpdated queries the selection.
                        item.SetUiProperties(properties);

                        Controller.AddItem(item, position);

                        Controller.Select(item);
                        break;
                    case VideoOverlayItemType.Counter:
                        // The counter starts with a relative size of 0.2 by 0.2.
                        CscCounter counter = new CscCounter {SceneData = Controller.Data, RelativeSize = new Size2F(0.2f, 0.2f)};

                        var counterProps = new GarvanexCounterUiProperties(counter);
                        counter.SetUiProperties(counterProps);

                        Controller.AddItem(counter, position);

                        Controller.Select(counter);
                        break;
                }
            }
        }

        private void _video_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void _video_DragLeave(object sender, EventArgs e)
        {
        }

        private void _video_DragOver(object sender, DragEventArgs e)
        {
            VideoOverlayItemType itemType;
            if (!TryGetitemType(e.Data, out itemType) || !GetAllowedItemTypes().Contains(itemType))
                return;
            var position = _video.PointToClient(new Point(e.X, e.Y));
            using (Controller.Lock())
            {
                // A copy is offered only where the controller's hit test succeeds at the cursor.
                // Everywhere else the effect is None, and an early return above leaves the effect
                // unchanged.
                e.Effect = Controller.HitTest(position) ? DragDropEffects.Copy : DragDropEffects.None;
            }
        }

        private void _video_Click(object sender, EventArgs e)
        {
            _video.Focus();
        }

        private void _video_FirstPaint(object sender, EventArgs e)
        {
            // Requests the first overlay update once the drawing surface has painted.
            using (Controller.Lock())
                Controller.RequestUpdate();
        }

        /// <summary>
        /// Rebuilds the properties placeholder from the UI properties of the selected items.
        /// </summary>
        private void Controller_DataUpdated()
        {
            if (_updateMonitor.IsBusy)
                return;

            using (_updateMonitor.Use())
            {
                var controller = Controller;

                using (controller.Lock())
                {
                    var properties =
                        controller.SelectedItems.OfType<IUiPropertiesProvider>().Select(x => x.GetUiProperties()).
                            Where(x => x != null).ToList();

                    var array = properties.Cast<object>().ToArray();
                    // A single selected provider yields its properties object itself. Zero or
                    // several yield a newly built array, which can never be reference-equal to the
                    // current view model, so those cases always rebind.
                    var viewModel = array.Length == 1 ? array[0] : array;

                    if (_propertiesPlaceHolder.ViewModel != null)
                    {
                        // If the selection still maps to the same object, only the existing editor
                        // is refreshed. RaiseUpdated re-enters UiPropertiesUpdated, but the busy
                        // monitor makes it skip the controller refresh.
                        if (_propertiesPlaceHolder.ViewModel == viewModel)
                        {
                            var current = _propertiesPlaceHolder.ViewModel as IUiProperties;
                            if (current != null)
                                current.RaiseUpdated();

                            var editor = _propertiesPlaceHolder.Control as IEditor;
                            if (editor != null)
                                editor.Refresh();

                            return;
                        }

                        // Before a different view model replaces the current one, the current
                        // editor accepts its pending edits.
                        var editorAccept = _propertiesPlaceHolder.Control as IEditor;
                        if (editorAccept != null)
                            editorAccept.Accept();
                    }

                    _propertiesPlaceHolder.ViewModel = viewModel;

                    // Handlers move from the old property objects to the new ones, so only objects
                    // for the current selection report changes.
                    if (_uiProperties != null)
                    {
                        foreach (var item in _uiProperties)
                            item.Updated -= UiPropertiesUpdated;
                    }

                    foreach (var item in properties)
                        item.Updated += UiPropertiesUpdated;
                    _uiProperties = properties;
                }
            }
        }

        private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void Controller_Updated(object sender, EventArgs e)
        {
            // Runs the rebuild later through SafeBeginInvoke rather than inside the controller's
            // event.
            this.SafeBeginInvoke(Controller_DataUpdated);
        }

        private void DataOverlayViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Only Counter and Portal have icons. Other types get null, so no cursor is built for
        /// them.
        /// </summary>
        private Bitmap GetBitmapForItem(VideoOverlayItemType itemType)
        {
            switch (itemType)
            {
                case VideoOverlayItemType.Counter:
                    return Images.icon_16_counter;
                case VideoOverlayItemType.Portal:
                    return Images.icon_16_channels;
                default:
                    return null;
            }
        }

        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            var placeholder = sender as Csc.Views.PlaceHolderView;
            if (placeholder == null)
                return;

            // The properties view type comes from the ViewAttribute on the view model's class,
            // falling back to DefaultPropertiesView. Each type is created through its
            // parameterless constructor.
            var attributes = placeholder.ViewModel.GetClassAttributes<ViewAttribute>(false);
            var attrib = attributes == null ? null : attributes.FirstOrDefault();
            var type = attrib == null || attrib.ViewType == null ? typeof (DefaultPropertiesView) : attrib.ViewType;
            if (!_cache.ContainsKey(type))
                _cache[type] = (Control) Activator.CreateInstance(type);

            var control = _cache[type];
            control.Dock = DockStyle.Fill;

            var view = control as IView;
            if (view != null)
                view.ViewModel = placeholder.ViewModel;

            placeholder.Control = control;
        }

        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            var placeholder = sender as Csc.Views.PlaceHolderView;
            if (placeholder == null)
                return;

            // The view's ViewModel is cleared before the control is detached. The control itself
            // stays in _cache for reuse.
            var view = placeholder.Control as IView;
            if (view != null)
                view.ViewModel = null;

            placeholder.Control = null;
        }

        private bool TryGetitemType(IDataObject dataObject, out VideoOverlayItemType itemType)
        {
            if (dataObject.GetDataPresent(DataFormats.Text))
            {
                var text = (string)dataObject.GetData(DataFormats.Text);
                // The text must be an exact, case-sensitive member name such as "Counter". A
                // string input to IsDefined is matched only against names, so numeric text like
                // "1" is rejected.
                if (Enum.IsDefined(typeof(VideoOverlayItemType), text))
                {
                    itemType = (VideoOverlayItemType)Enum.Parse(typeof(VideoOverlayItemType), text);
                    return true;
                }
            }

            itemType = default(VideoOverlayItemType);
            return false;
        }

        private void UiPropertiesUpdated(object sender, EventArgs args)
        {
            // The view model state is always updated. The controller refresh is skipped while the
            // monitor is busy, which is the case when this call comes from Controller_DataUpdated.
            VideoOverlayViewModel.UpdateState();
            if (_updateMonitor.IsBusy)
                return;

            using (_updateMonitor.Use())
            {
                using (Controller.Lock())
                    Controller.RequestUpdate();
            }
        }

        private void UpdateControls()
        {
            var items = Controller.Data.Items;
            foreach (var itemTypeControl in Items)
            {
                // Each label's Tag must hold a VideoOverlayItemType, or this cast throws.
                var itemType = (VideoOverlayItemType)itemTypeControl.Value.Tag;

                if (itemType == VideoOverlayItemType.DataOverlay)
                    itemTypeControl.Value.Enabled = items.All(x => x.VideoOverlayItemType != itemType);
            }
        }

        /// <summary>
        /// Sets up the bound view model. The order matters: the manager is created and initialized
        /// before the aspect option is applied, the data is set before the Updated event is
        /// subscribed, and the selection is ensured before the first update is requested.
        /// </summary>
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModelWrapper = (VideoOverlayWrappedViewModel) ViewModel;

            foreach (var item in GetAllowedItemTypes())
            {
                var bmp = GetBitmapForItem(item);
                if (bmp != null)
                {
                    var btmIcon = new Csc.Infrastructure.Utililities.BitmapIcon(bmp);
                    ControlBindings.Register(btmIcon);
                    var cursor = new Cursor(btmIcon.Icon.Handle);
                    ControlBindings.Register(cursor);
                    _cursors[item] = cursor;
                }
            }

            // Header
            ControlBindings.AddBinding(
                _header,
                x => x.Text,
                viewModelWrapper,
                x => x.Caption);

            // command bindings
            ControlBindings.AddCommandBinding(_ok, viewModelWrapper.OkCommand, BindingOptions.UpdateCommandExecutable);
            ControlBindings.AddCommandBinding(_cancel, viewModelWrapper.CancelCommand,
                BindingOptions.UpdateCommandExecutable);
            ControlBindings.AddCommandBinding(_apply, viewModelWrapper.ApplyCommand,
                BindingOptions.UpdateCommandExecutable);

            // Other code in this view refers to the manager through the VideoHostManager base
            // type.
            _videoHostManager = new VideoOverlayManager(_video, VideoOverlayViewModel.VideoSource, Controller);

            _videoHostManager.Initialize();

            VideoOverlayViewModel.PropertyChanged += DataOverlayViewModel_PropertyChanged;
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;

            Controller.SetData(VideoOverlayViewModel.VideoOverlayData);
            Controller.Updated += Controller_Updated;

            // This handler is subscribed only after _videoHostManager exists, because the handler
            // sets a property on it.
            _aspect.CheckedChanged += _aspect_CheckedChanged;

            // The aspect checkbox is shown only when the view model allows the change and the
            // video source has a channel.
            _aspect.Visible = VideoOverlayViewModel.AllowMaintanAspectRatioChange
                             && VideoOverlayViewModel.VideoSource.Channel != null;
            // The video controls strip is hidden unless some control in _table is visible.
            _videoControls.Visible = _table.Controls.OfType<Control>().Any(x => x.Visible);

            _video.Click += _video_Click;

            _video.Select();

            Controller.EnsureSelection();

            using (Controller.Lock())
                Controller.RequestUpdate();

            UpdateControls();
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Undoes the binding: unsubscribes the handlers, releases the tracked properties and
            // cursors, then disposes the video host manager and the controller.
            VideoOverlayViewModel.PropertyChanged -= DataOverlayViewModel_PropertyChanged;
            Controller.Updated -= Controller_Updated;

            if (_uiProperties != null)
            {
                foreach (var item in _uiProperties)
                    item.Updated -= UiPropertiesUpdated;
                _uiProperties = null;
            }

            foreach (var item in _cursors)
            {
                item.Value.Dispose();
            }
            _cursors.Clear();

            _videoHostManager.Dispose();

            Controller.Dispose();
        }

        #endregion View logic

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Also releases the designer's component container when it exists.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header at the top, a footer holding the Apply, OK and Cancel
        /// buttons, and a split container. The split container shows only its video panel; the
        /// panel holding the properties placeholder is set up but not shown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof (VideoOverlaySimpleView));
            garvanexViewFooterControl1 = new CscViewFooterControl();
            _bottomTableLayout = new CscTableLayoutPanel();
            RightCommandPanel = new CscFlowLayoutPanel();
            _apply = new CscSimpleButton();
            _ok = new CscSimpleButton();
            _cancel = new CscSimpleButton();
            _commandPanel = new Panel();
            LeftCommandPanel = new Panel();
            _header = new CscViewHeaderControl();
            _container = new CscSplitContainer();
            _videoContainer = new Panel();
            _video = new CustomDrawControl();
            _topPanel = new Panel();
            garvanexLine1 = new CscLine();
            _videoControls = new CscPanel();
            _bottomLine = new CscLine();
            _table = new CscTableLayoutPanel();
            _aspect = new CscCheckEdit();
            _propertiesPlaceHolder = new Csc.Views.PlaceHolderView();
            garvanexViewFooterControl1.Panel.SuspendLayout();
            garvanexViewFooterControl1.SuspendLayout();
            _bottomTableLayout.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _commandPanel.SuspendLayout();
            ((ISupportInitialize) _container).BeginInit();
            _container.SuspendLayout();
            _videoContainer.SuspendLayout();
            _topPanel.SuspendLayout();
            ((ISupportInitialize) _videoControls).BeginInit();
            _videoControls.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize) _aspect.Properties).BeginInit();
            SuspendLayout();
            //
            // garvanexViewFooterControl1
            //
            resources.ApplyResources(garvanexViewFooterControl1, "garvanexViewFooterControl1");
            garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            //
            // garvanexViewFooterControl1.Panel
            //
            resources.ApplyResources(garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            garvanexViewFooterControl1.Panel.Controls.Add(_bottomTableLayout);
            garvanexViewFooterControl1.Panel.Name = "Panel";
            //
            // _bottomTableLayout
            //
            resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
            _bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            _bottomTableLayout.Controls.Add(RightCommandPanel, 1, 1);
            _bottomTableLayout.Controls.Add(_commandPanel, 0, 1);
            _bottomTableLayout.Name = "_bottomTableLayout";
            //
            // RightCommandPanel
            //
            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_apply);
            RightCommandPanel.Controls.Add(_ok);
            RightCommandPanel.Controls.Add(_cancel);
            RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            RightCommandPanel.Name = "RightCommandPanel";
            //
            // _apply
            //
            resources.ApplyResources(_apply, "_apply");
            _apply.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            _apply.Name = "_apply";
            _apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // _ok
            //
            resources.ApplyResources(_ok, "_ok");
            _ok.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            _ok.Name = "_ok";
            _ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // _cancel
            //
            resources.ApplyResources(_cancel, "_cancel");
            _cancel.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            _cancel.Name = "_cancel";
            _cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // _commandPanel
            //
            resources.ApplyResources(_commandPanel, "_commandPanel");
            _commandPanel.Controls.Add(LeftCommandPanel);
            _commandPanel.Name = "_commandPanel";
            //
            // LeftCommandPanel
            //
            resources.ApplyResources(LeftCommandPanel, "LeftCommandPanel");
            LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            LeftCommandPanel.Name = "LeftCommandPanel";
            //
            // _header
            //
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Dialog;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            //
            // _container
            //
            resources.ApplyResources(_container, "_container");
            _container.FixedPanel = SplitFixedPanel.None;
            _container.Name = "_container";
            _container.Panel1.Controls.Add(_videoContainer);
            _container.Panel1.Controls.Add(_topPanel);
            _container.Panel1.Controls.Add(_videoControls);
            resources.ApplyResources(_container.Panel1, "_container.Panel1");
            _container.Panel2.Controls.Add(_propertiesPlaceHolder);
            resources.ApplyResources(_container.Panel2, "_container.Panel2");
            _container.PanelVisibility = SplitPanelVisibility.Panel1;
            _container.SplitterPosition = 447;
            //
            // _videoContainer
            //
            _videoContainer.Controls.Add(_video);
            resources.ApplyResources(_videoContainer, "_videoContainer");
            _videoContainer.Name = "_videoContainer";
            //
            // _video
            //
            resources.ApplyResources(_video, "_video");
            _video.Name = "_video";
            //
            // _topPanel
            //
            resources.ApplyResources(_topPanel, "_topPanel");
            _topPanel.Controls.Add(garvanexLine1);
            _topPanel.Name = "_topPanel";
            //
            // garvanexLine1
            //
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // _videoControls
            //
            resources.ApplyResources(_videoControls, "_videoControls");
            _videoControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _videoControls.ContentImageOffset = new Point(0, 0);
            _videoControls.Controls.Add(_bottomLine);
            _videoControls.Controls.Add(_table);
            _videoControls.Name = "_videoControls";
            //
            // _bottomLine
            //
            resources.ApplyResources(_bottomLine, "_bottomLine");
            _bottomLine.LineWidth = 1;
            _bottomLine.Name = "_bottomLine";
            _bottomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // _table
            //
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_aspect, 0, 0);
            _table.Name = "_table";
            //
            // _aspect
            //
            _aspect.CscControlProperties.ControlStyle = ControlStyleKind.CheckEdit;
            resources.ApplyResources(_aspect, "_aspect");
            _aspect.Name = "_aspect";
            _aspect.Properties.AutoWidth = true;
            _aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            //
            // _propertiesPlaceHolder
            //
            resources.ApplyResources(_propertiesPlaceHolder, "_propertiesPlaceHolder");
            _propertiesPlaceHolder.Name = "_propertiesPlaceHolder";
            //
            // VideoOverlaySimpleView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_container);
            Controls.Add(garvanexViewFooterControl1);
            Controls.Add(_header);
            Name = "VideoOverlaySimpleView";
            garvanexViewFooterControl1.Panel.ResumeLayout(false);
            garvanexViewFooterControl1.Panel.PerformLayout();
            garvanexViewFooterControl1.ResumeLayout(false);
            garvanexViewFooterControl1.PerformLayout();
            _bottomTableLayout.ResumeLayout(false);
            _bottomTableLayout.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _commandPanel.ResumeLayout(false);
            _commandPanel.PerformLayout();
            ((ISupportInitialize) _container).EndInit();
            _container.ResumeLayout(false);
            _videoContainer.ResumeLayout(false);
            _topPanel.ResumeLayout(false);
            _topPanel.PerformLayout();
            ((ISupportInitialize) _videoControls).EndInit();
            _videoControls.ResumeLayout(false);
            _videoControls.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize) _aspect.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
