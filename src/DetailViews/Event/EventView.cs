/*
 * Registers, for 26 event page types, how to build each type's detail view and view model, and
 * then assigns the top-level EventViewModel. The constructor runs the designer setup, adds one
 * ViewInfo per page type to the inherited ViewInfos collection, and sets ViewModel last, once
 * every entry exists. All entries share the same text, icon and caption, so only the view class
 * and the view-model class differ between them. The two factories in each entry are lambdas, so no
 * detail view or view model is built until something invokes them, and the view factory always
 * wraps its view in a ViewWrapper.
 */
using System.Drawing;
using System.Windows.Forms;

using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class EventView : CsObjectView
    {
        /// <summary>
        /// Each registration is independent, so adding a page type means copying one block with its
        /// own PageViewType key, view class and view-model class.
        /// </summary>
        public EventView()
        {
            // Runs first so the designer's resources and layout are applied to the control before
            // any registration is made.
            InitializeComponent();
            // Text and Image are evaluated once, here at construction, so GetImage16 runs for
            // every entry even if that page is never shown; Caption, inside the lambda, is read
            // each time the view factory runs.
            ViewInfos.Add(PageViewType.UnknownEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new UnknownEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new UnknownEventDetailViewModel(),
            });

            // The view factory sets Margin to zero and assigns the received vm as is; it does no
            // type check, so a view model from another entry's factory would reach this view
            // unchanged.
            ViewInfos.Add(PageViewType.DigitalInputEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new DigitalInputEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new DigitalInputEventDetailViewModel(),
            });

            // Follows the same pattern: ViewModelGenerator returns a new, separate
            // VcaEventDetailViewModel on every call rather than a shared instance.
            ViewInfos.Add(PageViewType.VcaEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new VcaEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new VcaEventDetailViewModel(),
            });

            // Same as the other entries; the lambda body is only split across more lines, with no
            // change in behaviour.
            ViewInfos.Add(PageViewType.DeviceChannelEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm =>
                    new ViewWrapper
                    {
                        View = new DeviceChannelEventDetailView { Margin = new Padding(0), ViewModel = vm },
                        Caption = Resources.EventView_Caption
                    },
                ViewModelGenerator = () => new DeviceChannelEventDetailViewModel(),
            });

            // The view class here is ExternalServiceDetailView, while the view model is
            // ExternalServiceEventDetailViewModel, so the two names do not follow the same
            // pattern.
            ViewInfos.Add(PageViewType.ExternalServiceEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ExternalServiceDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ExternalServiceEventDetailViewModel(),
            });

            // The scheduled-event page pairs ScheduledEventDetailView with a new
            // ScheduledEventDetailViewModel and uses the shared text, icon and caption.
            ViewInfos.Add(PageViewType.ScheduledEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ScheduledEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ScheduledEventDetailViewModel(),
            });

            // The ChannelConditionEvent key maps to the ConditionEventDetailView and
            // ConditionEventDetailViewModel classes, whose names do not contain the word Channel.
            ViewInfos.Add(PageViewType.ChannelConditionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ConditionEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ConditionEventDetailViewModel()
            });

            // Counter-condition events get their own view and view-model classes instead of
            // sharing the channel-condition pair registered above.
            ViewInfos.Add(PageViewType.CounterConditionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new CounterConditionEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new CounterConditionEventDetailViewModel(),
            });

            // The camera variant has its own entry, separate from the BolidOrionEvent entry that
            // follows, and each builds its own view class.
            ViewInfos.Add(PageViewType.BolidOrionCameraEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new BolidOrionCameraEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new BolidOrionCameraEventDetailViewModel(),
            });

            // This entry builds BolidOrionEventDetailView and BolidOrionEventDetailViewModel,
            // distinct from the camera entry above.
            ViewInfos.Add(PageViewType.BolidOrionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new BolidOrionEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new BolidOrionEventDetailViewModel(),
            });

            // Door events use AccessControlDoorEventDetailView, not the shared security-item view
            // used by the next three entries.
            ViewInfos.Add(PageViewType.AccessControlDoorEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new AccessControlDoorEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new AccessControlDoorEventDetailViewModel(),
            });

            // The zone, partition and output entries all build the same
            // AccessControlSecurityItemEventDetailView, and they differ only in which nested class
            // of AccessControlSecurityItemEventDetailViewModel their view-model factory creates;
            // here that is the zone class.
            ViewInfos.Add(PageViewType.AccessControlSecurityZoneEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new AccessControlSecurityItemEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityZoneEventDetailViewModel(),
            });

            // Shares its view class with the zone and output entries; the partition-specific
            // nested view model is the only thing that sets this page apart.
            ViewInfos.Add(PageViewType.AccessControlSecurityPartitionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new AccessControlSecurityItemEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityPartitionEventDetailViewModel(),
            });

            // Third user of AccessControlSecurityItemEventDetailView, and it creates the nested
            // output view-model class.
            ViewInfos.Add(PageViewType.AccessControlSecurityOutputEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new AccessControlSecurityItemEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new AccessControlSecurityItemEventDetailViewModel.AccessControlSecurityOutputEventDetailViewModel(),
            });

            // The general access-control event has its own view and view model, separate from the
            // door entry and the security-item entries above.
            ViewInfos.Add(PageViewType.AccessControlEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new AccessControlEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new AccessControlEventDetailViewModel(),
            });

            // The OPC client page follows the common pattern: a zero-margin
            // OpcClientEventDetailView inside a ViewWrapper that carries the shared caption.
            ViewInfos.Add(PageViewType.OpcClientEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new OpcClientEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new OpcClientEventDetailViewModel(),
            });

            // ExternalEvent is a separate key and class pair from ExternalServiceEvent, registered
            // above.
            ViewInfos.Add(PageViewType.ExternalEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ExternalEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ExternalEventDetailViewModel(),
            });

            // The video-wall page builds VideoWallEventDetailView and pairs it with a new
            // VideoWallEventDetailViewModel.
            ViewInfos.Add(PageViewType.VideoWallEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new VideoWallEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new VideoWallEventDetailViewModel(),
            });

            // The data-source page builds DataSourceEventDetailView and pairs it with a new
            // DataSourceEventDetailViewModel.
            ViewInfos.Add(PageViewType.DataSourceEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new DataSourceEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new DataSourceEventDetailViewModel(),
            });

            // The recording-server connection page builds RecordingServerConnectionEventDetailView
            // with its matching view model.
            ViewInfos.Add(PageViewType.RecordingServerConnectionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new RecordingServerConnectionEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new RecordingServerConnectionEventDetailViewModel(),
            });

            // Variable conditions get a third condition view class, alongside the
            // channel-condition and counter-condition entries.
            ViewInfos.Add(PageViewType.VariableConditionEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new VariableConditionEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new VariableConditionEventDetailViewModel(),
            });

            // The tags-matched page builds TagsMatchedEventDetailView and pairs it with a new
            // TagsMatchedEventDetailViewModel.
            ViewInfos.Add(PageViewType.TagsMatchedEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new TagsMatchedEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new TagsMatchedEventDetailViewModel(),
            });

            // The MQTT client page builds MqttClientEventDetailView and pairs it with a new
            // MqttClientEventDetailViewModel.
            ViewInfos.Add(PageViewType.MqttClientEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new MqttClientEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new MqttClientEventDetailViewModel(),
            });

            // The SMS-received page builds SmsMessageReceivedEventDetailView with a matching new
            // view model.
            ViewInfos.Add(PageViewType.SmsMessageReceivedEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new SmsMessageReceivedEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new SmsMessageReceivedEventDetailViewModel(),
            });

            // The Modbus client page builds ModbusClientEventDetailView and pairs it with a new
            // ModbusClientEventDetailViewModel.
            ViewInfos.Add(PageViewType.ModbusClientEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ModbusClientEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new ModbusClientEventDetailViewModel(),
            });

            // The last registration, for the DefaultEvent key; the UnknownEvent entry at the top
            // is a separate key with its own classes.
            ViewInfos.Add(PageViewType.DefaultEvent, new ViewInfo
            {
                Text = Resources.EventView_Text,
                Image = ImageHelper.GetImage16(ImageType.Event),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new DefaultEventDetailView { Margin = new Padding(0), ViewModel = vm },
                    Caption = Resources.EventView_Caption
                },
                ViewModelGenerator = () => new DefaultEventDetailViewModel(),
            });


            // Assigned only after all 26 entries have been added, so every page type is already
            // registered in ViewInfos when the view model is set.
            ViewModel = new EventViewModel();
        }
    }
}
