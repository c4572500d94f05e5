/*
 * Loads a channel's event message handlers from its stored configuration into an editable list,
 * and writes that list back into a configuration map under the channel-events feature key. Load
 * reads the handlers, hands the channel, its cancellation token and the handlers to the shared
 * MessagesContext, fills the list table, and then resets change tracking. Load reads the parent's
 * cancellation token, so OnParent must have attached a ChannelViewModel first. Whenever that
 * parent starts reading configuration definitions, ReadConfigurationOptions awaits the read,
 * stores the events options it finds, and refreshes the view whatever the outcome.
 */
using CentralServer;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Csc.Views;
using DeviceModelFeature = Csc.Data.DeviceModelFeature;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Represents page allowing editing channel events.
    /// </summary>
    public class EventsDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        public EventsDetailViewModel()
        {
            // The context is created before the handlers sub-model because that sub-model is
            // constructed with it, so both share one channel, token and set of test handlers.
            MessagesContext = new MessagesContextViewModel();
            RegisterSubModel(nameof(MessageHandlersViewModel), MessageHandlersViewModel = new MessageHandlersViewModel(MessagesContext));
        }
       
        private ChannelViewModel _parent;              
        private ICSObject _resource;

        [TrackChanges(TrackChangesDetectionOptions.EntityState)]
        public MessageHandlersViewModel MessageHandlersViewModel { get; }

        public MessagesContextViewModel MessagesContext { get; }

        /// <summary>
        /// Gets or sets configuration options for events.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public EventsConfigurationOptions EventsConfigurationOptions { get; private set; }

        /// <inheritdoc />
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // GetOrAdd reuses an existing entry for the feature key or adds a new
            // EventsConfiguration; the cast throws if the key already holds another type.
            var element = (EventsConfiguration)configuration.GetOrAdd(
                DeviceModelFeature.ChannelEvents,
                x => new EventsConfiguration());
            // The whole Events list is replaced by the table's handlers, in the table's order.
            element.Events = MessageHandlersViewModel.MessageHandlerListItemsTable.Items.Select(x => x.MessageHandler).ToList();
        }

        /// <inheritdoc />
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var channel = (DeviceChannel)_resource;
            var cfg = ConfigSerializer.Default.GetElement<EventsConfiguration>(channel.ConfigurationData, DeviceModelFeature.ChannelEvents);
            // With no stored element or no Events list, an empty list is used, so the table below
            // is cleared rather than left stale.
            var events = cfg?.Events ?? new List<MessageHandler>();

            // This fails if no ChannelViewModel parent has been attached through OnParent.
            MessagesContext.CancellationToken = _parent.CancellationToken;
            MessagesContext.Channel = channel;
            MessagesContext.SetTestMessageHandlers(events);

            // The table's contents are replaced with one list item per handler, each wrapping the
            // same handler object that was passed to the context.
            Csc.Infrastructure.Bindings.Helpers.Reset(MessageHandlersViewModel.MessageHandlerListItemsTable.Items, events.Select(x => new MessageHandlerListItem
            {
                MessageHandler = x,
            }));

            // Change tracking is reset after filling, so the loaded handlers become the unchanged
            // baseline.
            ResetChanges();
            Update();
        }

        /// <inheritdoc />
        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        /// <inheritdoc />
        protected override void OnParent(ICscObjectViewModel viewModel)
        {
            base.OnParent(viewModel);
            // Any other parent type leaves _parent unset.
            if (viewModel is not ChannelViewModel parent)
            {
                return;
            }

            _parent = parent;
            // A handler is added on each call, and each read the parent starts is forwarded with
            // that read's own token.
            _parent.ConfigurationReadTaskStarted += (o, e) =>
            {
                ReadConfigurationOptions(e.Task, e.CancellationToken);
            };
        }

        /// <summary>
        /// Applies configuration options of master device on view.
        /// </summary> 
        private void LoadConfigurationOptions(
            EventsConfigurationOptions options)
        {
        }

        private async void ReadConfigurationOptions(Task<ChannelConfigurationDefinitions> task, CancellationToken cancellationToken)
        {
            try
            {
                var definition = await task;
                // Checking after the await drops a result that arrives after cancellation.
                cancellationToken.ThrowIfCancellationRequested();
                // A null definition passes null configuration to GetElement.
                var options = ConfigSerializer.Default.GetElement<EventsConfigurationOptions>(
                    definition?.Configuration,
                    DeviceModelFeature.ChannelEvents);
                EventsConfigurationOptions = options;
                LoadConfigurationOptions(options);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception)
            {
                // The read failed; the options stay as they were and the view is refreshed below.
            }
            finally
            {
                // Runs on success, cancellation and failure alike, so the view always reflects the
                // current options.
                Update();
            }
        }
    }
}
