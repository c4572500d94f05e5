/*
 * Loads and edits protected archive intervals for the channels of an archive-statistics table.
 * GetDataAsync first lists one row per channel and server. Each DataRefreshed event then starts a
 * pass that connects to every server, caches the connection and sends a Get request per row. Its
 * progress callbacks are posted to the captured synchronization context and replace the channel
 * row with its interval rows. The Unprotect action sends a request per selected idle interval row
 * and removes the row on end of data. A newer load or Release abandons a running pass through
 * _cancel and _refreshPass under _lock, and Release drops the cached connection references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Clt;
using CentralServer;
using Clt.DomainResources;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    public class ProtectedIntervalDetailViewModel : TableViewModel<ProtectedIntervalGridItem>
    {
        /// <summary>
        /// Set by GetDataAsync and Release and cleared when a refresh pass starts. A pass that
        /// finds it set after connecting stops and unsubscribes every handler.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// One entry per server id. A null value records a failed connection lookup whose exception
        /// is in _exceptions, so that lookup is not retried until Release clears the cache.
        /// </summary>
        private readonly Dictionary<int, CscConnection> _connections = new Dictionary<int, CscConnection>();
        private readonly Dictionary<int, Exception> _exceptions = new Dictionary<int, Exception>();
        /// <summary>
        /// Used as a set of handlers subscribed to progress, with key and value the same instance.
        /// Callbacks from handlers not in it are ignored.
        /// </summary>
        private readonly Dictionary<ManagedManageArchiveHandler, ManagedManageArchiveHandler> _handlers = new Dictionary<ManagedManageArchiveHandler, ManagedManageArchiveHandler>();
        private readonly object _lock = new object();
        /// <summary>
        /// Incremented by each refresh pass, so a running pass can tell that a later one has
        /// superseded it.
        /// </summary>
        private int _refreshPass;
        /// <summary>
        /// Captured on the thread that constructs the view model. Progress callbacks are posted
        /// here before they touch rows.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext = SynchronizationContext.Current;
        private IList<ArchiveStatsTableItem> _tableItems;

        public ProtectedIntervalDetailViewModel()
        {
            Actions.Add(new UserAction(ExecuteUnprotectCommand, CanExecuteUnprotectCommand) { Text = Resources.ProtectedIntervalDetailViewModel_Unprotect, ActionType = UserActionType.Other });

            this.DataRefreshed += ProtectedIntervalDetailViewModel_DataRefreshed;
        }

        public IList<ArchiveStatsTableItem> TableItems
        {
            get
            {
                return _tableItems;
            }
            set
            {
                // Setting the source rows starts a reload with a token that is never cancelled.
                _tableItems = value;
                this.RefreshAsync(new CancellationToken());
            }
        }

        /// <summary>
        /// Stops a running pass, unsubscribes all handlers and releases the reference each cached
        /// connection took in OnDataRefreshedAsync. The loop iterates a ToList copy, so entries can
        /// be removed inside it.
        /// </summary>
        public void Release()
        {
            lock (_lock)
            {
                _cancel = true;
            }

            RemoveHandlers();
            foreach (var pair in _connections.ToList())
            {
                if (pair.Value != null)
                    pair.Value.ReleaseRef();
                _connections.Remove(pair.Key);
            }
            _exceptions.Clear();
        }

        /// <summary>
        /// Marks any running refresh pass as cancelled, then builds one idle row per table item and
        /// per server holding data for it. For example, two items each with data on servers 1 and 2
        /// give four rows. Interval rows replace them later, during the DataRefreshed pass.
        /// </summary>
        protected override async Task<GetDataResponse> GetDataAsync(GetDataOptions options, CancellationToken cancellationToken)
        {
            lock (_lock)
            {
                _cancel = true;
            }

            var items = new List<ProtectedIntervalGridItem>();

            foreach (var tableItem in _tableItems)
            {
                foreach (var serverId in tableItem.AggregatedChannelData.ServerData.Keys)
                {
                    items.Add(new ProtectedIntervalGridItem(tableItem, serverId) { State = ProtectedIntervalItemState.None });
                }
            }

            return await Task.FromResult(new GetDataResponse(items));                               
        }

        /// <summary>
        /// Subscribes at most once per handler instance. The handler type does not override
        /// equality, so the dictionary compares references.
        /// </summary>
        private void AddHandler(ManagedManageArchiveHandler source)
        {
            if (_handlers.ContainsKey(source))
                return;

            source.ManageArchiveProgress += handler_ManageArchiveProgress;
            _handlers.Add(source, source);
        }


        private bool CanExecuteProtectCommand()
        {
            return true;
        }

        /// <summary>
        /// Enabled only when the selection holds an interval row in state None, which excludes rows
        /// with a pending Unprotect request.
        /// </summary>
        private bool CanExecuteUnprotectCommand()
        {
            return GetSelectedItems().Any(x => x.IsInterval && x.State == ProtectedIntervalItemState.None);
        }

        private async void ExecuteProtectCommand()
        {
            foreach (var channel in Items.Where(x => !x.IsInterval).ToList())
            {
                int count = 0;
                var maxCount = 1000;

                var channelData = channel.ArchiveStatsTableItem.AggregatedChannelData;

                var time = channelData.ServerData[channel.ServerId].BeginTime.Value;
                var endTime = channelData.ServerData[channel.ServerId].EndTime.Value;

                var tick = (endTime - time).Ticks / (maxCount * 2);
                
                var connection = await Globals.GetConnectionAsync(channel.ServerId);
                using (connection.UseRef())
                {
                    await connection.WaitSessionAsync(new CancellationToken());
                    if (!connection.IsConnected)
                        continue;
                    while (time < endTime && count < maxCount)
                    {                        
                        count += 1;
                        var request = new ManageArchiveRequest() { ServerId = channelData.ServerId, TrackId = channel.ChannelId, RequestType = ManageArchiveRequest.Type.Protect, TimeFrom = time, TimeTo = time.AddTicks(tick) };

                        var handler = new ManagedManageArchiveHandler(channel, request);
                        await connection.DataManager.DoAsync(x => x.SendManageArchiveRequest(request, handler), new CancellationToken());
                        time = time.AddTicks(tick * 2);
                    }
                }
            }
        }

        private void ExecuteUnprotectCommand()
        {
            // Uses the same filter as CanExecuteUnprotectCommand, copied to a list because rows
            // change state inside the loop.
            var selectedItems = GetSelectedItems().Where(x => x.IsInterval && x.State == ProtectedIntervalItemState.None).ToList();

            // List-change events are held back while the batch updates rows.
            using (Items.SuspendListChangedEvents())
            {
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    var interval = selectedItems[i];
                    try
                    {
                        CscConnection connection;
                        // Only connections cached by a refresh pass are used; this command opens
                        // none.
                        _connections.TryGetValue(interval.ServerId, out connection);
                        // A null entry means the refresh pass failed to get a connection, so the
                        // exception stored for that server supplies the row's error code.
                        if (connection == null)
                        {

                            interval.Error = _exceptions[interval.ServerId].HResult;
                            interval.State = ProtectedIntervalItemState.None;

                            interval.RaisePropertyChanged("State");

                            continue;
                        }
                        // When the connection is not connected or has no data manager, its own
                        // result code becomes the row error.
                        if (!connection.IsConnected || connection.DataManager == null)
                        {
                            interval.Error = (int)connection.Result;
                            interval.State = ProtectedIntervalItemState.None;

                            interval.RaisePropertyChanged("State");

                            continue;

                        }

                        var request = new ManageArchiveRequest() { ServerId = interval.ServerId, TrackId = interval.ChannelId, RequestType = ManageArchiveRequest.Type.Unprotect, TimeFrom = interval.ServerStartTime, TimeTo = interval.ServerEndTime };

                        var handler = new ManagedManageArchiveHandler(interval, request);
                        var result = 0;
                        // Registered before sending, because OnManageArchiveProgress ignores
                        // callbacks from handlers that are not in _handlers.
                        AddHandler(handler);
                        // A nonzero result means the request was not accepted, so the handler is
                        // removed and the row stays selectable.
                        connection.DataManager.Do(x => result = x.SendManageArchiveRequest(request, handler));

                        if (result != 0)
                        {
                            RemoveHandler(handler);
                            interval.Error = result;
                            interval.State = ProtectedIntervalItemState.None;

                            interval.RaisePropertyChanged("State");

                            continue;
                        }

                        // Deleting keeps the row out of later Unprotect selections until the
                        // server reports end of data or an error.
                        interval.State = ProtectedIntervalItemState.Deleting;

                        interval.RaisePropertyChanged("State");
                    }
                    catch (Exception ex)
                    {
                        interval.State = ProtectedIntervalItemState.None;
                        interval.Error = ex.HResult;
                        interval.RaisePropertyChanged("State");
                    }
                }

                // Column widths are refitted once after the whole batch rather than once per row.
                OnResetAutoFit();
            }
        }

        private void handler_ManageArchiveProgress(object sender, ManageArchiveHandlerArgs e)
        {
            // Posting runs the row update on the captured context instead of on the thread that
            // raised the progress event.
            _synchronizationContext.Post(() => OnManageArchiveProgress((ManagedManageArchiveHandler)sender, e));
        }

        /// <summary>
        /// Runs one refresh pass over a snapshot of the rows, with one server request per row. Each
        /// row ends either waiting on a Get request in state Reading or idle with an error code.
        /// </summary>
        private async Task OnDataRefreshedAsync(CancellationToken cancellationToken)
        {
            var pass = 0;
            var passHandlers = new List<ManagedManageArchiveHandler>();
            try
            {
                lock (_lock)
                {
                    _cancel = false;
                    // A new pass clears the cancel flag and takes the next pass number, which
                    // supersedes any pass still running.
                    pass = ++_refreshPass;
                }

                foreach (var item in Items.ToList())
                {
                    try
                    {
                        CscConnection connection;
                        if (!_connections.TryGetValue(item.ServerId, out connection))
                        {
                            try
                            {
                                connection = await Globals.GetConnectionAsync(item.ServerId);
                            }
                            catch (Exception ex)
                            {
                                // The failure is cached as a null connection, so later rows on the
                                // same server reuse the stored exception instead of retrying.
                                _connections.Add(item.ServerId, null);
                                _exceptions[item.ServerId] = ex;

                                item.State = ProtectedIntervalItemState.None;
                                item.Error = ex.HResult;

                                continue;
                            }
                            // The reference taken here is released in Release.
                            connection.AddRef();
                            _connections.Add(item.ServerId, connection);
                        }

                        if (connection == null)
                        {
                            item.State = ProtectedIntervalItemState.None;
                            item.Error = _exceptions[item.ServerId].HResult;

                            continue;
                        }

                        item.State = ProtectedIntervalItemState.Connecting;

                        connection.Connect();
                        await connection.EnsureConnectionAsync(new CancellationToken());

                        // Checked after the await because GetDataAsync, Release or a newer pass
                        // may have run meanwhile. Returning skips the remaining rows, and the
                        // finally block handles unsubscribing.
                        lock (_lock)
                        {
                            if (_cancel || pass != _refreshPass)
                                return;
                        }

                        if (!connection.IsConnected || connection.DataManager == null)
                        {
                            item.Error = (int)connection.Result;
                            item.State = ProtectedIntervalItemState.None;

                            continue;
                        }

                        // A Get request carries no time range. Its progress later delivers the
                        // channel's intervals in args.Intervals.
                        var request = new ManageArchiveRequest() { ServerId = item.ServerId, TrackId = item.ChannelId, RequestType = ManageArchiveRequest.Type.Get };

                        var handler = new ManagedManageArchiveHandler(item, request);

                        AddHandler(handler);
                        // Kept per pass, so a superseded pass can unsubscribe only the handlers it
                        // added.
                        passHandlers.Add(handler);

                        item.State = ProtectedIntervalItemState.Reading;

                        var result = await connection.DataManager.DoAsync(x => x.SendManageArchiveRequest(request, handler), new CancellationToken());
                        // A nonzero send result becomes the row error, and the row returns to
                        // idle.
                        if (result != 0)
                        {
                            item.Error = result;
                            item.State = ProtectedIntervalItemState.None;

                            continue;
                        }

                        connection = null;
                    }
                    catch (Exception ex)
                    {
                        item.State = ProtectedIntervalItemState.None;
                        item.Error = ex.HResult;
                    }
                }

            }
            finally
            {
                // A cancelled pass unsubscribes every handler, while a superseded pass removes
                // only its own and leaves the newer pass's handlers in place. A pass that is still
                // current keeps its handlers, so their progress still updates rows.
                lock (_lock)
                {
                    if (_cancel)
                    {
                        RemoveHandlers();
                    }
                    else if (pass != _refreshPass)
                    {
                        foreach (var passHandler in passHandlers)
                            RemoveHandler(passHandler);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the captured context. Callbacks from handlers no longer in _handlers, such as
        /// those of an abandoned pass, are dropped.
        /// </summary>
        private void OnManageArchiveProgress(ManagedManageArchiveHandler source, ManageArchiveHandlerArgs args)
        {
            if (!_handlers.ContainsKey(source))
                return;

            // Any error code ends the request: the row shows the code, returns to idle and stops
            // receiving progress.
            if (args.ErrorCode != 0)
            {
                using (Items.SuspendListChangedEvents())
                {
                    source.SourceItem.Error = args.ErrorCode;
                    source.SourceItem.State = ProtectedIntervalItemState.None;
                    RemoveHandler(source);

                    source.SourceItem.RaisePropertyChanged("State");
                    OnResetAutoFit();
                }

                return;
            }

            if (source.Request.RequestType == ManageArchiveRequest.Type.Get)
            {
                // Only Stopped and EndOfData finish a Get; other states are ignored. The channel
                // row is replaced by one interval row per entry, with the key as start and the
                // value as end. For example, 10:00 to 10:30 and 11:00 to 11:15 give rows of 30 and
                // 15 minutes. With no intervals, the channel row is simply removed.
                if (args.State == ManageArchiveHandlerArgs.RequestState.Stopped || args.State == ManageArchiveHandlerArgs.RequestState.EndOfData)
                {
                    using (Items.SuspendListChangedEvents())
                    {
                        source.SourceItem.State = ProtectedIntervalItemState.None;

                        RemoveHandler(source);

                        Items.Remove(source.SourceItem);

                        if (args.Intervals != null)
                        {
                            foreach (var interval in args.Intervals)
                            {
                                var item = new ProtectedIntervalGridItem(source.SourceItem, interval.Key, interval.Value) { State = ProtectedIntervalItemState.None };
                                Items.Add(item);
                            }
                        }

                        OnResetAutoFit();
                    }
                }

                return;
            }

            // A finished Unprotect marks the interval Deleted and removes its row. Other Unprotect
            // states change nothing.
            if (source.Request.RequestType == ManageArchiveRequest.Type.Unprotect && args.State == ManageArchiveHandlerArgs.RequestState.EndOfData)
            {
                using (Items.SuspendListChangedEvents())
                {
                    source.SourceItem.State = ProtectedIntervalItemState.Deleted;

                    RemoveHandler(source);

                    Items.Remove(source.SourceItem);
                }
            }
        }

        private void ProtectedIntervalDetailViewModel_DataRefreshed(object sender, EventArgs e)
        {
            // The pass is started without awaiting, and its task is discarded.
            OnDataRefreshedAsync(new CancellationToken());
        }

        private void RemoveHandler(ManagedManageArchiveHandler source)
        {
            // Returns early for a handler that is not subscribed, so a handler can be removed more
            // than once.
            if (!_handlers.ContainsKey(source))
                return;

            source.ManageArchiveProgress -= handler_ManageArchiveProgress;
            _handlers.Remove(source);
        }

        private void RemoveHandlers()
        {
            // Iterates a ToList copy because RemoveHandler removes entries from _handlers.
            foreach (var pair in _handlers.ToList())
            {
                this.RemoveHandler(pair.Value);
            }
        }
    }

    /// <summary>
    /// Pairs a grid row with the request sent for it. It is passed to SendManageArchiveRequest, and
    /// OnManageArchiveProgress re-raises progress as ManageArchiveProgress with this handler as
    /// sender.
    /// </summary>
    public class ManagedManageArchiveHandler : IManagedManageArchiveHandler
    {
        public readonly ManageArchiveRequest Request;
        public readonly ProtectedIntervalGridItem SourceItem;

        public ManagedManageArchiveHandler(ProtectedIntervalGridItem sourceItem, ManageArchiveRequest request)
        {
            this.SourceItem = sourceItem;
            this.Request = request;
        }

        public event EventHandler<ManageArchiveHandlerArgs> ManageArchiveProgress;

        public void OnManageArchiveProgress(ManageArchiveHandlerArgs args)
        {
            // Copying the delegate first means an unsubscription on another thread cannot leave a
            // null between the check and the call.
            var handler = ManageArchiveProgress;
            if (handler != null) handler(this, args);
        }
    }

    /// <summary>
    /// A row is either a channel row, made by the first constructor with IsInterval false and no
    /// times, or an interval row built from a channel row.
    /// </summary>
    public class ProtectedIntervalGridItem : TableItem
    {
        public readonly ArchiveStatsTableItem ArchiveStatsTableItem;

        public ProtectedIntervalGridItem(ArchiveStatsTableItem item, int serverId)
        {
            ImageType = ImageType.Channel;
            this.ServerId = serverId;
            this.ChannelId = item.Guid;
            this.ChannelTitle = item.ChannelTitle;

            this.ArchiveStatsTableItem = item;
        }

        /// <summary>
        /// Interval rows copy server and channel identity from the channel row but not its
        /// ArchiveStatsTableItem. Display times are converted to UI time, while raw server times
        /// are kept for Unprotect requests, and Duration comes from the raw times.
        /// </summary>
        public ProtectedIntervalGridItem(ProtectedIntervalGridItem source, DateTime starTime, DateTime endTime)
        {
            ImageType = ImageType.Channel;
            this.ServerId = source.ServerId;
            this.ChannelId = source.ChannelId;
            this.ChannelTitle = source.ChannelTitle;

            this.StartTime = starTime.FromServerToUiTime();
            this.EndTime = endTime.FromServerToUiTime();
            this.Duration = endTime - starTime;
            this.IsInterval = true;
            this.ServerStartTime = starTime;
            this.ServerEndTime = endTime;
        }

        public DateTime ServerStartTime { get; private set; }
        public DateTime ServerEndTime { get; private set; }
        public string ChannelId { get; private set; }
        public string ChannelTitle { get; private set; }
        public TimeSpan? Duration { get; private set; }
        public DateTime? EndTime { get; private set; }
        public DateTime? StartTime { get; private set; }
        public ImageType ImageType { get; private set; }
        public int ServerId { get; private set; }

        public int Error { get; set; }
        public bool IsInterval { get; private set; }
        public ProtectedIntervalItemState State { get; set; }

        /// <summary>
        /// State None shows as an empty cell.
        /// </summary>
        public ProtectedIntervalItemState? DisplayState => State != ProtectedIntervalItemState.None ? State : new ProtectedIntervalItemState?();
        /// <summary>
        /// The error cell stays empty unless IsError reports the code as an error.
        /// </summary>
        public int? DisplayError => Error.IsError() == false ? new int?() : Error;
    }
}
