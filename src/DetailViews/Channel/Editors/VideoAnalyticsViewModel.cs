/*
 * Backs an editor for a device channel's video overlay: zones, lines, rules, counters, portals, a
 * POS text output and linked VCA counters. Every object is an Element row in ElementsTable.Items.
 * manager_TargetListChanged copies additions, deletions and resets of those rows into the overlay
 * controller's scene items, under the controller lock. Stored data enters through the Load*
 * methods and registered IVideoOverlaysSource objects, and leaves through the matching Update*
 * methods, which rebuild the stored forms from the current rows. Zone rows also get VCA counter
 * child rows. These are found by sending a cloned configuration that holds the current edits to
 * the admin session, then matching the returned counter ids against the in-memory counter cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Data.VideoAnalytics;
using CentralServer;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements;
using Newtonsoft.Json;
using Point = System.Windows.Point;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
	using VcaCounter = CentralServer.VcaCounter;

	/// <summary>
	/// ElementsTable.Current is the one selection: SelectedElement and VisualElement both write it,
	/// and each change rebuilds ListCommands. The add and clone methods register a shape with the
	/// controller before adding its row, so the list handler finds it already present and does not
	/// add it twice.
	/// </summary>
	internal class VideoAnalyticsViewModel : ChangeableViewModel, IApplyChanges
	{
		private readonly VideoOverlayController _controller;
		private readonly DeviceChannel _resource;

		/// <summary>
		/// Keeps registration order, which is the order in which LoadSources and UpdateSources
		/// visit the sources.
		/// </summary>
		private readonly List<IVideoOverlaysSource> _sources;
		/// <summary>
		/// Records, per source, whether its last Load returned true; UpdateSources saves only
		/// those, so a source that failed or was never loaded is not written back.
		/// </summary>
		private readonly Dictionary<IVideoOverlaysSource, bool> _sourcesMap;

		internal VideoAnalyticsViewModel(
			DeviceChannel resource,
			VideoOverlayController controller,
			IList<VideoOverlayItemType> defaultItemTypes,
			IList<TokenItem> classes)
		{
			if (resource == null)
			{
				throw new ArgumentNullException(nameof(resource));
			}

			if (controller == null)
			{
				throw new ArgumentNullException(nameof(controller));
			}

			if (classes == null)
			{
				throw new ArgumentNullException(nameof(classes));
			}

			_sources = new List<IVideoOverlaysSource>();
			_sourcesMap = new Dictionary<IVideoOverlaysSource, bool>();

			_controller = controller;
			DefaultVideoOverlayItemTypes = defaultItemTypes;
			ElementsTable = new ElementsTable();
			RegisterSubModel(() => ElementsTable);
			AvailableClasses = new BindingList<TokenItem>(classes);
			// Maps each Element to itself over an initially empty target list; the manager's
			// TargetListChanged events, handled in manager_TargetListChanged, drive the scene
			// sync.
			BindingListSynchronizationManager<Element, Element> manager = new BindingListSynchronizationManager<Element, Element>(
				ElementsTable.Items,
				new List<Element>(),
				x => x);
			manager.TargetListChanged += manager_TargetListChanged;
			manager.Start();
			VideoOverlayData = new VideoOverlayData();
			// The controller gets this model's VideoOverlayData; items read from stored
			// configuration use VideoOverlayData as their SceneData, while items created in the
			// editor use Controller.Data.
			_controller.SetData(VideoOverlayData);
			NewItemTypes = new List<VideoOverlayItemType>();
			_resource = resource;
			AllowMaintainAspectRatioChange = true;
			DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
			CloneCommand = new HardCommand(ExecuteCloneCommand, CanExecuteCloneCommand);
			// The delegate returns true unconditionally, so the model never reports itself
			// unchanged through it.
			RegisterGetIsChangedDelegate(() => true);
			ListCommands = new BindingList<UiCommand>();
			// Subscribed after ListCommands exists, because the handler clears and refills that
			// list.
			ElementsTable.CurrentChanged += ElementsTable_CurrentChanged;
		}

		private bool CanExecuteCloneCommand()
		{
			return SelectedElement != null && SelectedElement.IsCloneable;
		}

		private void ExecuteCloneCommand()
		{
			// Only counters and portals are cloned; other item types fall through, but Update
			// still runs.
			switch (SelectedElement.ItemType)
			{
				case ItemType.Counter:
					CloneCounter(SelectedElement);
					break;
				case ItemType.Portal:
					ClonePortal(SelectedElement);
					break;
			}
			Update();
		}

		private void CloneCounter(Element source)
		{
			using (Controller.Lock())
			{
				// Copy-constructs from the selected counter with Id reset to 0, so the clone is
				// not saved under the original's id.
				CscCounter _item = new CscCounter((CscCounter)source.Object) { Id = 0 };
				GarvanexCounterUiProperties _psCounter = new GarvanexCounterUiProperties(_item, this);
				_item.SetUiProperties(_psCounter);
				Controller.AddItem(_item);
				// Offsets the clone from the original: if the vector CalculateMove returns for a
				// (20, 20) shift is shorter than 5, for example (3, 0) with length 3, the clone
				// moves by (-20, -20) instead, otherwise by (20, 20).
				Vector _vector = Controller.CalculateMove(_item, new Vector(20.0, 20.0));
				Controller.MoveItem(_item, (_vector.Length < 5.0) ? new Vector(-20.0, -20.0) : new Vector(20.0, 20.0));
				Element _element = new Element(_item);
				// The controller already holds the item, so the ItemAdded branch skips it; setting
				// VisualElement selects the clone.
				ElementsTable.Items.Add(_element);
				VisualElement = _element;
			}
		}

		private void ClonePortal(Element source)
		{
			using (Controller.Lock())
			{
				GarvanexPortal _item = new GarvanexPortal((GarvanexPortal)source.Object) { Id = 0 };
				GarvanexPortalUiProperties _psCounter = new GarvanexPortalUiProperties(_item, this);
				_item.SetUiProperties(_psCounter);
				_item.Location.Offset(10, 10);

				Controller.AddItem(_item);
				// Same rule as CloneCounter: when CalculateMove gives a vector shorter than 5 for
				// a (20, 20) shift, the clone is moved by (-20, -20).
				Vector _vector = Controller.CalculateMove(_item, new Vector(20.0, 20.0));
				Controller.MoveItem(_item, (_vector.Length < 5.0) ? new Vector(-20.0, -20.0) : new Vector(20.0, 20.0));

				Element _element = new Element(_item);
				ElementsTable.Items.Add(_element);
				VisualElement = _element;
			}
		}

		public bool AllowMaintainAspectRatioChange { get; set; }

		public BindingList<TokenItem> AvailableClasses { get; private set; }

		public VideoOverlayController Controller => _controller;

		public IList<VideoOverlayItemType> DefaultVideoOverlayItemTypes { get; private set; }

		#region DeleteCommand

		public Csc.Infrastructure.Bindings.Commands.ICommand DeleteCommand { get; set; }

		#endregion
		#region CloneCommand

		public Csc.Infrastructure.Bindings.Commands.ICommand CloneCommand { get; set; }

		#endregion

		public DeviceChannel DeviceChannel => _resource;

		public ElementsTable ElementsTable { get; set; }

		public BindingList<UiCommand> ListCommands { get; private set; }

		public IList<VideoOverlayItemType> NewItemTypes { get; private set; }

		[NotifyPropertyChanged(false)]
		public Element SelectedElement
		{
			get { return ElementsTable.Current; }
			set { ElementsTable.Current = value; }
		}

		/// <summary>
		/// Set by LoadVcaConfiguration; while it is null, zone lookups return null and zones get no
		/// counter rows.
		/// </summary>
		public VcaConfiguration VcaConfiguration { get; set; }

		public VideoOverlayData VideoOverlayData { get; private set; }

		[NotifyPropertyChanged(false)]
		public Element VisualElement
		{
			get
			{
				// Climbs ParentId links from the current row until it reaches a visual element, so
				// a non-visual child row resolves to its visual ancestor; if a parent id matches
				// no row, the result is null.
				Element _element = ElementsTable.Current;
				while (_element != null && !_element.IsVisual)
					_element = ElementsTable.Items.FirstOrDefault(
						x => Equals(x.Id, _element.ParentId));
				return _element;
			}
			// Setting only changes Current, so assigning a non-visual row makes the getter return
			// that row's visual ancestor.
			set { ElementsTable.Current = value; }
		}

		#region IApplyChanges Members

		/// <summary>
		/// When BeforeApply stops on an unlinked portal or counter, this returns false and the
		/// change state is left as it was.
		/// </summary>
		public bool ApplyChanges()
		{
			if (!BeforeApply())
			{
				return false;
			}

			ResetChanges();
			UpdateState();
			return true;
		}

		#endregion

		/// <summary>
		/// New counters start with relative size 0.2 by 0.2 and no Id, and are handed to the
		/// controller with the given point.
		/// </summary>
		public void AddCounter(System.Drawing.Point point)
		{
			using (Controller.Lock())
			{
				CscCounter _item =
					new CscCounter
					{
						SceneData = Controller.Data,
						RelativeSize = new SharpDX.Size2F(0.2f, 0.2f)
					};
				GarvanexCounterUiProperties _psCounter = new GarvanexCounterUiProperties(_item, this);
				_item.SetUiProperties(_psCounter);
				Controller.AddItem(_item, point);
				Element _element = new Element(_item);
				ElementsTable.Items.Add(_element);
				VisualElement = _element;
			}
		}

		/// <summary>
		/// Rows are added one at a time, so each addition is its own list change for
		/// manager_TargetListChanged.
		/// </summary>
		public void AddElements(IList<Element> elements)
		{
			foreach (Element element in elements)
			{
				ElementsTable.Items.Add(element);
			}
		}

		public void AddPolygon(System.Drawing.Point point)
		{
			using (Controller.Lock())
			{
				// Title numbering counts every scene item, while DefaultTitle counts only zone
				// rows: with two zones and one line in the scene, the title gets index 4 and the
				// default title index 3. The shape starts as a square from 0.1 to 0.2 in relative
				// coordinates, with a new GUID string as its id.
				CscPolygon _item =
					new CscPolygon
					{
						SceneData = Controller.Data,
						Title = string.Format(
							Resources.VideoAnalyticsView_Zone_0_Format,
							Controller.Data.Items.Count + 1),
						Id = Guid.NewGuid().ToString(),
						RelativePoints = new[]
						{
							new Point(0.1, 0.1),
							new Point(0.1, 0.2),
							new Point(0.2, 0.2),
							new Point(0.2, 0.1)
						},
						DefaultTitle = string.Format(Resources.VideoAnalyticsView_Zone_0_Format, ElementsTable.Items.Count(x => x.ItemType == ItemType.Zone) + 1)
					};
				CscPolygonUiProperties _psCounter = new CscPolygonUiProperties(_item, this);
				_item.SetUiProperties(_psCounter);
				Controller.AddItem(_item, point);
				Element _element = new Element(_item);
				ElementsTable.Items.Add(_element);
				VisualElement = _element;
				// Runs after the row is added, because the zone lookup serializes the current rows
				// and must find this zone among them.
				RefreshRelatedResource(ElementsTable.Items, _element);
			}
		}

		public void AddPolyline(System.Drawing.Point point)
		{
			using (Controller.Lock())
			{
				// Numbered like AddPolygon, but DefaultTitle counts line rows; the two starting
				// points, (0.1, 0.1) to (0.1, 0.2), make a vertical segment.
				CscPolyline _item =
					new CscPolyline
					{
						SceneData = Controller.Data,
						Title = string.Format(
							Resources.VideoAnalyticsView_Line_0_Format,
							Controller.Data.Items.Count + 1),
						Id = Guid.NewGuid().ToString(),
						RelativePoints = new[]
						{
							new System.Windows.Point(0.1, 0.1),
							new System.Windows.Point(0.1, 0.2),
						},
						DefaultTitle = string.Format(Resources.VideoAnalyticsView_Line_0_Format, ElementsTable.Items.Count(x => x.ItemType == ItemType.Line) + 1)
					};
				CscPolylineUiProperties properties = new CscPolylineUiProperties(_item, this);
				_item.SetUiProperties(properties);
				Controller.AddItem(_item, point);
				Element element = new Element(_item);
				ElementsTable.Items.Add(element);
				VisualElement = element;
			}
		}

		/// <summary>
		/// Portals get no Id here; the four points form a rectangle, and ShapeType.Rectangle tells
		/// CreateChannelItems not to store the points.
		/// </summary>
		public void AddPortal(System.Drawing.Point point)
		{
			using (Controller.Lock())
			{
				GarvanexPortal _item =
					new GarvanexPortal
					{
						SceneData = Controller.Data,
						RelativePoints = new[]
						{
							new System.Windows.Point(0.1, 0.1),
							new System.Windows.Point(0.1, 0.2),
							new System.Windows.Point(0.2, 0.2),
							new System.Windows.Point(0.2, 0.1)
						},
						ShapeType = ShapeType.Rectangle
					};
				GarvanexPortalUiProperties properties = new GarvanexPortalUiProperties(_item, this);
				_item.SetUiProperties(properties);
				Controller.AddItem(_item, point);
				Element element = new Element(_item);
				ElementsTable.Items.Add(element);
				VisualElement = element;
			}
		}

		/// <summary>
		/// New sources start as not loaded; adding the same source twice throws, because the map's
		/// Add rejects a repeated key.
		/// </summary>
		public void AddSource(IVideoOverlaysSource source)
		{
			_sources.Add(source);
			_sourcesMap.Add(source, false);
		}

		/// <summary>
		/// Clear raises a reset, which rebuilds the scene with no items, before the selection is
		/// dropped.
		/// </summary>
		public void ClearElements()
		{
			ElementsTable.Items.Clear();
			ElementsTable.Current = null;
		}

		/// <summary>
		/// Drops both the order and the load results, so a later UpdateSources saves nothing until
		/// sources are added and loaded again.
		/// </summary>
		public void ClearSources()
		{
			_sources.Clear();
			_sourcesMap.Clear();
		}

		/// <summary>
		/// Each Load result overwrites that source's entry, so a reload that fails stops that
		/// source from being saved.
		/// </summary>
		public void LoadSources()
		{
			foreach (IVideoOverlaysSource source in _sources)
			{
				bool loaded = source.Load(this);
				_sourcesMap[source] = loaded;
			}
		}

		/// <summary>
		/// Finds the row by reference to its object and removes it through the same path as the
		/// delete command.
		/// </summary>
		public void RemoveItem(object item)
		{
			if (item == null)
				return;

			Element element = ElementsTable.Items.FirstOrDefault(x => x.Object == item);
			RemoveElement(element);
		}

		public void UpdateSources()
		{
			foreach (IVideoOverlaysSource source in _sources)
			{
				// GetValueOrDefault yields false for a source missing from the map, so such a
				// source is skipped.
				if (_sourcesMap.GetValueOrDefault(source))
				{
					source.Save(this);
				}
			}
		}

		/// <summary>
		/// Checks only portals and counters with LinkedResourceId 0, in row order. A Yes answer
		/// ends the whole scan and lets the apply go ahead, so later unlinked items are not asked
		/// about. Any other answer selects the offending row and cancels.
		/// </summary>
		private bool BeforeApply()
		{
			foreach (Element element in ElementsTable.Items)
			{
				GarvanexPortal garvanexPortal = element.Object as GarvanexPortal;
				if (garvanexPortal != null)
				{
					if (garvanexPortal.LinkedResourceId == 0)
					{
						if (DialogUtils.ShowConfirmation(
							    Resources.VideoOverlaysViewModel_ApplyDelegate_EmptyLinkedResourcesWarning,
							    null,
							    Resources.Dialog_Caption_Confirmation,
							    MessageBoxIcon.Exclamation) ==
						    DialogResult.Yes)
						{
							// break leaves the foreach loop itself, not just this element.
							break;
						}

						SelectedElement = element;
						return false;
					}
				}
				
				CscCounter garvanexCounter = element.Object as CscCounter;
				if (garvanexCounter != null)
				{
					if (garvanexCounter.LinkedResourceId == 0)
					{
						if (DialogUtils.ShowConfirmation(
							    Resources.VideoOverlaysViewModel_ApplyDelegate_EmptyLinkedResourcesWarning,
							    null,
							    Resources.Dialog_Caption_Confirmation,
							    MessageBoxIcon.Exclamation) ==
						    DialogResult.Yes)
						{
							break;
						}

						SelectedElement = element;
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Rebuilds the context commands for the new selection: "New rule" appears for a line or
		/// zone, and "New zone counter" only for a zone. Both are judged on VisualElement, so a
		/// non-visual child row offers the commands of its visual ancestor.
		/// </summary>
		private void ElementsTable_CurrentChanged(object sender, EventArgs e)
		{
			using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ListCommands, true))
			{
				ListCommands.Clear();

				if (CanExecuteCreateRuleCommand())
				{
					ListCommands.Add(
						new UiCommand(
							new HardCommand(ExecuteCreateRuleCommand, CanExecuteCreateRuleCommand))
						{
							Text = Resources.VideoAnalyticsViewModel_New_rule,
							Image = Images.icon_16_add
						});
				}

				if (IsCreateZoneCounterCommandApplicable())
				{
					ListCommands.Add(
						new UiCommand(
							new HardCommand(ExecuteCreateZoneCounterCommand, CanExecuteCreateZoneCounterCommand))
						{
							Text = Resources.VideoAnalyticsViewModel_New_zone_counter,
							Image = Images.icon_16_add
						});
				}
			}

			// Runs after the suspension scope closes, once ListCommands is complete.
			Update();
		}

		/// <summary>
		/// Keeps the controller's scene items in step with the rows, under the controller lock.
		/// Change types other than Reset, ItemAdded and ItemDeleted are ignored, so edits to an
		/// existing row do not touch the scene list.
		/// </summary>
		private void manager_TargetListChanged(object sender, BindingListChangedEventArgs<Element> e)
		{
			using (_controller.Lock())
			{
				BindingList<Element> elements = ElementsTable.Items;

				switch (e.ListChangedType)
				{
					case ListChangedType.Reset:
						{
							// A reset rebuilds the scene items from the start; the Contains check
							// skips objects already added again, and rows whose Object is not a
							// VideoOverlayItem are left out.
							Controller.Data.Items.Clear();
							foreach (VideoOverlayItem item in
								from x in elements
								select x.Object as VideoOverlayItem)
							{
								if (
									item != null &&
									!Controller.Data.Items.Contains(item))
								{
									Controller.AddItem(item);
								}
							}

							// After the rebuild, the controller selects the visual row's item, or
							// clears its selection when there is no visual row.
							VideoOverlayItem currentItem = (VisualElement != null) ? (VideoOverlayItem)VisualElement.Object : null;
							if (currentItem == null)
							{
								Controller.ClearSelection();
							}
							else
							{
								Controller.Select(currentItem);
							}
						}
						break;
					case ListChangedType.ItemAdded:
						{
							// Rows whose item the add and clone methods already registered are
							// skipped here.
							VideoOverlayItem item = e.Item.Object as VideoOverlayItem;
							if (
								item != null &&
								!Controller.Data.Items.Contains(item))
							{
								Controller.AddItem(item);
							}
						}
						break;
					case ListChangedType.ItemDeleted:
						{
							// Removes from the scene only an item still present there.
							VideoOverlayItem item = e.Item.Object as VideoOverlayItem;
							if (
								item != null &&
								Controller.Data.Items.Contains(item))
							{
								Controller.RemoveItem(item);
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Does nothing when the table's delete command refuses. After a delete, counter child rows
		/// are recomputed for every zone and each row rechecks its linked resources, because the
		/// zone lookup works from the whole current set of rows.
		/// </summary>
		private void RemoveElement(Element element)
		{
			if (ElementsTable.DeleteCommand.CanExecute(element))
			{
				ElementsTable.DeleteCommand.Execute(element);
				RefreshResources();
				CheckLinkedResources();

				Update();
			}
		}

		private bool CanExecuteDeleteCommand()
		{
			return SelectedElement != null && SelectedElement.IsDeleteAllowed;
		}

		private void ExecuteDeleteCommand()
		{
			RemoveElement(SelectedElement);
		}

		#region Create Rule

		private bool CanExecuteCreateRuleCommand()
		{
			return
				VisualElement != null &&
				(VisualElement.ItemType == ItemType.Line ||
					VisualElement.ItemType == ItemType.Zone);
		}

		private void ExecuteCreateRuleCommand()
		{
			Element parent = VisualElement;
			if (parent == null)
				return;

			// Picks the zone type used to choose a default event: Line maps to ZoneType.Line, Zone
			// to ZoneType.Zone, and anything else to null.
			ZoneType? zoneType =
				parent.ItemType == ItemType.Line ? (ZoneType?)ZoneType.Line :
				parent.ItemType == ItemType.Zone ? ZoneType.Zone :
				(ZoneType?)null;

			GarvanexRule child = new GarvanexRule(this, parent) {Id = Guid.NewGuid().ToString()};
			// The first event with a matching ZoneType becomes the default; when none matches,
			// EventId stays null.
			child.EventId = EventId.Events.FirstOrDefault(x => x.ZoneType == zoneType)?.Id;
			child.GenerateTitle();

			Element element = new Element(child, parent);
			ElementsTable.Items.Add(element);
			// Selecting the new rule changes Current, which rebuilds ListCommands.
			SelectedElement = element;
		}

		#endregion

		#region Create Zone Counter

		/// <summary>
		/// Decides whether the zone counter command is listed; CanExecuteCreateZoneCounterCommand
		/// applies the same test when the command runs.
		/// </summary>
		private bool IsCreateZoneCounterCommandApplicable()
		{
			return
				VisualElement != null &&
				VisualElement.ItemType == ItemType.Zone;
		}

		private bool CanExecuteCreateZoneCounterCommand()
		{
			return
				VisualElement != null &&
				VisualElement.ItemType == ItemType.Zone;
		}

		/// <summary>
		/// Returns null when no VCA configuration was loaded, when no returned zone has the
		/// polygon's id, or when any step throws, including serialization, the admin session call
		/// and deserialization.
		/// </summary>
		private Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.Zone GetChannelVcaZone(CscPolygon polygon)
		{
			if (VcaConfiguration == null)
				return null;

			try
			{
				// deep clone vca configuration for zone preview data
				VcaConfiguration vcaConfiguration = VcaConfiguration.DeepClone();
				// Writing the current rows into the clone lets the server see zones and edits not
				// yet saved, while the loaded VcaConfiguration itself stays unchanged.
				UpdateVcaConfiguration(vcaConfiguration);

				Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.ZoneCounters zoneCounters = JsonConvert.DeserializeObject<Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.ZoneCounters>(
					 AdminSession.GetZoneDataFromAnalyticsConfiguration(
						 JsonConvert.SerializeObject(vcaConfiguration)));

				// Matches by id, so the polygon's id must equal one of the returned zone ids.
				Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.Zone zone = zoneCounters.Zones.FirstOrDefault(x => x.Id == polygon.Id);

				return zone;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Gets the zone's counters from the server and passes them to Utils.CreateResource as
		/// ChannelVcaCounters, with Name becoming Title. On success it refreshes the in-memory
		/// VcaCounter cache before re-syncing this zone's counter rows, because GetRelatedResources
		/// reads that cache.
		/// </summary>
		private void ExecuteCreateZoneCounterCommand()
		{
			Element element = VisualElement;
			if (element.Object is not CscPolygon polygon)
				return;

			Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.Zone zone = GetChannelVcaZone(polygon);
			if (zone == null)
				return;

			// A zone without counters gives nothing to offer, so the command ends without effect.
			if (zone.Counters == null)
				return;

			List<ChannelVcaCounter> channelVcaCounters = new List<ChannelVcaCounter>();
			channelVcaCounters.AddRange(
				zone.Counters.Select(
					counter => new ChannelVcaCounter
					{
						Id = counter.Id,
						Title = counter.Name
					}));

			ResourceContext context =
				new ResourceContext
				{
					DeviceChannelId = _resource.Id,
					IsZoneCounter = true,
					ChannelVcaCounters = channelVcaCounters
				};

			if (Utils.CreateResource<VcaCounter>(context))
			{
				Globals.CurrentSession.DataReader.Refresh(
					new[]
					{
						CSObjectTypes.VcaCounter
					},
					DatabaseType.Memory);
				RefreshRelatedResource(ElementsTable.Items, element);
			}
		}

		#endregion

		#region Analytics

		/// <summary>
		/// Rows are appended, so existing rows stay. They must be in ElementsTable before
		/// RefreshResources, because the zone lookup it triggers serializes ElementsTable.Items,
		/// not the configuration passed in.
		/// </summary>
		public void LoadVcaConfiguration(VcaConfiguration vcaConfiguration)
		{
			VcaConfiguration = vcaConfiguration;
			List<Element> elements = ReadConfiguration(this, vcaConfiguration);
			AddElements(elements);
			RefreshResources();
		}

		/// <summary>
		/// Iterates a snapshot, because RefreshRelatedResource adds and removes rows in
		/// ElementsTable.Items, and a live enumeration would throw on that.
		/// </summary>
		private void RefreshResources()
		{
			foreach (Element element in ElementsTable.Items.ToList())
			{
				RefreshRelatedResource(ElementsTable.Items, element);
			}
		}

		private void CheckLinkedResources()
		{
			foreach (Element element in ElementsTable.Items.ToList())
			{
				element.CheckLinkedResources();
			}
		}

		/// <summary>
		/// Replaces ZoneCounterConfig as a whole, so zones and rules without a row are dropped from
		/// the target configuration.
		/// </summary>
		public void UpdateVcaConfiguration(VcaConfiguration vcaConfiguration)
		{
			vcaConfiguration.ZoneCounterConfig = CreateZoneCounterConfig(ElementsTable.Items);
		}

		/// <summary>
		/// Carries the channel's POS data id, data source id and overlay settings from
		/// CreatePosConfig to UpdatePosConfig.
		/// </summary>
		public class PosConfig
		{
			public string? DataId { get; set; }

			public int DataSourceId { get; set; }
			
			public PosOverlayConfig? PosOverlayConfig { get; set; }
		}

		public void LoadPosConfig(DeviceChannel channel)
		{
			IList<Element> elements = ReadPosOverlayConfig(this, channel);
			AddElements(elements);
		}

		public void UpdatePosConfig(DeviceChannel channel)
		{
			// With no POS output row, the empty PosConfig clears the channel's DataId, sets
			// DataSourceId to 0 and passes a null overlay config.
			PosConfig? posConfig = CreatePosConfig(ElementsTable.Items) ?? new PosConfig();
			channel.DataId = posConfig.DataId;
			channel.DataSourceId = posConfig.DataSourceId;
			channel.SetPosOverlayConfig(posConfig.PosOverlayConfig);
		}

		public void LoadChannelItems(IList<ChannelItem> channelItems)
		{
			IList<Element> elements = ReadChannelItems(this, channelItems);
			AddElements(elements);
		}

		public void UpdateChannelItems(IList<ChannelItem> channelItems)
		{
			// The new items are built first and then copied into the caller's list, so the caller
			// keeps the same list instance.
			var newChannelItems = CreateChannelItems(this, ElementsTable.Items);
			channelItems.Clear();
			foreach (ChannelItem channelItem in newChannelItems)
			{
				channelItems.Add(channelItem);
			}
		}

		private static IList<Element> ReadPosOverlayConfig(VideoAnalyticsViewModel videoAnalyticsViewModel, DeviceChannel channel)
		{
			List<Element> elements = new List<Element>();

			// A null channel, or a channel without a POS overlay config, yields an empty list;
			// otherwise the list holds exactly one POS output row.
			var posOverlayConfig = channel?.GetPosOverlayConfig();
			if (posOverlayConfig != null)
			{
				// The stored Rect becomes the relative location and size, and the channel's own
				// DataId and DataSourceId are attached to the item.
				GarvanexPosOutput _item =
					new GarvanexPosOutput
					{
						SceneData = videoAnalyticsViewModel.VideoOverlayData,
						RelativeLocation = new SharpDX.Vector2((float)posOverlayConfig.Rect.X, (float)posOverlayConfig.Rect.Y),
						RelativeSize = new SharpDX.Size2F((float)posOverlayConfig.Rect.Width, (float)posOverlayConfig.Rect.Height),
						LineCount = posOverlayConfig.LineCount,
						LineTimeout = posOverlayConfig.LineTimeout,
						DataId = channel.DataId,
						DataSourceId = channel.DataSourceId,
						TextColor = System.Drawing.Color.FromArgb(posOverlayConfig.ArgbColor)
					};

				GarvanexPosOutputUiProperties _psCounter = new GarvanexPosOutputUiProperties(_item, videoAnalyticsViewModel);
				_item.SetUiProperties(_psCounter);
				Element element = new Element(_item);
				elements.Add(element);
			}

			return elements;
		}

		private static IList<Element> ReadChannelItems(VideoAnalyticsViewModel videoAnalyticViewModel,
			IList<ChannelItem> channelItems)
		{
			List<Element> elements = new List<Element>();
			foreach (ChannelItem channelItem in channelItems)
			{
				switch (channelItem.ItemType)
				{
					case ChannelItem.ItemTypes.Portal:
						{
							Csc.D2D.VideoOverlay.ShapeType shapeType;
							System.Windows.Point[] points;

							// More than three stored shape points restore a polygon portal, so
							// four points give ShapeType.Polygon. Three points, none, or a null
							// list fall back to a rectangle built from Position's corners, in
							// clockwise order starting at the top left.
							if (channelItem.DataOverlay.ShapePoints is
							    {
								    Count: > 3
							    })
                            {
	                            shapeType = ShapeType.Polygon;
	                            points = channelItem.DataOverlay.ShapePoints.ToArray();
                            }
                            else
                            {
								points = new System.Windows.Point[]
								{
									channelItem.DataOverlay.Position.TopLeft,
									channelItem.DataOverlay.Position.TopRight,
									channelItem.DataOverlay.Position.BottomRight,
									channelItem.DataOverlay.Position.BottomLeft,
								};
								shapeType = ShapeType.Rectangle;
                            }

							GarvanexPortal _item =
								new GarvanexPortal
								{
									SceneData = videoAnalyticViewModel.VideoOverlayData,
									RelativePoints = points,
									ShapeType = shapeType,
									BackColor = System.Drawing.Color.FromArgb(channelItem.DataOverlay.ArgbColorBackground).ToColor(),
									ForeColor = System.Drawing.Color.FromArgb(channelItem.DataOverlay.ArgbColorForeground).ToColor(),
									Id = channelItem.Id,
									LinkedResourceId = channelItem.LinkedResourceId,
									FontSize = channelItem.DataOverlay.FontSize,
									FontName = channelItem.DataOverlay.FontName,
									Label = channelItem.DataOverlay.Label,
									IsLabelSet = channelItem.DataOverlay.IsLabelSet
								};
							GarvanexPortalUiProperties properties = new GarvanexPortalUiProperties(_item, videoAnalyticViewModel);
							_item.SetUiProperties(properties);
							Element element = new Element(_item);
							elements.Add(element);
						}
						break;
					case ChannelItem.ItemTypes.Counter:
						{
							// Counters rebuild location and size directly from Position; item
							// types other than portal and counter produce no row.
							CscCounter _item =
								new()
								{
									SceneData = videoAnalyticViewModel.VideoOverlayData,
									RelativeLocation = new SharpDX.Vector2((float)channelItem.DataOverlay.Position.X, (float)channelItem.DataOverlay.Position.Y),
									RelativeSize = new SharpDX.Size2F((float)channelItem.DataOverlay.Position.Width, (float)channelItem.DataOverlay.Position.Height),
									ForeColor = System.Drawing.Color.FromArgb(channelItem.DataOverlay.ArgbColorForeground).ToColor(),
									Id = channelItem.Id,
									LinkedResourceId = channelItem.LinkedResourceId,
									FontSize = channelItem.DataOverlay.FontSize,
									FontName = channelItem.DataOverlay.FontName,
									Label = channelItem.DataOverlay.Label,
									IsLabelSet = channelItem.DataOverlay.IsLabelSet
								};
							GarvanexCounterUiProperties properties = new GarvanexCounterUiProperties(_item, videoAnalyticViewModel);
							_item.SetUiProperties(properties);
							Element element = new Element(_item);
							elements.Add(element);
						}
						break;
				}
			}

			return elements;
		}

		private List<Element> ReadConfiguration(
			VideoAnalyticsViewModel vaVm,
			VcaConfiguration vcaConfiguration)
		{
			// A null configuration or a null ZoneCounterConfig gives an empty list.
			ZoneCounterConfig? zoneCounterConfig = vcaConfiguration?.ZoneCounterConfig;
			Dictionary<string, Zone> zones = new Dictionary<string, Zone>();
			List<Element> elements = new List<Element>();
			if (zoneCounterConfig != null)
			{
				if (zoneCounterConfig.Zones != null)
				{
					foreach (Zone zone in zoneCounterConfig.Zones)
					{
						// Zones without points are skipped, and for a repeated zone id only the
						// first is kept. TryAdd runs before the type check, so an unsupported zone
						// still claims its id.
						if (zone.Points != null && zones.TryAdd(zone.Id, zone))
						{
							// Lines need at least two points and zones at least three; other
							// types, and shorter point lists, produce no row.
							switch ((ZoneType)zone.Type)
							{
								case ZoneType.Line when zone.Points.Length >= 2:
									{
										// Default titles count rows of the same type read so far,
										// so the third line read gets index 3.
										CscPolyline _item = new CscPolyline
										{
											SceneData = vaVm.VideoOverlayData,
											Id = zone.Id,
											Title = zone.Title,
											RelativePoints = zone.Points.Select(x => new System.Windows.Point(x.X, x.Y)).ToArray(),
											Color = SharpDX.Color.FromBgra(zone.Color),
											DefaultTitle = string.Format("Line {0}", elements.Count(x=> x.ItemType == ItemType.Line) + 1)
										};
										CscPolylineUiProperties? properties = new CscPolylineUiProperties(_item, vaVm);
										_item.SetUiProperties(properties);
										Element element = new Element(_item);
										elements.Add(element);
									}
									break;
								case ZoneType.Zone when zone.Points.Length >= 3:
									{
										// Polygon zones keep the stored color as BackColor, while
										// lines keep it as Color; both are read with FromBgra to
										// match ToBgra on save.
										CscPolygon polygon = new CscPolygon
										{
											SceneData = vaVm.VideoOverlayData,
											Id = zone.Id,
											Title = zone.Title,
											RelativePoints = zone.Points.Select(x => new System.Windows.Point(x.X, x.Y)).ToArray(),
											BackColor = SharpDX.Color.FromBgra(zone.Color),
											DefaultTitle = string.Format(Resources.VideoAnalyticsView_Zone_0_Format, elements.Count(x => x.ItemType == ItemType.Zone) + 1),
											ObjectPresenceTime = zone.ObjectPresenceTime,
											ObjectAbsenceTime = zone.ObjectAbsenceTime,
											ObjectIntersectionThreshold = zone.ObjectIntersectionThreshold,
										};
										CscPolygonUiProperties properties = new CscPolygonUiProperties(polygon, vaVm);
										polygon.SetUiProperties(properties);
										Element element = new Element(polygon);
										elements.Add(element);
									}
									break;
							}
						}
					}
				}

				if (zoneCounterConfig.EventRules != null)
				{
					// Rules can attach only to a line or zone read above, looked up by Id. The
					// class map is built with ToDictionary, which throws on a repeated key, so
					// AvailableClasses must not repeat an Id.
					Dictionary<string, Element> pairs = elements.ToDictionary(x => x.Id);
					HashSet<string> processed = new HashSet<string>();
					Dictionary<string, TokenItem> classes = vaVm.AvailableClasses.ToDictionary(x => (string)x.Id);
					foreach (EventRule eventRule in zoneCounterConfig.EventRules)
					{
						// For a repeated rule id only the first rule is kept, and a rule whose
						// ZoneId names no loaded line or zone is dropped. Class ids missing from
						// AvailableClasses are filtered out, so a rule with classes a and x, where
						// only a is known, keeps just a.
						if (processed.Add(eventRule.Id) &&
						    pairs.TryGetValue(eventRule.ZoneId, out Element parent))
						{
							GarvanexRule vm = new GarvanexRule(vaVm, parent)
							{
								Id = eventRule.Id,
								EventId = eventRule.EventId,
								Title = eventRule.Name,
								Classes = eventRule.Classes?
									.Select(x => classes.GetValueOrDefault(x))
									.Where(x => x != null)
									.ToArray()
							};
							Element element = new Element(vm, parent);
							elements.Add(element);
						}
					}
				}
			}

			return elements;
		}

		/// <summary>
		/// Reconciles a zone's counter child rows with the counters found for it: existing children
		/// 5 and 7 against found counters 7 and 9 removes 5, keeps 7 and adds 9. Only Resource rows
		/// whose Parent is this exact zone object are touched, and non-zone rows return at once.
		/// </summary>
		private void RefreshRelatedResource(IList<Element> elements, Element element)
		{
			if (element.ItemType == ItemType.Zone)
			{
				var existElements = elements.Where(x => ReferenceEquals(x.Parent, element) && x.ItemType == ItemType.Resource).ToList();
				var vcaCounters = GetRelatedResources(element).ToList();
				foreach (Element existElement in existElements)
				{
					VcaCounter vcaCounter = (VcaCounter)existElement.Object;
					int id = vcaCounter.Id;
					VcaCounter associatedResource = vcaCounters.FirstOrDefault(x => x.Id == id);
					if (associatedResource == null)
					{
						elements.Remove(existElement);
					}
					else
					{
						vcaCounters.Remove(associatedResource);
					}
				}

				foreach (VcaCounter vcaCounter in vcaCounters)
				{
					Element newElement = new Element(vcaCounter, element);
					elements.Add(newElement);
				}
			}
		}

		/// <summary>
		/// A lazy iterator, so the server zone lookup runs only when the result is enumerated. For
		/// each of the zone's counters it yields every cached VcaCounter whose VcaCounterToken
		/// equals that counter's id.
		/// </summary>
		private IEnumerable<VcaCounter> GetRelatedResources(Element element)
		{
			if (element.ItemType == ItemType.Zone)
			{
				if (element.Object is CscPolygon polygon)
				{
					Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.Zone zone = GetChannelVcaZone(polygon);
					if (zone == null)
						yield break;

					if (zone.Counters == null)
						yield break;

					IReadOnlyEntityMap<VcaCounter> vcaCounters = Globals.CurrentSession.DataReader.GetCache<VcaCounter>(DatabaseType.Memory);
					foreach (Garvanex.Shell.Data.VideoAnalytics.ZoneCounters.Counter counter in zone.Counters)
					{
						IEnumerable<KeyValuePair<int, VcaCounter>> relatedVcaCounters = from x in vcaCounters where x.Value.VcaCounterToken == counter.Id select x;
						foreach (KeyValuePair<int, VcaCounter> vcaCounter in relatedVcaCounters)
						{
							yield return vcaCounter.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a fresh configuration from line, zone and rule rows in row order; counter, portal
		/// and resource rows are not part of it, and every zone is written with Active set to 1.
		/// </summary>
		private static ZoneCounterConfig CreateZoneCounterConfig(IList<Element> elements)
		{
			ZoneCounterConfig zoneCounterConfig = new ZoneCounterConfig
			{
				Zones = new List<Zone>(),
				EventRules = new List<EventRule>()
			};

			foreach (Element element in elements)
			{
				switch (element.ItemType)
				{
					case ItemType.Line:
						{
							CscPolyline line = (CscPolyline)element.Object;
							Zone zone = new Zone
							{
								Id = line.Id,
								Title = line.Title,
								Active = 1,
								Color = (uint)line.Color.ToBgra(),
								Points = line.RelativePoints.Select(x => new Garvanex.Shell.Data.VideoAnalytics.Point
								{
									X = x.X,
									Y = x.Y
								}).ToArray(),
								Type = (int)ZoneType.Line
							};
							zoneCounterConfig.Zones.Add(zone);
						}
						break;
					case ItemType.Zone:
						{
							CscPolygon polygon = (CscPolygon)element.Object;
							Zone zone = new Zone
							{
								Id = polygon.Id,
								Title = polygon.Title,
								Active = 1,
								Color = (uint)polygon.BackColor.ToBgra(),
								Points = polygon.RelativePoints.Select(
									x => new Garvanex.Shell.Data.VideoAnalytics.Point { X = x.X, Y = x.Y }).ToArray(),
								Type = (int)ZoneType.Zone,
								ObjectPresenceTime = polygon.ObjectPresenceTime,
								ObjectAbsenceTime = polygon.ObjectAbsenceTime,
								ObjectIntersectionThreshold = polygon.ObjectIntersectionThreshold,
							};
							zoneCounterConfig.Zones.Add(zone);
						}

						break;
					case ItemType.Rule:
						{
							// Rules store their class ids as strings together with their ZoneId,
							// which reverses the mapping in ReadConfiguration.
							GarvanexRule garvanexRule = (GarvanexRule)element.Object;
							EventRule eventRule = new EventRule
							{
								Id = garvanexRule.Id,
								EventId = garvanexRule.EventId,
								Name = garvanexRule.Title,
								Classes = garvanexRule.Classes?.Select(x => (string)x.Id).ToArray(),
								ZoneId = garvanexRule.ZoneId
							};
							zoneCounterConfig.EventRules.Add(eventRule);
						}
						break;
				}
			}

			return zoneCounterConfig;
		}

		/// <summary>
		/// Returns the first Resource row that holds a GarvanexPosOutput, or null when there is
		/// none; only that first output is written.
		/// </summary>
		private static PosConfig CreatePosConfig(IList<Element> elements)
		{
			foreach (Element element in elements)
			{
				switch (element.ItemType)
				{
					case ItemType.Resource:
						{
							GarvanexPosOutput posOutput = element.Object as GarvanexPosOutput;
							if (posOutput != null)
							{
								// Location and size are rounded to three decimals, so 0.12345
								// becomes 0.123.
								PosOverlayConfig posOverlayConfig = new PosOverlayConfig
								{
									Rect = new Rect(
										new System.Windows.Point(
											Math.Round(posOutput.RelativeLocation.X, 3),
											Math.Round(posOutput.RelativeLocation.Y, 3)),
										new System.Windows.Size(
											Math.Round(posOutput.RelativeSize.Width, 3),
											Math.Round(posOutput.RelativeSize.Height, 3))),
									LineCount = posOutput.LineCount,
									LineTimeout = posOutput.LineTimeout,
									ArgbColor = posOutput.TextColor.ToArgb()
								};

								PosConfig posConfig = new PosConfig
								{
									PosOverlayConfig = posOverlayConfig,
									DataId = posOutput.DataId,
									DataSourceId = posOutput.DataSourceId,
								};
								return posConfig;
							}
						}
						break;
				}
			}

			return null;
		}

		/// <summary>
		/// Writes counters and portals as channel items for this channel, rounding geometry to
		/// three decimals; other row types are skipped.
		/// </summary>
		private static IList<ChannelItem> CreateChannelItems(VideoAnalyticsViewModel vmVM, IList<Element> elements)
		{
			List<ChannelItem> channelItems = new List<ChannelItem>();
			foreach (Element element in elements)
			{
				switch (element.ItemType)
				{
					case ItemType.Counter:
						{
							CscCounter counter = (CscCounter)element.Object;
							ChannelItem channelItem = new ChannelItem
							{
								ResourceId = vmVM.DeviceChannel.Id,
								Id = counter.Id,
								LinkedResourceId = counter.LinkedResourceId,
								ItemType = ChannelItem.ItemTypes.Counter,
								DataOverlay = new Overlay
								{
									Position = new Rect(
										Math.Round(counter.RelativeLocation.X, 3),
										Math.Round(counter.RelativeLocation.Y, 3),
										Math.Round(counter.RelativeSize.Width, 3),
										Math.Round(counter.RelativeSize.Height, 3)),
									ArgbColorForeground = counter.ForeColor.ToColor().ToArgb(),
									FontSize = counter.FontSize,
									FontName = counter.FontName,
									Label = counter.Label,
									IsLabelSet = counter.IsLabelSet
								}
							};
							channelItems.Add(channelItem);
						}
						break;
					case ItemType.Portal:
						{
							// ShapePoints is stored only for polygon portals; rectangles rely on
							// Position, which ReadChannelItems turns back into four corners.
							GarvanexPortal portal = (GarvanexPortal)element.Object;
							ChannelItem channelItem = new ChannelItem
							{
								ResourceId = vmVM.DeviceChannel.Id,
								Id = portal.Id,
								LinkedResourceId = portal.LinkedResourceId,
								ItemType = ChannelItem.ItemTypes.Portal,
								DataOverlay = new Overlay
								{
									ShapePoints = portal.ShapeType == ShapeType.Polygon ? portal.RelativePoints.ToList() : null,
									Position = new Rect(
										Math.Round(portal.RelativeLocation.X, 3),
										Math.Round(portal.RelativeLocation.Y, 3),
										Math.Round(portal.RelativeSize.Width, 3),
										Math.Round(portal.RelativeSize.Height, 3)),
									ArgbColorBackground = portal.BackColor.ToColor().ToArgb(),
									ArgbColorForeground = portal.ForeColor.ToColor().ToArgb(),
									FontSize = portal.FontSize,
									FontName = portal.FontName,
									Label = portal.Label,
									IsLabelSet = portal.IsLabelSet
								}
							};
							channelItems.Add(channelItem);
						}
						break;
				}
			}

			return channelItems;
		}

		#endregion

		/// <summary>
		/// Outside contributors of overlay rows: Load reports whether it loaded, and UpdateSources
		/// calls Save only on sources whose last Load returned true.
		/// </summary>
		public interface IVideoOverlaysSource
		{
			bool Load(VideoAnalyticsViewModel model);

			void Save(VideoAnalyticsViewModel model);
		}
	}
}
