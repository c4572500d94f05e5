// Stand-in for the video management server's administration permissions: what a user may configure.

using System.ComponentModel;

namespace CentralServer
{
    /// <summary>
    /// Each member's [Description] holds its caption. With no explicit values and no [Flags],
    /// members number 0 to 42 in declaration order (AccessControl 0, WebPages 42), so inserting one
    /// renumbers those after it.
    /// </summary>
    public enum AdminPermissions
    {
        [Description("Access control")]
        AccessControl,
        [Description("Administration")]
        Administration,
        [Description("Audit journal")]
        AuditJournal,
        [Description("Buttons")]
        Buttons,
        [Description("Cameras")]
        Cameras,
        [Description("Channels management")]
        ChannelsManage,
        [Description("Control panels")]
        ControlPanels,
        [Description("Data sources")]
        DataSources,
        [Description("Define folders")]
        DefineFolders,
        [Description("Devices")]
        Devices,
        [Description("Event schedules")]
        EventSchedules,
        [Description("External services")]
        ExternalServices,
        [Description("Layout templates")]
        LayoutTemplates,
        [Description("Layouts")]
        Layouts,
        [Description("Layouts and maps")]
        LayoutsAndMaps,
        [Description("Mail")]
        Mail,
        [Description("Manage channels")]
        ManageChannels,
        [Description("Manage devices")]
        ManageDevices,
        [Description("Manage event action rules")]
        ManageEventActionRules,
        [Description("Manage event rules")]
        ManageEventRules,
        [Description("Manage IP video cameras")]
        ManageIpVideoCameras,
        [Description("Manage NVRs")]
        ManageNvrs,
        [Description("Manage servers")]
        ManageServers,
        [Description("Manage shared clips")]
        ManageSharedClips,
        [Description("Manage users")]
        ManageUsers,
        [Description("Modbus")]
        Modbus,
        [Description("MQTT")]
        Mqtt,
        [Description("Networks")]
        Networks,
        [Description("ONVIF")]
        Onvif,
        [Description("Problem journal")]
        ProblemJournal,
        [Description("Quick access")]
        QuickAccess,
        [Description("Recorders")]
        Recorders,
        [Description("Reports")]
        Reports,
        [Description("Scheduled permissions")]
        ScheduledPermissions,
        [Description("Servers")]
        Servers,
        [Description("Shared channels")]
        SharedChannels,
        [Description("SMS gateways")]
        SmsGateways,
        [Description("Users")]
        Users,
        [Description("Video walls")]
        VideoWalls,
        [Description("View")]
        View,
        [Description("View configuration")]
        ViewConfiguration,
        [Description("Visual groups")]
        VisualGroups,
        [Description("Web pages")]
        WebPages,
    }
}
