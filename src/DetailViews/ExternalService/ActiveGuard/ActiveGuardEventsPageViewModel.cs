/*
 * Edits the list of events stored inside the JSON configuration of an external service whose type
 * is ActiveGuard. Load decodes that configuration, copies each Event into a table row and then
 * starts a background read of the service description. Save writes the table rows back into the
 * configuration and also sets the service's target event list from each row's Id and Name. Change
 * tracking compares the events decoded at load with events projected from the current rows. The
 * editor and the table are kept in step through handlers that point the editor at the current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using ActiveGuard.Serialization;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Utililities;
using Managed.Common.Serialization;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    using ExternalService = CentralServer.ExternalService;
    using Event = global::ActiveGuard.Serialization.Event;

    public class ActiveGuardEventsPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Events as decoded by the last Load; this is the baseline GetIsListChanged compares
        /// against, and it may be null.
        /// </summary>
        private Event[] _events;
        private ICSObject _resource;
        private readonly EqualityComparer _comparer = new EqualityComparer();
        /// <summary>
        /// UpdateMonitorReleased copies TableViewModel.Current into the editor when this monitor
        /// raises Released; the handlers below enter it through Use blocks.
        /// </summary>
        public readonly SimpleMonitor UpdateMonitor = new SimpleMonitor();

        public ActiveGuardEventsPageViewModel()
        {
            EditorViewModel = new ActiveGuardEventsEditorViewModel(this);
            TableViewModel = new ActiveGuardEventsTableViewModel(this);

            TableViewModel.CurrentChanged += TableViewModelCurrentChanged;
            TableViewModel.Items.ListChanged += Items_ListChanged;
            EditorViewModel.Saved += ViewModel_Saved;
            EditorViewModel.Cancelled += EditorViewModel_Cancelled;

            // Makes the base change state also depend on whether the table rows differ from the
            // loaded events.
            RegisterGetIsChangedDelegate(GetIsListChanged);

            UpdateMonitor.Released += UpdateMonitorReleased;
        }

        public ActiveGuardEventsEditorViewModel EditorViewModel { get; private set; }

        public ActiveGuardEventsTableViewModel TableViewModel { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var externalService = (ExternalService)_resource;

            // For other service types Load returns here: _resource is already set, but the table
            // is left as it was and no description read starts.
            if (externalService.ServiceType != ExternalService.ActiveGuardServiceType)
                return;

            ServiceConfiguration serviceConfiguration;
            // The result of TryDeserialize is ignored; the ?. on the next line handles a
            // configuration that did not decode, which leaves the table empty.
            JsonHelper
                .TryDeserialize(ParameterHelper
                .DecodeAsActiveGuardServiceConfiguration(externalService).ConfigJson, out serviceConfiguration);

            _events = serviceConfiguration?.Events;

            // Suspending list events keeps Clear and each Add from calling Update through
            // Items_ListChanged once per row.
            using (TableViewModel.Items.SuspendListChangedEvents(true))
            {
                TableViewModel.Items.Clear();

                foreach (var theEvent in _events.EmptyIfNull())
                {
                    TableViewModel.Items.Add(new ActiveGuardEventTableItem
                    {
                        AlarmType = theEvent.AlarmType,
                        Id = theEvent.Id,
                        Name = theEvent.Name,
                        Watchlists = theEvent.Watchlists
                    });
                }
            }

            // ReadData is async void, so the lines after it run before the service has answered.
            ReadData();

            // Runs after the rows are filled, so the freshly loaded rows count as the unchanged
            // state.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var externalService = (ExternalService)resource;

            if (externalService.ServiceType != ExternalService.ActiveGuardServiceType)
                return;

            // The stored configuration is decoded again so that its other settings are kept and
            // only Events is replaced; if nothing decodes, a new configuration is used.
            ServiceConfiguration cfg;
            JsonHelper
                .TryDeserialize(ParameterHelper
                .DecodeAsActiveGuardServiceConfiguration(externalService).ConfigJson, out cfg);

            cfg = cfg ?? new ServiceConfiguration();

            // Built into an array once, so the same events go into both the JSON and the target
            // event list.
            var items = GetList().ToArray();
            cfg.Events = items;

            ParameterHelper.Encode(new ActiveGuardServiceConfiguration
            {
                ConfigJson = JsonHelper.Serialize(cfg)
            }, externalService);

            externalService.SetTargetEventList(
                items.Select(
                    x => new TitleIdPair
                    {
                        Id = x.Id,
                        Title = x.Name
                    })
                    .ToList());
        }

        private async Task<ServiceDescriptionResponse> GetServiceDescriptionAsync(ExternalService externalService, CancellationToken cancellationToken)
        {
            // A ServerId of 0 is sent to the built-in central server id.
            var scp = externalService.ServerId == 0 ? BuiltInResources.CenralServerId : externalService.ServerId;
            var connection = await Globals.GetConnectionAsync(scp);
            using (connection.UseRef())
            {
                cancellationToken.ThrowIfCancellationRequested();
                await connection.EnsureConnectionAsync(cancellationToken);

                // Retries until a response is read: each failure shows its message, refreshes, and
                // waits one second. Cancellation ends the loop through
                // ThrowIfCancellationRequested or Task.Delay.
                while (true)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    try
                    {
                        var requestJson = JsonHelper.Serialize(new ServiceDescriptionRequest());
                        var responseString = await connection.DataManager
                            .DoAsync(x => x.ExecuteServiceCommand(externalService.Id, requestJson),
                                cancellationToken);
                        // A failed error code becomes a CSException, which the first catch formats
                        // with ResultFormatter.
                        CSException.ThrowIfFailed(responseString.ErrorCode);

                        var response = JsonHelper.Deserialize<ServiceDescriptionResponse>(
                            responseString.IsCompresed ? responseString.Text.Decompress() : responseString.Text);

                        // Clears the message left by an earlier failed attempt.
                        DataErrorMessage = null;

                        return response;
                    }
                    catch (CSException csex)
                    {
                        DataErrorMessage = csex.HResult.FormatWith(Globals.Formatters.ResultFormatter) ;
                        Update();
                    }
                    catch (Exception e)
                    {
                        DataErrorMessage = e.Message;
                        Update();
                    }

                    await Task.Delay(1000, cancellationToken);
                }
            }
        }

        [NotifyPropertyChanged(false)]
        public ServiceDescriptionResponse ServiceDescriptionResponse { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsDataReceived { get; private set; }

        [NotifyPropertyChanged(false)]
        public string DataErrorMessage { get; private set; }

        /// <summary>
        /// Runs fire-and-forget because it is async void, so Load returns before the service
        /// answers. Cancellation is swallowed here and any other exception is shown through
        /// DataErrorMessage; IsDataReceived stays false unless the whole read succeeds.
        /// </summary>
        private async void ReadData()
        {
            IsDataReceived = false;
            DataErrorMessage = null;
            Update();

            try
            {
                var externalService = (ExternalService)_resource;
                var cancellationToken = ParentViewModel.CancellationToken;

                ServiceDescriptionResponse = await GetServiceDescriptionAsync(externalService, cancellationToken);

                #region Create alarm descriptions in case of null or empty watchlists

                var alarmDescriptions = (ServiceDescriptionResponse
                    ?.AlarmDescriptions).EmptyIfNull();

                foreach (var alarmDescription in alarmDescriptions)
                {
                    // The counter restarts for each alarm description. For example, two blank
                    // watchlist names in one description become "Unspecified 1" and "Unspecified
                    // 2", and the next description starts again at 1. The names are changed in
                    // place on the response objects.
                    int i = 0;
                    foreach (var watchlist in alarmDescription.Watchlists
                        .EmptyIfNull())
                    {
                        if (string.IsNullOrWhiteSpace(watchlist.Name))
                        {
                            watchlist.Name = $"Unspecified {++i}";
                        }
                    }
                }

                #endregion

                // Set only after the response is stored and the blank names are filled.
                IsDataReceived = true;
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                DataErrorMessage = e.Message;
            }
            finally
            {
                Update();
            }
        }

        private void TableViewModelCurrentChanged(object sender, EventArgs e)
        {
            // The block is empty. Entering and leaving the monitor is what triggers the editor to
            // follow the newly current row.
            using (UpdateMonitor.Use())
            {
            }
        }

        private void EditorViewModel_Cancelled(object sender, ActiveGuardEventsEditorViewModel.EditItemEventArgs e)
        {
            // Cancelling drops the edits by pointing the editor back at the row that is current in
            // the table.
            EditorViewModel.Item = TableViewModel.Current;
        }

        private void ViewModel_Saved(object sender, ActiveGuardEventsEditorViewModel.EditItemEventArgs e)
        {
            using (UpdateMonitor.Use())
            {
                foreach (var item in e.Items)
                {
                    // Only items flagged as new are added. ResetBindings below makes the table
                    // show edited values of rows that already exist.
                    if (item.IsNew)
                    {
                        TableViewModel.Items.Add(item);
                        // Clearing the flag keeps a later save of the same item from adding it a
                        // second time.
                        item.IsNew = false;
                    }
                }

                TableViewModel.Items.ResetBindings();
                TableViewModel.SetSelectedItems(e.Items);
            }
        }

        private bool GetIsListChanged()
        {
            var cfgList = _events.EmptyIfNull();
            var list = GetList();
            // The comparison depends on order, so reordering the rows counts as a change. A null
            // baseline is treated as an empty list.
            return !cfgList.SequenceEqual(list, _comparer.GetComparer<Event>());
        }

        private IEnumerable<Event> GetList()
        {
            // The projection is lazy and creates new Event objects each time it is enumerated;
            // Save and GetIsListChanged each enumerate it afresh.
            return TableViewModel.Items.Select(
                x => new Event
                {
                    AlarmType = x.AlarmType,
                    Watchlists = x.Watchlists,
                    Id = x.Id,
                    Name = x.Name
                });
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any change to the rows refreshes the view model, which includes its changed state.
            Update();
        }

        private void UpdateMonitorReleased(object sender, EventArgs e)
        {
            EditorViewModel.Item = TableViewModel.Current;
        }
    }
}
