/*
 * Identifies every page a detail dialog can host, from object details and per-kind action and
 * event pages to folder, permission, server policy, device, channel and filter pages. No member
 * has an explicit value, so each is numbered by its position starting at None = 0; inserting or
 * reordering members shifts every later number, which matters wherever these values are stored or
 * compared as integers.
 */
using CentralServer;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews
{
    public enum PageViewType
    {
        /// <summary>
        /// None is 0, the value an unset PageViewType field holds.
        /// </summary>
        None,

        Details,

        /// <summary>
        /// The members from ZoneCounterDetails to OAuth2OktaDetails are detail variants for
        /// specific object kinds, listed before the action pages.
        /// </summary>
        ZoneCounterDetails,

        VariableChannelDetails,

        VariableDataSourceDetails,

        SmsAuthNotificationDetails,

        OAuth2KnownDetails,

        OAuth2OktaDetails,

        /// <summary>
        /// Action pages run from UnknownAction to DefaultAction, one per action kind, with the
        /// Unknown and Default members bracketing the specific kinds.
        /// </summary>
        UnknownAction,

        WriteToApplicationLogAction,

        WriteToAuditLogAction,

        ActivateRecordingProfileAction,

        ActivateSubstreamRecordingProfileAction,

        SendMailAction,

        SendMailAndSnapshotAction,

        SendSmsAction,

        RunProgramAction,

        ActivatePtzPresetAction,

        ActivatePtzTourAction,

        ControlDigitalOutputAction,

        PopupObjectAction,

        HighlightOnMapAction,

        SendHttpRequestAction,

        SnmpTrapAction,

        CreateBookmarkAction,

        SendEventToClientAction,

        ExternalServiceAction,

        ExportSnapshotAction,

        StartAudioOutputAction,

        StopAudioOutputAction,

        BolidOrionAction,

        ManageAccessControlDoorAction,

        OpcClientAction,

        ChannelAction,

        MqttClientAction,

        ModbusClientAction,

        AccessControlAction,

        ManageAccessControlPartitionAction,

        ManageAccessControlZoneAction,

        ManageAccessControlOutputAction,

        DefaultAction,

        /// <summary>
        /// Event pages follow the same pattern, running from UnknownEvent to DefaultEvent.
        /// </summary>
        UnknownEvent,

        DigitalInputEvent,

        VcaEvent,

        ExternalServiceEvent,

        ScheduledEvent,

        ChannelConditionEvent,

        CounterConditionEvent,

        BolidOrionCameraEvent,

        BolidOrionEvent,

        AccessControlDoorEvent,

        AccessControlSecurityZoneEvent,

        AccessControlSecurityPartitionEvent,

        AccessControlSecurityOutputEvent,

        AccessControlEvent,

        OpcClientEvent,

        ExternalEvent,

        VideoWallEvent,

        DataSourceEvent,

        RecordingServerConnectionEvent,

        VariableConditionEvent,

        TagsMatchedEvent,

        MqttClientEvent,

        SmsMessageReceivedEvent,

        DeviceChannelEvent,

        ModbusClientEvent,

        DefaultEvent,

        CamioDetails,

        ActiveGuardDetails,

        // folders
        ResourceFolders,

        ActiveGuardEvents,

        CamioCameras,

        CamioEvents,

        AccessControlDefinitions,

        AccessControlItems,

        ControlPanelItems,

        // tags
        Tags,

        Subjects,

        // channels
        OnvifChannels,

        // folders
        Members,
        ReadonlyMembers,
        Membership,

        /// <summary>
        /// The RequiredPermission attribute marks the four pages from UserResources to
        /// TimeBasedAccess with AdminPermissions.Administration; the other members carry no such
        /// attribute.
        /// </summary>
        [RequiredPermission(AdminPermissions.Administration)]
        UserResources,

        [RequiredPermission(AdminPermissions.Administration)]
        ResourceUsers,

        [RequiredPermission(AdminPermissions.Administration)]
        AdministrationProfile,

        [RequiredPermission(AdminPermissions.Administration)]
        TimeBasedAccess,

        /// <summary>
        /// ServerConnection begins a run of pages without any RequiredPermission attribute.
        /// </summary>
        ServerConnection,

        Failover,

        Watchdog,

        Storage,

        SecurityPolicy,

        AuthenticationPolicy,

        OAuth2,

        AuditPolicy,

        ExternalAudit,

        SyslogServer,

        ExternalDatabases,

        BookmarkPolicy,

        AccessControlConfiguration,

        SystemPolicy,

        NtpServer,

        PushNotifications,

        VideoSharingServiceConfiguration,

        // devices
        DeviceNetwork,

        DeviceUriBased,

        DeviceChannels,

        DeviceOnvif,

        DeviceMobotixVaxAlprOnvifPlugin,

        DevicePanasonicAiRelayMapping,

        // channels
        ChannelReplicationConfiguration,

        FileBasedReplicationConfiguration,

        ChannelVideFileConfiguration,

        ChannelWebPageConfiguration,

        ChannelVncPageConfiguration,

        MotionDetector,

        ChannelVcaConfiguration,

        ChannelAudio,

        ChannelInputs,

        ChannelOutputs,

        ChannelConfiguration,

        VideoOverlays,

        DewarpConfiguration,

        VideoConfiguration,

        ChannelRtspConfiguration,

        ChannelEdgeConfiguration,

        ChannelEventsConfiguration,

        RecordingScheduleDays,

        MapMarking,

        GeoMapMarking,

        // filters
        FilterSetPeriod,

        FilterSelectEvents,

        FilterSelectResources,

        ExternalServiceEventsAndActions,

        CounterFilter,

        ExternalServicesTargets,

        ExternalServicesFilter,

        AuditEventFilter,

        TimeSeriesDatabaseConfiguration,

        TimeSeriesDatabaseTempConfiguration,

        DataSourceProfileConfiguration,


        //Related resources 
        RelatedResources,


        // folders 
        FolderResources,

        AccessibleFolders,

        // misc
        AccessControlGallaherActions,

        /// <summary>
        /// TemporaryPermissions follows this member and holds the highest value, so appending new
        /// members at the end is the only change that keeps all existing numbers.
        /// </summary>
        FolderLinkedResources,

        // admin
        TemporaryPermissions
    }
}
