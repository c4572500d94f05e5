/*
 * Edits an event configuration resource and shows exactly one detail page matched to the event's
 * type. Each mapped type has its own page. Types with no entry in `_knownPages` share the default
 * event page. Changing `EventType` rebuilds the pages, keeps the page selection in step and
 * carries the chosen source resource over to the new page. The type comes from, in order: a copied
 * event, the resource the event is being added to, and then, for new events, the first offered
 * type. Saved events keep their stored type, and a selector dialog lets the user choose a type
 * while the event is new.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static Garvanex.Controls.UiGlobals;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public class EventViewModel : ResourceViewModel<CentralServer.Event>
  {
    private EventTypes _eventType;
    private IResource _source;
    /// <summary>
    /// Maps each event type to its page, so the lookup decides which page is shown.
    /// `EventTypes.Unknown` has its own page, so it does not fall back to the default page.
    /// </summary>
    private readonly IDictionary<EventTypes, PageViewType> _knownPages = new Dictionary<EventTypes, PageViewType>
    {
      { EventTypes.Unknown, PageViewType.UnknownEvent },
      { EventTypes.DigitalInputEvent, PageViewType.DigitalInputEvent },
      { EventTypes.VcaEvent, PageViewType.VcaEvent },
      { EventTypes.ExternalService, PageViewType.ExternalServiceEvent },
      { EventTypes.Scheduled, PageViewType.ScheduledEvent },
      { EventTypes.ChannelCondition, PageViewType.ChannelConditionEvent },
      { EventTypes.CounterCondition, PageViewType.CounterConditionEvent },
      { EventTypes.IpoCameraZone, PageViewType.BolidOrionCameraEvent },
      { EventTypes.IpoPart, PageViewType.BolidOrionEvent },
      { EventTypes.AccessControlDoor, PageViewType.AccessControlDoorEvent },
      { EventTypes.AccessControlSecurityZone, PageViewType.AccessControlSecurityZoneEvent },
      { EventTypes.AccessControlSecurityPartition, PageViewType.AccessControlSecurityPartitionEvent },
      { EventTypes.AccessControlSecurityOutput, PageViewType.AccessControlSecurityOutputEvent },
      { EventTypes.AccessControlUpdateAlarm, PageViewType.AccessControlEvent },
      { EventTypes.OpcClientVariable, PageViewType.OpcClientEvent },
      { EventTypes.External, PageViewType.ExternalEvent },
      { EventTypes.VideoWall, PageViewType.VideoWallEvent },
      { EventTypes.DataSource, PageViewType.DataSourceEvent },
      { EventTypes.RecordingServerConnection, PageViewType.RecordingServerConnectionEvent },
      { EventTypes.VariableCondition, PageViewType.VariableConditionEvent },
      { EventTypes.TagsMatchedEvent, PageViewType.TagsMatchedEvent },
      { EventTypes.MqttClient, PageViewType.MqttClientEvent },
      { EventTypes.SmsMessageReceived, PageViewType.SmsMessageReceivedEvent },
      { EventTypes.IpoDeviceEncoder, PageViewType.DeviceChannelEvent },
      { EventTypes.Modbus, PageViewType.ModbusClientEvent },
    };

    public EventViewModel()
      : base(DatabaseType.Config)
    {
      // The list is sorted by display name, so the yield order of `GetNewEventTypes` does not
      // matter. The first entry here is the default type for new events.
      KnownNewEventTypes = GetNewEventTypes()
        .OrderBy(x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter), Comparers.DefaultStringComparer)
        .ToList();

      // Each page's delegates read `EventType` each time they are called. Because a type maps to
      // only one page, only that type's page is visible, enabled and loadable after `ReloadPages`.
      foreach(var entry in _knownPages)
      {
        // ReSharper disable once SuspiciousLambdaParameter
        var viewType = entry.Value;

        PageViewModelInfos.Register(
          new PageViewModelInfo(viewType)
          {
            IsVisibleDelegate = () => IsPageVisible(viewType, EventType),
            IsEnabledDelegate = () => IsPageVisible(viewType, EventType),
            IsLoadableDelegate = () => IsPageVisible(viewType, EventType),
          });
      }
      // The default page is the opposite case: it is active only when the current type has no
      // entry in `_knownPages`.
      PageViewModelInfos.Register(
        new PageViewModelInfo(PageViewType.DefaultEvent)
          {
            IsVisibleDelegate = () => !_knownPages.ContainsKey(EventType),
            IsEnabledDelegate = () => !_knownPages.ContainsKey(EventType),
            IsLoadableDelegate = () => !_knownPages.ContainsKey(EventType),
          });

      // The type can only be chosen while the event is new.
      SelectEventTypeCommand = new HardCommand(ExecuteSelectEventTypeCommand, CanExecuteSelectActionTypeCommand);

      Shown += EventViewModel_Shown;
    }

    public EventTypes EventType
    {
      get { return _eventType; }
      set
      {
        // This page belongs to the type in force before the change, so its source can still be
        // read.
        var currentPageViewType = GetPageViewType(_eventType);

        // pull the source id info from the current page if it exists
        _source = ((PageViewModelInfos[currentPageViewType].ViewModel as EventDetailViewModel)?.GetSource()) ?? _source;

        _eventType = value;

        // figure out the type for the new page
        var newPageViewType = GetPageViewType(_eventType);

        // build/rebuild the pages
        ReloadPages();

        // select the new active page
        if(ActiveViewType == currentPageViewType)
        {
          ActiveViewType = newPageViewType;
        }

        var detailViewModel = PageViewModelInfos[newPageViewType].ViewModel as EventDetailViewModel;

        // transfer the source id to new event detail view model
        if(detailViewModel != null && _source != null && _eventType != EventTypes.Unknown && _source.Id != 0)
        {
          // A missing session, a missing map, or no map entry for this type gives null, so the
          // source is not transferred. The source is also not transferred when the new type does
          // not accept this kind of resource.
          var isValidSelection = Globals.CurrentSession?.EventTypeMap?.GetValueOrDefault(_eventType)?.Contains(_source.Type);
          if(isValidSelection == true)
          {
            detailViewModel.SourceId = _source.Id;
          }
        }
      }
    }

    /// <summary>
    /// The event types offered for new events. Saved events may have other types that are not in
    /// this list.
    /// </summary>
    public IReadOnlyList<EventTypes> KnownNewEventTypes { get; }

    public ICommand SelectEventTypeCommand { get; }

    protected override void LoadContext()
    {
      base.LoadContext();

      if(Context == null)
      {
        return;
      }

      // only set the event type if it is a valid one
      var copyFrom = Context.CopyFrom as CentralServer.Event;
      if(copyFrom != null && KnownNewEventTypes.Contains(copyFrom.EventType))
      {
        EventType = copyFrom.EventType;
      }

      // in this case, we're adding an event to another source
      // try to work out the event type and set the source
      // N.B. this isn't safe if a resource can have multiple event types
      if(Context.ApplyTo != null)
      {
        // `_source` is set before the type so that the `EventType` setter can pass it to the new
        // page. The type chosen is the first type in the session map that accepts the target's
        // resource type and is also offered here.
        _source = Context.ApplyTo;
        EventType = Globals.CurrentSession.EventTypeMap.Where(x => x.Value.Contains(Context.ApplyTo.Type)).Select(x => x.Key).Intersect(KnownNewEventTypes).FirstOrDefault();
      }

      // set default event type
      if(CsObject.IsNew() && EventType == EventTypes.Unknown)
      {
        // For example, if the sorted list starts with `DigitalInputEvent`, a new event with no
        // other clue starts on that page.
        EventType = KnownNewEventTypes.FirstOrDefault();
      }
    }

    protected override void OnLoaded(CentralServer.Event resource)
    {
      base.OnLoaded(resource);

      // Saved events take their stored type, which replaces any type chosen for new events in
      // `LoadContext`.
      if(resource.IsNew() == false)
      {
        EventType = resource.EventType;
      }
    }

    private bool CanExecuteSelectActionTypeCommand()
    {
      return CsObject.IsNew();
    }

    private void EventViewModel_Shown(object sender, EventArgs e)
    {
      //Hack: automatically show the popup if we're a new event
      SelectEventTypeCommand.Execute();
    }

    private void ExecuteSelectEventTypeCommand()
    {
      // Builds the categorized grid rows from the offered types only.
      var items = EventActionTreeUtils.GetItemDescriptionGridItems<EventTypes, EventCategory>(KnownNewEventTypes, ImageType.Size16x16, Resources.SelectEventType_OtherEvents);

      // Preselects the row for the current type. This is null when the current type is not
      // offered.
      var current = items.FirstOrDefault(x => Equals(x.Id, EventType));

      var viewModel = new SingleItemSelectorViewModel<CategorizedItemGridItem>(
          () =>
            items.OrderBy(x => x.Category)
              .ThenBy(x => x.Text, Comparers.DefaultStringComparer))
      {
        Caption = Resources.EventViewModel_Select_event_type,
        Current = current,
        IconBitmap = Images.icon_16_events,
      };

      // A confirmed dialog with a selected row sets `EventType`, which runs the whole page switch
      // in the setter.
      if(DialogUtils.ShowDialogView(
        new ViewWrapper
        {
          View = new CategorizedItemGridView
          {
            ViewModel = viewModel,
            TableCaption = Resources.EventViewModel_Available_event_types
          },
          ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.DialogViewModel,
        }))
      {
        if(viewModel.Current != null)
        {
          EventType = (EventTypes)viewModel.Current.Id;
        }
      }
    }

    /// <summary>
    /// Some types are always offered, and others only when their licensed feature is present. For
    /// example, the five access-control types appear only with `Feature.AccessControl`.
    /// </summary>
    private IEnumerable<EventTypes> GetNewEventTypes()
    {
      yield return EventTypes.DigitalInputEvent;

      if(Globals.Features.Contains(Feature.ActiveVision))
      {
        yield return EventTypes.VcaEvent;
      }

      if(Globals.Features.Contains(Feature.ExternalServices))
      {
        yield return EventTypes.ExternalService;
      }

      yield return EventTypes.Scheduled;

      if(Globals.Features.Contains(Feature.ChannelCondition))
      {
        yield return EventTypes.ChannelCondition;
      }

      yield return EventTypes.CounterCondition;

      if(Globals.Features.Contains(Feature.BolidOrion))
      {
        yield return EventTypes.IpoCameraZone;
      }
      if(Globals.Features.Contains(Feature.BolidOrion))
      {
        yield return EventTypes.IpoPart;
      }

      if(Globals.Features.Contains(Feature.AccessControl))
      {
        yield return EventTypes.AccessControlDoor;
      }
      if(Globals.Features.Contains(Feature.AccessControl))
      {
        yield return EventTypes.AccessControlSecurityZone;
      }
      if(Globals.Features.Contains(Feature.AccessControl))
      {
        yield return EventTypes.AccessControlSecurityPartition;
      }
      if(Globals.Features.Contains(Feature.AccessControl))
      {
        yield return EventTypes.AccessControlSecurityOutput;
      }
      if(Globals.Features.Contains(Feature.AccessControl))
      {
        yield return EventTypes.AccessControlUpdateAlarm;
      }

      if(Globals.Features.Contains(Feature.OpcClient))
      {
        yield return EventTypes.OpcClientVariable;
      }

      yield return EventTypes.External;

      if(Globals.Features.Contains(Feature.VideoWall))
      {
        yield return EventTypes.VideoWall;
      }

      if(Globals.Features.Contains(Feature.ExternalServices))
      {
        yield return EventTypes.DataSource;
      }

      if(Globals.Features.Contains(Feature.RecordingServer))
      {
        yield return EventTypes.RecordingServerConnection;
      }

      yield return EventTypes.VariableCondition;

      yield return EventTypes.TagsMatchedEvent;

      yield return EventTypes.MqttClient;

      yield return EventTypes.SmsMessageReceived;

      yield return EventTypes.IpoDeviceEncoder;

      yield return EventTypes.Modbus;
    }

    /// <summary>
    /// Any type without a dedicated page uses `PageViewType.DefaultEvent`.
    /// </summary>
    private PageViewType GetPageViewType(EventTypes eventType)
    {
      return _knownPages.TryGetValue(eventType, out var type) ? type : PageViewType.DefaultEvent;
    }

    /// <summary>
    /// This returns true only when `type` is mapped and its mapped page is `pageViewType`. Unmapped
    /// types make every mapped page invisible.
    /// </summary>
    private bool IsPageVisible(PageViewType pageViewType, EventTypes type)
    {
      if(!_knownPages.ContainsKey(type))
      {
        return false;
      }

      return _knownPages
        .Where(x => x.Value == pageViewType)
        .Select(x => x.Key)
        .Contains(type);
    }
  }
}
