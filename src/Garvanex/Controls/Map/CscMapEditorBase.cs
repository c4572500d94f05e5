/*
 * Hosts a map editor made of three parts: a palette of item labels, a map surface, and a property
 * grid. Each palette label carries a MapItemType in its Tag. Dragging a label passes the enum name
 * as text, and the drop handler parses it back and builds the item through MapDataFactory and
 * MapController. The controller's Updated event decides what the property grid shows and whether
 * the delete and clone buttons are enabled, and grid edits are pushed back to the owner under the
 * controller's lock. MapController stays null until SetFactory runs, so map interaction depends on
 * that call having been made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Views.DetailViews;
using static Garvanex.Controls.Helpers.Ui;
using Csc.D2D.Maps;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid.Events;
using Csc.Infrastructure.Utililities;
using ImageStore = Garvanex.Controls.Imaging.ImageStore<Csc.Data.ImageType>;
using Texts = Csc.Data.Properties.Resources;
using D2D = Csc.D2D;
using DevExpress.Utils.Menu;
using DevExpress.LookAndFeel;
using Csc.Data;

namespace Garvanex.Controls.Map
{
    public class CscMapEditorBase : Controls.CscXtraUserControl
    {
        /// <summary>
        /// Drag cursor per item type, shown by label_GiveFeedback; a type has an entry only if the
        /// constructor found a 16-pixel bitmap for it.
        /// </summary>
        private readonly IDictionary<MapItemType, Cursor> _cursors = new Dictionary<MapItemType, Cursor>();
        /// <summary>
        /// The UiProperties object currently in the grid, kept so its Updated handler can be
        /// detached when another owner is selected.
        /// </summary>
        private Csc.D2D.IUiProperties _uiProperties;
        /// <summary>
        /// Assigned in SetFactory from the map host's controller; every handler that uses it needs
        /// that call to have happened first.
        /// </summary>
        protected IMapEditorController MapController;
        private IContainer components;
        private CscPropertyGridControl _propertyGrid;
        private CscSplitterControl _splitter;
        private Panel _topPanel;
        private GarvanexMap _map;
        private Layouts.CscTableLayoutPanel _rightTableLayout;
        private Layouts.CscTableLayoutPanel _topTableLayout;
        private UserControls.CscLine cscLine1;
        private UserControls.CscLine cscLine2;
        private CscLabel _propertiesLabel;
        private Layouts.CscFlowLayoutPanel cscFlowLayoutPanel1;
        protected Panel _bottomPanel;
        private UserControls.CscLine cscLine3;
        private Layouts.CscFlowLayoutPanel _commandFlow;
        protected Controls.CscIconButton _delete;
        protected Controls.CscIconButton _clone;

        public CscMapEditorBase()
        {
            InitializeComponent();

            // Items must exist before CreateButtons, which adds one label per item type to it.
            Items = new Dictionary<MapItemType, LabelControl>();
            CreateButtons();

            // Cursors are built only for the types GetAllowedItemTypes reports at this moment,
            // meaning labels that are then both Visible and Enabled.
            foreach (MapItemType itemType in GetAllowedItemTypes())
            {
                var bmp = GetBitmapForItem(itemType, 16);
                if (bmp != null)
                {
                    // The outlined copy becomes an icon and then a cursor from the icon handle;
                    // all three objects are registered with ControlBindings.
                    var bmp1 = bmp.CreateOutlinedBitmap(UiGlobals.OutlineColor);
                    var icon = new BitmapIcon(bmp1);
                    ControlBindings.Register(icon);
                    var cursor = new Cursor(icon.Icon.Handle);
                    ControlBindings.Register(cursor);
                    _cursors[itemType] = cursor;
                }
            }

            _topPanel.AllowDrop = true;
            _map.AllowDrop = true;
            _map.DragDrop += _map_DragDrop;
            _map.DragEnter += _map_DragEnter;
            _map.DragLeave += _map_DragLeave;
            _map.DragOver += _map_DragOver;
            // Mouse clicks are taken from the WfHost inside the map rather than from the map
            // control itself.
            _map.MapWfHost.MouseDown += _map_MouseDown;
            _propertyGrid.CellValueChanged += _propertyGrid_CellValueChanged;
            _propertyGrid.ValidatingEditor += OnValidatingEditor;
            _delete.Click += _delete_Click;
            _clone.Click += _clone_Click;
            _propertyGrid.DefaultUi();
        }


        private IMapEditorController Controller => MapController;

        /// <summary>
        /// Focuses the map on any button. A right click asks the controller for commands at the
        /// click point, and a menu opens only when there is at least one.
        /// </summary>
        private void _map_MouseDown(object sender, MouseEventArgs e)
        {
            _map.Focus();
            if (e.Button == MouseButtons.Right)
            {
                var commands = Controller.GetCommands(e.Location);
                if (commands.Any())
                {
                    var popupMenu = GetPopupMenu((Control)sender, commands, e.Location);
                    if (popupMenu == null)
                        return;

                    var owner = (Control)sender;
                    
                    var menuManager = new SkinMenuManager(UserLookAndFeel.Default);
                    popupMenu.Show(menuManager, owner, e.Location);
                }
            }
        }

        /// <summary>
        /// Wraps each D2D command in a UiCommand. Executing it calls Controller.ExecuteCommand with
        /// the original right-click point, and its enabled state reads cmd.Enabled. The caption
        /// comes from the command's Text, which is cmd.Id.
        /// </summary>
        private DXPopupMenu GetPopupMenu(Control owner, Csc.D2D.Command[] commands, Point point)
        {
            var popupMenu = new DXPopupMenu
            {
                MenuViewType = MenuViewType.Menu
            };
            var cb = new ControlBindings(owner);
            cb.Register(popupMenu);
            // The bindings created for this menu are disposed when the menu closes, so they live
            // only while it is open.
            popupMenu.CloseUp += (o, e) => cb.Dispose();
            foreach (var cmd in commands)
            {
                // The point captured here is the right-click location, so a command acts where the
                // menu was opened, not where the item was clicked.
                var command = new UiCommand(new HardCommand(() => Controller.ExecuteCommand(cmd, point), () => cmd.Enabled)) { Text = cmd.Id };
                var menuItem = new DXMenuItem();
                cb.AddOneWayNotifyPropertyChangedBinding(menuItem, x => x.Caption, command, x => x.Text);
                cb.AddCommandBinding(menuItem, command);
                popupMenu.Items.Add(menuItem);
            }
            return popupMenu;
        }

        public Csc.D2D.WfHost MapWfHost => _map.MapWfHost;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IMapDataFactory MapDataFactory { get; set; }

        public IDictionary<MapItemType, LabelControl> Items { get; }

        /// <summary>
        /// A type is allowed when its palette label is both visible and enabled; hiding or
        /// disabling a label removes the type from drops and drag-over acceptance.
        /// </summary>
        public IList<MapItemType> GetAllowedItemTypes()
        {
            var keys = Items.Where(x => x.Value.Visible && x.Value.Enabled).Select(x => x.Key);
            return keys.ToList();
        }
        /// <summary>
        /// Throws if a factory is already set; the public MapDataFactory setter does not perform
        /// this check.
        /// </summary>
        public void Initialize(IMapDataFactory dataFactory)
        {
            if (MapDataFactory != null)
                throw new Exception("Already initialized");
            MapDataFactory = dataFactory;
        }

        public event EventHandler ResourcesUpdated;
        /// <summary>
        /// Raised whenever the shown UiProperties report Updated, through UiPropertiesUpdated.
        /// </summary>
        protected virtual void OnResourcesUpdated()
        {
            ResourcesUpdated?.Invoke(this, EventArgs.Empty);
        }

        protected void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
        }

        /// <summary>
        /// Initializes the map host with the D2D factory, then takes its controller. The cast
        /// throws if that controller is not an IMapEditorController. Subscribing to Updated here is
        /// what keeps the grid and buttons in sync.
        /// </summary>
        protected void SetFactory(Csc.D2D.IFactory factory)
        {
            _map.MapWfHost.Initiaize(factory);
            MapController = (IMapEditorController)_map.MapWfHost.Controller;
            MapController.Updated += _mapController_Updated;
        }

        /// <summary>
        /// Clones the first selected item, and only if its CSObject is a CentralServer.MapItem. The
        /// source's current state is first written into its CS object so the copy reflects it, and
        /// the copy gets a fresh Id from the session generator.
        /// </summary>
        private void _clone_Click(object sender, EventArgs e)
        {
            var mapObject = MapController.SelectedItems.Count > 0 ? MapController.SelectedItems[0] : null;
            var csMapItem = (mapObject as ICscMapObject)?.CSObject as CentralServer.MapItem;
            if (csMapItem == null)
                return;

            (mapObject as ICscMapObject)?.UpdateCSObject(MapController.MapData);
            var clone = MapDataFactory.CreateMapItem(MapController.MapData, (MapItemType)csMapItem.Type);
            (clone as ICscMapObject).Initialize(MapController.MapData, (CentralServer.MapItem)csMapItem.CloneEx().With(item => item.Id = Shell.Globals.CurrentSession.IdGenerator.GetNextId())); 
            MapController.AddItem(clone);
            // Offsets the clone by 20,20 in transformed space: the location is transformed,
            // shifted, and transformed back to give diff in item coordinates.
            var point1 = Csc.D2D.Helpers.TransformPoint(MapController.MapData, clone.Location);
            var point2 = point1 + new System.Windows.Vector(20, 20);
            var diff = Csc.D2D.Helpers.TransformClientPoint(MapController.MapData, point2) - clone.Location;
            // newLocation is where CalculateMove would put the clone for diff. If that lies more
            // than 5 transformed units from the start, the clone moves by diff; otherwise it moves
            // by -diff. For example, an unconstrained 20,20 shift is about 28.3 units, so diff is
            // used.
            var newLocation = clone.Location + MapController.CalculateMove(clone, diff);
            if ((Csc.D2D.Helpers.TransformPoint(MapController.MapData, newLocation) - point1).Length > 5)
                MapController.MoveItem(clone, diff);
            else
                MapController.MoveItem(clone, -diff);
        }

        /// <summary>
        /// Removes whatever the controller currently has selected; the button is enabled only while
        /// the selection is non-empty.
        /// </summary>
        private void _delete_Click(object sender, EventArgs e)
        {
            MapController.RemoveSelectedItems();
        }

        /// <summary>
        /// Ignores drops whose text is not a MapItemType name or whose type is not currently
        /// allowed, and stops if the factory returns null for the type.
        /// </summary>
        private void _map_DragDrop(object sender, DragEventArgs e)
        {
            MapItemType itemType;
            if (!TryGetMapItemType(e.Data, out itemType) || !GetAllowedItemTypes().Contains(itemType))
                return;

            var mapItem = MapDataFactory.CreateMapItem(MapController.MapData, itemType);
            if (mapItem == null)
                return;

            // Csc objects are backed by a new CentralServer.MapItem with a fresh Id, the type as
            // int, and the owning map's CS object Id as ResourceId. That last step casts MapData
            // to ICscMapObject, which throws if it is not one.
            if (mapItem is ICscMapObject)
            {
                (mapItem as ICscMapObject).Initialize(MapController.MapData, new CentralServer.MapItem
                {
                    Id = Shell.Globals.CurrentSession.IdGenerator.GetNextId(),
                    Type = (int)itemType,
                    ResourceId = ((ICscMapObject)MapController.MapData).CSObject.Id
                });
            }

            // Drop coordinates arrive in screen space and are converted to map client coordinates.
            var dropPoint = _map.PointToClient(new Point(e.X, e.Y));
            
            // Shapes start as a polygon: a 100 by 100 screen-pixel square centred on the drop
            // point. Each corner is converted to client and then to map coordinates, for example
            // e.X-50,e.Y-50 for the top-left corner.
            if (mapItem is MapShapeItem)
            {
                ((MapShapeItem)mapItem).ShapeType = Csc.D2D.VideoOverlay.ShapeType.Polygon;
                var p1 = Csc.D2D.Helpers.TransformClientPoint(MapController.MapData, Csc.D2D.HelpersD2D.ToPoint(_map.PointToClient(new Point(e.X - 50, e.Y - 50))));
                var p2 = Csc.D2D.Helpers.TransformClientPoint(MapController.MapData, Csc.D2D.HelpersD2D.ToPoint(_map.PointToClient(new Point(e.X + 50, e.Y - 50))));
                var p3 = Csc.D2D.Helpers.TransformClientPoint(MapController.MapData, Csc.D2D.HelpersD2D.ToPoint(_map.PointToClient(new Point(e.X + 50, e.Y + 50))));
                var p4 = Csc.D2D.Helpers.TransformClientPoint(MapController.MapData, Csc.D2D.HelpersD2D.ToPoint(_map.PointToClient(new Point(e.X - 50, e.Y + 50))));
                ((MapShapeItem)mapItem).Points = new[] { p1, p2, p3, p4 };
            }

            // The new item is added at the drop point and then selected.
            MapController.AddItem(mapItem, dropPoint);
            MapController.Select(mapItem);
        }

        private void _map_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void _map_DragLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copy is offered only when the controller's hit test succeeds at the cursor. For data
        /// that is not an allowed type name, Effect is left unchanged.
        /// </summary>
        private void _map_DragOver(object sender, DragEventArgs e)
        {
            MapItemType itemType;
            if (TryGetMapItemType(e.Data, out itemType) && GetAllowedItemTypes().Contains(itemType))
            {
                var point = _map.PointToClient(new Point(e.X, e.Y));
                e.Effect = MapController.HitTest(point) ? DragDropEffects.Copy : DragDropEffects.None;
            }
        }

        /// <summary>
        /// The grid shows the first selected item, or the map data itself when nothing is selected.
        /// </summary>
        private void _mapController_Updated(object sender, EventArgs e)
        {
            MapItem selectedItem = MapController.SelectedItems.Count > 0 ? MapController.SelectedItems[0] : null;
            Csc.D2D.IUiPropertiesProvider itemThatHasControlledProperties = selectedItem ?? (Csc.D2D.IUiPropertiesProvider)MapController.MapData;
            // If the grid already shows properties owned by that object, its rows are only
            // refreshed. Otherwise fresh UiProperties are fetched and the Updated subscription
            // moves from the old object to the new one, so one object at a time feeds
            // ResourcesUpdated.
            if (_propertyGrid.SelectedObject != null && ((Csc.D2D.IUiProperties)_propertyGrid.SelectedObject).Owner == itemThatHasControlledProperties)
                _propertyGrid.UpdateRows();
            else
            {
                var uiProperties = itemThatHasControlledProperties.GetUiProperties();
                _propertyGrid.SelectedObject = uiProperties;
                _propertyGrid.BestFit();
                if (_uiProperties != null)
                    _uiProperties.Updated -= UiPropertiesUpdated;
                _uiProperties = uiProperties;
                _uiProperties.Updated += UiPropertiesUpdated;
            }
            _delete.Enabled = MapController.SelectedItems.Count > 0;
            // Clone is enabled only when the selected item is a Csc object that reports
            // IsCloneable; no selection gives false.
            _clone.Enabled = (selectedItem as ICscMapObject)?.IsCloneable ?? false;
        }

        /// <summary>
        /// Pushes the edited UiProperties back into their owner, marks the controller touched, and
        /// requests an update, all inside the controller's lock.
        /// </summary>
        private void _propertyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            using (Controller.Lock())
            {
                _uiProperties?.UpdateOwner();
                MapController.Touch();
                Controller.RequestUpdate();
            }
        }

        /// <summary>
        /// Creates one palette label for every MapItemType value except None. The label's Tag holds
        /// the type, which the drag handlers read back. Each label is added to Items, which is
        /// keyed by type.
        /// </summary>
        private void CreateButtons()
        {
            foreach (MapItemType itemType in Enum.GetValues(typeof(MapItemType)).Cast<MapItemType>())
            {
                if (itemType == MapItemType.None)
                    continue;
                // The label name is "_add_" followed by the enum name. Image and tooltip are null
                // for types the lookup methods do not list.
                var label = new CscLabel { Appearance = { Image = GetBitmapForItem(itemType, 16) }, CscControlProperties = { ControlStyle = Helpers.ControlStyleKind.ToolBar, UiStyleConrtollerStyle = Helpers.StyleControllers.Style.Infragistics }, ImageAlignToText = ImageAlignToText.LeftCenter, Margin = new Padding (5), MinimumSize = new Size(0, 30), Name = "_add_" + itemType, AutoSizeMode = LabelAutoSizeMode.Default, Tag = itemType, ToolTip = GetToolTipForItem(itemType) };

                label.Size = label.CalcBestSize();
                label.ScaleToContainer(this);
                label.ApplyControlStyle();
                cscFlowLayoutPanel1.Controls.Add(label);
                label.MouseDown += label_MouseDown;
                label.GiveFeedback += label_GiveFeedback;
                Items.Add(itemType, label);
            }
        }

        /// <summary>
        /// Maps a type to its localized display name; unlisted types get null, which leaves the
        /// label without a tooltip.
        /// </summary>
        private string GetToolTipForItem(MapItemType itemType)
        {
            switch (itemType)
            {
                case MapItemType.DeviceChannel:
                    return Texts.CSObjectTypes_DeviceChannel_Name;
                case MapItemType.Map:
                    return Texts.CSObjectTypes_Map_Name;
                case MapItemType.Button:
                    return Texts.CSObjectTypes_UserButton_Name;
                case MapItemType.Layout:
                    return Texts.CSObjectTypes_Layout_Name;
                case MapItemType.Door:
                    return Texts.CSObjectTypes_Door_Name;
                case MapItemType.Indicator:
                    return Texts.CSObjectTypes_Indicator_Name;
                case MapItemType.WebPage:
                    return Texts.CSObjectTypes_ClientUnit_WebPage_Name;
                case MapItemType.DataChannel:
                    return Texts.CSObjectTypes_DataChannel_Name;
                case MapItemType.Zone:
                    return Texts.CSObjectTypes_Zone_Name;
                case MapItemType.AccessControlItem:
                    return Texts.AccessControlItem;
                case MapItemType.ControlPanel:
                    return Texts.CSObjectTypes_ControlPanel_Name;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A size of 16 selects the 16-pixel store; any other value uses the 32-pixel store.
        /// Unlisted types return null.
        /// </summary>
        private Bitmap GetBitmapForItem(MapItemType itemType, int size = 16)
        {
            var imageStore = size == 16 ? UiGlobals.ImageStore16 : UiGlobals.ImageStore32;
            switch (itemType)
            {
                case MapItemType.DeviceChannel:
                    return (Bitmap)imageStore.GetImage(ImageType.Bullhorn);
                case MapItemType.Map:
                    return (Bitmap)imageStore.GetImage(ImageType.Map);
                case MapItemType.Button:
                    return (Bitmap)imageStore.GetImage(ImageType.Toggle2);
                case MapItemType.Layout:
                    return (Bitmap)imageStore.GetImage(ImageType.Layout);
                case MapItemType.Door:
                    return (Bitmap)imageStore.GetImage(ImageType.Door);
                case MapItemType.Indicator:
                    return (Bitmap)imageStore.GetImage(ImageType.Status);
                case MapItemType.WebPage:
                    return (Bitmap)imageStore.GetImage(ImageType.ClientUnit_WebPage);
                case MapItemType.DataChannel:
                    return (Bitmap)imageStore.GetImage(ImageType.ClientUnit_Sound);
                case MapItemType.Zone:
                    return (Bitmap)imageStore.GetImage(ImageType.Square);
                case MapItemType.AccessControlItem:
                    return (Bitmap)imageStore.GetImage(ImageType.CertificateBlue);
                case MapItemType.ControlPanel:
                    return (Bitmap)imageStore.GetImage(ImageType.ControlPanel);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Replaces the drag cursor only when one was built for the label's type; otherwise the
        /// default drag cursors stay.
        /// </summary>
        private void label_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            var itemType = (MapItemType) ((LabelControl) sender).Tag;
            Cursor cursor;
            if (_cursors.TryGetValue(itemType, out cursor))
            {
                Cursor.Current = cursor;
                e.UseDefaultCursors = false;
            }
        }

        /// <summary>
        /// Starts a copy drag whose data is the enum name as text, for example "Door", which
        /// TryGetMapItemType parses back.
        /// </summary>
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            var label = (LabelControl)sender;
            label.DoDragDrop(label.Tag.ToString(), DragDropEffects.Copy);
        }

        /// <summary>
        /// Accepts only text that exactly matches a MapItemType name; a string such as "3" is not a
        /// defined name and yields None and false.
        /// </summary>
        private bool TryGetMapItemType(IDataObject dataObject, out MapItemType mapItemType)
        {
            if (dataObject.GetDataPresent(DataFormats.Text))
            {
                var text = (string)dataObject.GetData(DataFormats.Text);
                if (Enum.IsDefined(typeof(MapItemType), text))
                {
                    mapItemType = (MapItemType)Enum.Parse(typeof(MapItemType), text);
                    return true;
                }
            }
            mapItemType = MapItemType.None;
            return false;
        }

        /// <summary>
        /// Forwards a property change on the shown object to ResourcesUpdated subscribers.
        /// </summary>
        private void UiPropertiesUpdated(object sender, EventArgs args)
        {
            OnResourcesUpdated();
        }

        /// <summary>
        /// Disposes only the designer components container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CscMapEditorBase));
            this._topPanel = new System.Windows.Forms.Panel();
            this._topTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._commandFlow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._clone = new Garvanex.Controls.Controls.CscIconButton();
            this.cscFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._bottomPanel = new System.Windows.Forms.Panel();
            this._map = new Garvanex.Controls.Map.GarvanexMap();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._rightTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscLine3 = new Garvanex.Controls.UserControls.CscLine();
            this._propertyGrid = new Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl();
            this._propertiesLabel = new Garvanex.Controls.Controls.CscLabel();
            this._topPanel.SuspendLayout();
            this._topTableLayout.SuspendLayout();
            this._commandFlow.SuspendLayout();
            this._rightTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // _topPanel
            // 
            resources.ApplyResources(this._topPanel, "_topPanel");
            this._topPanel.Controls.Add(this._topTableLayout);
            this._topPanel.Name = "_topPanel";
            // 
            // _topTableLayout
            // 
            resources.ApplyResources(this._topTableLayout, "_topTableLayout");
            this._topTableLayout.Controls.Add(this._commandFlow, 1, 0);
            this._topTableLayout.Controls.Add(this.cscFlowLayoutPanel1, 0, 0);
            this._topTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextBoxBordered;
            this._topTableLayout.LineColor = System.Drawing.Color.Empty;
            this._topTableLayout.LineWidth = 0F;
            this._topTableLayout.Name = "_topTableLayout";
            // 
            // _commandFlow
            // 
            resources.ApplyResources(this._commandFlow, "_commandFlow");
            this._commandFlow.Controls.Add(this._delete);
            this._commandFlow.Controls.Add(this._clone);
            this._commandFlow.Name = "_commandFlow";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Infragistics;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Csc.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _clone
            // 
            this._clone.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.DisabledImage")));
            this._clone.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.HoverImage")));
            this._clone.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.Image")));
            this._clone.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_clone.Appearance.PressedImage")));
            this._clone.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._clone.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Infragistics;
            this._clone.DialogResult = System.Windows.Forms.DialogResult.None;
            this._clone.Image = global::Csc.Images.icon_16_clone;
            this._clone.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._clone.Inflate = 0;
            this._clone.IsRounded = false;
            resources.ApplyResources(this._clone, "_clone");
            this._clone.Name = "_clone";
            // 
            // cscFlowLayoutPanel1
            // 
            resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
            this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
            // 
            // _bottomPanel
            // 
            resources.ApplyResources(this._bottomPanel, "_bottomPanel");
            this._bottomPanel.Name = "_bottomPanel";
            // 
            // _map
            // 
            resources.ApplyResources(this._map, "_map");
            this._map.IsScrollbarsVisible = false;
            this._map.Name = "_map";
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _rightTableLayout
            // 
            resources.ApplyResources(this._rightTableLayout, "_rightTableLayout");
            this._rightTableLayout.Controls.Add(this.cscLine3, 0, 1);
            this._rightTableLayout.Controls.Add(this._propertyGrid, 0, 2);
            this._rightTableLayout.Controls.Add(this._propertiesLabel, 0, 0);
            this._rightTableLayout.LineColor = System.Drawing.Color.Empty;
            this._rightTableLayout.LineWidth = 0F;
            this._rightTableLayout.Name = "_rightTableLayout";
            // 
            // cscLine3
            // 
            resources.ApplyResources(this.cscLine3, "cscLine3");
            this.cscLine3.LineWidth = 1;
            this.cscLine3.Name = "cscLine3";
            this.cscLine3.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _propertyGrid
            // 
            this._propertyGrid.AutoGenerateRows = true;
            resources.ApplyResources(this._propertyGrid, "_propertyGrid");
            this._propertyGrid.Name = "_propertyGrid";
            this._propertyGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            this._propertyGrid.OptionsView.AutoScaleBands = true;
            this._propertyGrid.OptionsView.FixedLineWidth = 0;
            this._propertyGrid.OptionsView.MinRowAutoHeight = 32;
            this._propertyGrid.OptionsView.ShowHorzLines = false;
            this._propertyGrid.OptionsView.ShowRootCategories = false;
            this._propertyGrid.OptionsView.ShowVertLines = false;
            // 
            // _propertiesLabel
            // 
            this._propertiesLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolBar;
            this._propertiesLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Skin;
            resources.ApplyResources(this._propertiesLabel, "_propertiesLabel");
            this._propertiesLabel.Name = "_propertiesLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._map);
            this.Controls.Add(this.cscLine2);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._bottomPanel);
            this.Controls.Add(this._topPanel);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._rightTableLayout);
            this.Name = "CscMapEditorBase";
            this._topPanel.ResumeLayout(false);
            this._topPanel.PerformLayout();
            this._topTableLayout.ResumeLayout(false);
            this._topTableLayout.PerformLayout();
            this._commandFlow.ResumeLayout(false);
            this._commandFlow.PerformLayout();
            this._rightTableLayout.ResumeLayout(false);
            this._rightTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._propertyGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
