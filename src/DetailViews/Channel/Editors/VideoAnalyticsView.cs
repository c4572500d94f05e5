/*
 * Provides a dialog view in which the user places overlay items (counters, portals, polylines,
 * polygons) on a video by dragging palette labels onto the video surface, then edits them through
 * an element table and a property panel. When a view model is bound, it builds one draggable label
 * per new item type, derives drag cursors from their icons, wires the dialog commands, creates the
 * video host manager and links selection both ways between the overlay controller and the view
 * model's VisualElement. Drops, context-menu commands and deletions are sent to the wrapped
 * VideoAnalyticsViewModel, and controller events feed back into UpdateControls. Unbinding detaches
 * handlers, disposes the cursors, the host manager and the controller, and removes the labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Imaging;
using Garvanex.Controls.UserControls;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using System.Linq;
using Garvanex.Controls.Controls;
using Garvanex.Controls;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
   [Obfuscation(Exclude = true)]
   public partial class VideoAnalyticsView : CscXtraView, IDialogView
   {
      private IUiProperties _uiProperties;
      private VideoHostManager _videoHostManager;

      /// <summary>
      /// Wires every event handler once; the controller is built here around an event source on
      /// _video, so it exists before any view model is bound.
      /// </summary>
      public VideoAnalyticsView()
      {
         InitializeComponent();

         // Every cast of ViewModel in this class relies on this wrapped dialog view model type.
         ViewModelType = typeof(WrappedDialogViewModel<VideoAnalyticsViewModel>);
         // Maps each item type to its palette label; CreateButtons fills it and ClearButtons
         // empties it.
         Items = new Dictionary<VideoOverlayItemType, LabelControl>();

         // Set before _aspect_CheckedChanged is attached during binding, so this default does not
         // reach the host manager, which does not exist yet; binding copies the value across
         // afterwards.
         _aspect.Checked = true;

         // The property placeholder raises these when its ViewModel changes; the handlers swap a
         // matching editor control in and out.
         _properties.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
         _properties.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;

         ViewModelBinding += View_ViewModelBinding;
         ViewModelUnbinding += View_ViewModelUnbinding;

         _topPanel.AllowDrop = true;
         // Palette labels start a text drag carrying the item type name; _video must accept drops
         // for DragOver and DragDrop to fire.
         _video.AllowDrop = true;
         _video.DragDrop += _video_DragDrop;
         _video.DragEnter += _video_DragEnter;
         _video.DragLeave += _video_DragLeave;
         _video.DragOver += _video_DragOver;
         // The first paint triggers a controller update so the overlay is drawn once the surface
         // exists.
         _video.FirstPaint += _video_FirstPaint;
         _video.MouseDown += _video_MouseDown;
         _video.Click += _video_Click;

         Controller = new VideoOverlayController(new WfUiEventSource(_video));
         Controller.ItemsCollectionUpdated += Controller_ItemsCollectionUpdated;
         Controller.DeletingItem += Controller_DeletingItem;
         Controller.SelectionChanged += Controller_SelectionChanged;

         _showAllItems.CheckedChanged += _showAllItems_CheckedChanged;
      }

      /// <summary>
      /// One property editor per view type, created on first use and reused for every later
      /// selection that needs the same type.
      /// </summary>
      private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();

      /// <summary>
      /// Drag cursors per item type, built during binding and disposed during unbinding.
      /// </summary>
      private readonly IDictionary<VideoOverlayItemType, Cursor> _cursors = new Dictionary<VideoOverlayItemType, Cursor>();

      /// <summary>
      /// Prevents UiPropertiesUpdated from starting a second controller update while one it started
      /// is still running.
      /// </summary>
      private readonly SimpleMonitor _updateMonitor = new SimpleMonitor();

      public VideoOverlayController Controller { get; set; }

      public IDictionary<VideoOverlayItemType, LabelControl> Items { get; private set; }

      public VideoSource VideoSource { get; set; }

      /// <summary>
      /// Only valid while a wrapped view model is bound.
      /// </summary>
      private VideoAnalyticsViewModel VideoAnalyticsViewModel =>((WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel).ViewModel;

      IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel) ViewModel;

      /// <summary>
      /// No accept or cancel button is handed to the dialog host; _ok and _cancel act through
      /// command bindings instead.
      /// </summary>
      IButtonControl IDialogView.AcceptButton => null;

      IButtonControl IDialogView.CancelButton => null;

      /// <summary>
      /// A type is allowed only when its label is both visible (passes the show-all filter) and
      /// enabled (Image is disabled once one exists). Example: with show-all unchecked and default
      /// types {Counter}, the Polygon label is hidden, so a dragged Polygon is refused.
      /// </summary>
      public IList<VideoOverlayItemType> GetAllowedItemTypes()
      {
         return Items.Where(x => x.Value.Visible && x.Value.Enabled).Select(x => x.Key).ToList();
      }

      private void _aspect_CheckedChanged(object sender, EventArgs e)
      {
         _videoHostManager.MaintainAspectRatio = _aspect.Checked;
      }

      private void _showAllItems_CheckedChanged(object sender, EventArgs e)
      {
         UpdateVisibility();
      }

      private void _video_Click(object sender, EventArgs e)
      {
         _video.Focus();
      }

      private void _video_DragDrop(object sender, DragEventArgs e)
      {
         if(!IsBound) return;

         var viewModel = (WrappedDialogViewModel<VideoAnalyticsViewModel>)ViewModel;

         VideoOverlayItemType itemType;
         // Rejects data that is not an item type name or names a type that is currently not
         // allowed.
         if(!TryGetMapItemType(e.Data, out itemType) || !GetAllowedItemTypes().Contains(itemType)) return;

         // View model updates are batched until the outer scope ends, and the controller is locked
         // while the item is added.
         using(new UpdateManager(viewModel.ViewModel, UpdateManager.UpdateMode.ProcessFinalUpdates))
         {
            using(Controller.Lock())
            {
               // DragEventArgs gives screen coordinates; they are converted to _video client
               // coordinates before being passed to the Add methods.
               var point = _video.PointToClient(new Point(e.X, e.Y));

               // Types other than these four, such as Image, are accepted by the checks above but
               // add nothing here.
               switch(itemType)
               {
                  case VideoOverlayItemType.Counter:
                     viewModel.ViewModel.AddCounter(point);
                     break;
                  case VideoOverlayItemType.Portal:
                     viewModel.ViewModel.AddPortal(point);
                     break;
                  case VideoOverlayItemType.Polyline:
                     viewModel.ViewModel.AddPolyline(point);
                     break;
                  case VideoOverlayItemType.Polygon:
                     viewModel.ViewModel.AddPolygon(point);
                     break;
               }
            }
         }
      }

      private void _video_DragEnter(object sender, DragEventArgs e) {}

      private void _video_DragLeave(object sender, EventArgs e) {}

      private void _video_DragOver(object sender, DragEventArgs e)
      {
         VideoOverlayItemType itemType;
         if(!TryGetMapItemType(e.Data, out itemType) || !GetAllowedItemTypes().Contains(itemType)) return;

         var point = _video.PointToClient(new Point(e.X, e.Y));

         // The effect is Copy only when Controller.HitTest accepts the point; otherwise None,
         // which refuses the drop at that position.
         using(Controller.Lock()) e.Effect = Controller.HitTest(point) ? DragDropEffects.Copy : DragDropEffects.None;
      }

      private void _video_FirstPaint(object sender, EventArgs e)
      {
         using(Controller.Lock()) Controller.RequestUpdate();
      }

      private void _video_MouseDown(object sender, MouseEventArgs e)
      {
         _video.Focus();

         // Right-click asks the controller for commands at the click point; no menu is shown when
         // it returns none.
         if(e.Button == MouseButtons.Right)
         {
            var commands = Controller.GetCommands(e.Location);
            if(commands.Any())
            {
               DXPopupMenu menu = GetPopupMenu((Control) sender, commands, e.Location);
               if(menu == null) return;

               Control window = (Control) sender;
               UserLookAndFeel windowsUserLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
               ((IDXDropDownControl) menu).Show(new SkinMenuManager(windowsUserLookAndFeel), window, e.Location);
            }
         }
      }

      /// <summary>
      /// Handlers are detached before the labels are cleared, and Items is emptied so the next
      /// binding can call Items.Add again without duplicate keys.
      /// </summary>
      private void ClearButtons()
      {
         foreach(var item in Items)
         {
            item.Value.MouseDown -= label_MouseDown;
            item.Value.GiveFeedback -= label_GiveFeedback;
         }

         garvanexFlowLayoutPanel1.Controls.Clear();
         Items.Clear();
      }

      /// <summary>
      /// The controller's own deletion is vetoed and the item is removed through the view model
      /// instead; when unbound, nothing is deleted.
      /// </summary>
      private void Controller_DeletingItem(object sender, EditorController<VideoOverlayData, VideoOverlayItem>.ItemEventArgs e)
      {
         e.AllowDelete = false;
         if(IsBound) ((WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel).ViewModel.RemoveItem(e.Item);
      }

      private void Controller_ItemsCollectionUpdated(object sender, EventArgs e)
      {
         UpdateControls();
      }

      /// <summary>
      /// After refreshing the controls, the first selected overlay item is mirrored into
      /// VisualElement by finding the table row whose Object is that item, giving null when nothing
      /// is selected. The VisualElement action binding then finds the selection already matches and
      /// does not reselect.
      /// </summary>
      private void Controller_SelectionChanged(object sender, EventArgs e)
      {
         UpdateControls();

         if(IsBound)
         {
            var mapItem = Controller.SelectedItems.FirstOrDefault();

            var viewModel = (WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel;
            viewModel.ViewModel.VisualElement = viewModel.ViewModel.ElementsTable.Items.FirstOrDefault(x => x.Object == mapItem);
         }
      }

      private void Controller_Updated(object sender, EventArgs e) {}

      /// <summary>
      /// Labels are created in enum value order; Tag holds the item type, read by the drag handlers
      /// and UpdateControls.
      /// </summary>
      private void CreateButtons()
      {
         if(VideoAnalyticsViewModel.NewItemTypes != null)
         {
            foreach(var itemType in VideoAnalyticsViewModel.NewItemTypes.OrderBy(x => x))
            {
               var label = new CscLabel();
               label.Appearance.Image = GetBitmapForItem(itemType);
               label.CscControlProperties.ControlStyle = ControlStyleKind.ThemeLabelDisplayOverridden;
               label.CscControlProperties.UiStyleConrtollerStyle = Style.ControlFonts;
               label.ImageAlignToText = ImageAlignToText.LeftCenter;
               label.Margin = new Padding(5);
               label.MinimumSize = new Size(0, 30);
               label.Name = "_add_" + itemType.ToString();
               label.AutoSizeMode = LabelAutoSizeMode.Default;
               label.Tag = itemType;
               // The best size is computed before scaling so Ui.ScaleToContainer scales the fitted
               // size.
               label.Size = label.CalcBestSize();
               Ui.ScaleToContainer(label,this);
               Ui.ApplyControlStyle(label);
               garvanexFlowLayoutPanel1.Controls.Add(label);

               label.MouseDown += label_MouseDown;
               label.GiveFeedback += label_GiveFeedback;

               Items.Add(itemType, label);
            }
         }

         // The palette row is hidden when there are no types, including when NewItemTypes is null.
         _topPanel.Visible = Items.Any();
      }

      private void DataOverlayViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {}

      /// <summary>
      /// Only the four overlay types have icons; any other type, such as Image, gives null, so its
      /// label has no image and gets no drag cursor during binding.
      /// </summary>
      private Bitmap GetBitmapForItem(VideoOverlayItemType itemType, int size = 16)
      {
         var imageStore = size == 16 ? UiGlobals.ImageStore16 : UiGlobals.ImageStore32;

         if(itemType == VideoOverlayItemType.Counter) return (Bitmap) imageStore.GetImage(ImageType.icon_16_counter);
         if(itemType == VideoOverlayItemType.Portal) return (Bitmap) imageStore.GetImage(ImageType.icon_16_portal);
         if(itemType == VideoOverlayItemType.Polyline) return (Bitmap) imageStore.GetImage(ImageType.icon_16_line);
         if(itemType == VideoOverlayItemType.Polygon) return (Bitmap) imageStore.GetImage(ImageType.icon_16_shape);

         return null;
      }

      /// <summary>
      /// Each command becomes a menu item bound to a UiCommand whose execute runs the command at
      /// the click point and whose enabled state follows command.Enabled; the caption comes from
      /// command.Id.
      /// </summary>
      private DXPopupMenu GetPopupMenu(Control owner, Command[] commands, Point point)
      {
         var value = new DXPopupMenu();
         value.MenuViewType = MenuViewType.Menu;

         var bindings = new ControlBindings(owner);

         bindings.Register(value);
         // The bindings live only as long as the menu is open and are disposed when it closes.
         value.CloseUp += (object o, EventArgs e) => bindings.Dispose();

         foreach(var command in commands)
         {
            var uiCommand = new UiCommand(new HardCommand(() => Controller.ExecuteCommand(command, point), () => command.Enabled)) {
               Text = command.Id
            };

            var item = new DXMenuItem();
            bindings.AddOneWayNotifyPropertyChangedBinding<DXMenuItem, string, UiCommand, string> (item, x => x.Caption, uiCommand, x => x.Text);

            bindings.AddCommandBinding(item, uiCommand, BindingOptions.UpdateTarget);

            value.Items.Add(item);
         }

         return value;
      }

      /// <summary>
      /// Replaces the default drag cursor with the outlined icon cursor when one exists for the
      /// type; otherwise the default cursors stay.
      /// </summary>
      private void label_GiveFeedback(object sender, GiveFeedbackEventArgs e)
      {
         var itemType = (VideoOverlayItemType) ((LabelControl) sender).Tag;

         Cursor cursor;
         if(_cursors.TryGetValue(itemType, out cursor))
         {
            Cursor.Current = cursor;
            e.UseDefaultCursors = false;
         }
      }

      private void label_MouseDown(object sender, MouseEventArgs e)
      {
         var control = (LabelControl) sender;
         // The drag payload is the enum name as text, which TryGetMapItemType parses back on the
         // video surface.
         control.DoDragDrop(control.Tag.ToString(), DragDropEffects.Copy);
      }

      /// <summary>
      /// The editor type comes from the ViewAttribute on the property object's class, defaulting to
      /// DefaultPropertiesView2; a cached instance is reused and receives the new view model.
      /// </summary>
      private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
      {
         var owner = sender as PlaceHolderView;
         if(owner == null) return;

         var attribute = ((object) owner.ViewModel).GetClassAttributes<ViewAttribute>(false)?.FirstOrDefault();
         var type = attribute == null || attribute.ViewType == null ? typeof(DefaultPropertiesView2) : attribute.ViewType;

         if(!_cache.ContainsKey(type)) _cache[type] = (Control) Activator.CreateInstance(type);

         var control = _cache[type];
         control.Dock = DockStyle.Fill;

         var view = control as IView;
         if(view != null) view.ViewModel = owner.ViewModel;

         owner.Control = control;
      }

      /// <summary>
      /// Detaches the view model from the editor but keeps the editor in the cache for reuse.
      /// </summary>
      private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
      {
         var owner = sender as PlaceHolderView;
         if(owner == null) return;

         var view = owner.Control as IView;
         if(view != null) view.ViewModel = null;

         owner.Control = null;
      }

      /// <summary>
      /// Reselecting the same object only raises Updated and refreshes the editor. Switching to
      /// another object first calls Accept on the current editor so pending edits are kept, then
      /// moves the Updated subscription so only the current object triggers UiPropertiesUpdated.
      /// </summary>
      private void SelectElement(Element item)
      {
         var obj = item?.PropertiesObject;

         if(_properties.ViewModel != null)
         {
            if(_properties.ViewModel == obj)
            {
               var model = _properties.ViewModel as IUiProperties;
               if(model != null) model.RaiseUpdated();

               var editor = _properties.Control as IEditor;
               if(editor != null) editor.Refresh();

               return;
            }

            var themedEditor = _properties.Control as IEditor;
            if(themedEditor != null) themedEditor.Accept();
         }

         _properties.ViewModel = obj;

         if(_uiProperties != null) _uiProperties.Updated -= UiPropertiesUpdated;

         _uiProperties = obj;

         if(_uiProperties != null) _uiProperties.Updated += UiPropertiesUpdated;
      }

      /// <summary>
      /// Only text that is a defined enum name is accepted; Enum.IsDefined with a string is
      /// case-sensitive and checks names only, so "Counter" parses while "counter" or "1" are
      /// refused.
      /// </summary>
      private bool TryGetMapItemType(IDataObject dataObject, out VideoOverlayItemType itemType)
      {
         if(dataObject.GetDataPresent(DataFormats.Text))
         {
            var text = (string) dataObject.GetData(DataFormats.Text);
            if(Enum.IsDefined(typeof(VideoOverlayItemType), text))
            {
               itemType = (VideoOverlayItemType) Enum.Parse(typeof(VideoOverlayItemType), text);
               return true;
            }
         }

         itemType = default(VideoOverlayItemType);
         return false;
      }

      /// <summary>
      /// State and table are refreshed on every update, but the controller redraw is skipped while
      /// one started from here is still running.
      /// </summary>
      private void UiPropertiesUpdated(object sender, EventArgs args)
      {
         VideoAnalyticsViewModel.UpdateState();
         VideoAnalyticsViewModel.ElementsTable.Refresh();

         if(_updateMonitor.IsBusy) return;
         using(_updateMonitor.Use())
         {
            using(Controller.Lock()) Controller.RequestUpdate();
         }
      }

      /// <summary>
      /// The Image label is enabled only while no Image item exists, so the palette adds at most
      /// one; delete is enabled when the selection holds any non-Image item.
      /// </summary>
      private void UpdateControls()
      {
         var items = Controller.Data.Items;

         foreach(var item in Items)
         {
            var itemType = (VideoOverlayItemType) item.Value.Tag;
            if(itemType == VideoOverlayItemType.Image) item.Value.Enabled = items.All(x => x.VideoOverlayItemType != itemType);
         }

         _delete.Enabled = Controller.SelectedItems.Any(x => x.VideoOverlayItemType != Csc.D2D.VideoOverlay.VideoOverlayItemType.Image);
      }

      /// <summary>
      /// Palette labels and element rows use the same filter: shown when show-all is checked or the
      /// type is a default type.
      /// </summary>
      private void UpdateVisibility()
      {
         if(!IsBound) return;

         var viewModel = (WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel;

         using(new UpdateManager(viewModel.ViewModel, UpdateManager.UpdateMode.ProcessFinalUpdates))
         {
            using(Controller.Lock())
            {
               var defaultItemTypes = new HashSet<VideoOverlayItemType>(viewModel.ViewModel.DefaultVideoOverlayItemTypes);
               var all = _showAllItems.Checked;

               foreach(var item in Items) item.Value.Visible = all || defaultItemTypes.Contains(item.Key);

               // List change events are suspended so the table does not react to each row's change
               // one by one.
               using(viewModel.ViewModel.ElementsTable.Items.SuspendListChangedEvents(true))
               {
                  foreach(var item in viewModel.ViewModel.ElementsTable.Items) item.IsVisible = all || defaultItemTypes.Contains(item.VideoOverlayItemType);
               }
            }
         }
      }

      private void View_ViewModelBinding(object sender, EventArgs args)
      {
         var viewModel = (WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel;

         // Buttons must exist before UpdateVisibility and the cursor loop, since both iterate
         // Items.
         CreateButtons();
         UpdateVisibility();

         foreach(var itemType in Items.Keys)
         {
            var bitmap = GetBitmapForItem(itemType);
            if(bitmap != null)
            {
               // The cursor is built from an outlined copy of the item icon; icon and cursor are
               // registered with ControlBindings, and the cursor is also kept in _cursors for
               // explicit disposal at unbinding.
               var icon = new BitmapIcon(bitmap.CreateOutlinedBitmap(UiGlobals.OutlineColor));
               ControlBindings.Register(icon);

               var cursor = new Cursor(icon.Icon.Handle);
               ControlBindings.Register(cursor);
               _cursors[itemType] = cursor;
            }
         }

         ControlBindings.AddBinding(_header, x => x.Text, viewModel, x => x.Caption);
         ControlBindings.AddCommandBinding(_ok, viewModel.OkCommand, BindingOptions.UpdateTarget);
         ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand, BindingOptions.UpdateTarget);
         ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand, BindingOptions.UpdateTarget);

         _videoHostManager = new VideoOverlayManager(_video, VideoSource, Controller);
         _videoHostManager.Initialize();

         VideoAnalyticsViewModel.PropertyChanged += DataOverlayViewModel_PropertyChanged;

         // Pushes VisualElement into the controller selection only when it differs from the
         // current first selected item, which stops the echo coming from
         // Controller_SelectionChanged.
         ControlBindings.AddActionBinding(this, viewModel.ViewModel, x => x.VisualElement,
                                          (c, m) => {
                                             var mapItem = (VideoOverlayItem) m.VisualElement?.Object;
                                             if(c.Controller.SelectedItems.FirstOrDefault() != mapItem)
                                             {
                                                if(mapItem == null) c.Controller.ClearSelection();
                                                else c.Controller.Select(mapItem);
                                             }
                                          });

         ControlBindings.AddActionBinding(this, viewModel.ViewModel, x => x.SelectedElement, (c, m) => { SelectElement(m.SelectedElement); });

         // Copies the checkbox state into the new host manager before the change handler is
         // attached.
         _videoHostManager.MaintainAspectRatio = _aspect.Checked;

         Controller.Updated += Controller_Updated;

         _aspect.CheckedChanged += _aspect_CheckedChanged;

         // The aspect option is shown only when the view model allows it and the video source has
         // a channel; the panel around it is hidden when none of its table's controls are visible.
         _aspect.Visible = VideoAnalyticsViewModel.AllowMaintainAspectRatioChange && VideoSource.Channel != null;

         _videoControls.Visible = _table.Controls.OfType<Control>().Any(x => x.Visible);

         _video.Select();

         _elements.ViewModel = viewModel.ViewModel;

         // An initial redraw is requested, then the palette and delete states are computed against
         // the current data.
         using(Controller.Lock()) Controller.RequestUpdate();

         UpdateControls();
      }

      /// <summary>
      /// Reverses binding: detaches handlers, clears the property subscription, disposes cursors,
      /// removes the labels, then disposes the host manager and the controller.
      /// </summary>
      private void View_ViewModelUnbinding(object sender, EventArgs e)
      {
         ((WrappedDialogViewModel<VideoAnalyticsViewModel>) ViewModel).ViewModel.PropertyChanged -= DataOverlayViewModel_PropertyChanged;

         Controller.Updated -= Controller_Updated;

         if(_uiProperties != null)
         {
            _uiProperties.Updated -= UiPropertiesUpdated;
            _uiProperties = null;
         }

         foreach(var cursor in _cursors) cursor.Value.Dispose();
         _cursors.Clear();

         ClearButtons();

         _videoHostManager.Dispose();
         Controller.Dispose();
      }
   }
}
