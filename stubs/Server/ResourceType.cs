// Stand-in for the video management server's resource type codes, the kinds of resource an object can stand for. A
// kind that is an object kind too has the number of its CSObjectTypes member (the console compares the two by
// number); the others are numbered from 1000 on. A kind with two names (RecordingGroup and RecordingProfile, Schedule
// and RecordingSchedule) has one number under both, with the same words.
// A member whose name is not plain words describes itself ([Description]), as the console's formatter reads.

using System.ComponentModel;

namespace CentralServer
{
    public enum ResourceType
    {
        None = -1,
        Unknown = 1,
        [Description("Access control door")]
        AC_DOOR = 1000,
        [Description("Access control output")]
        AC_OUTPUT = 1001,
        [Description("Access control")]
        AccessControl = 1002,
        [Description("Access control action")]
        AccessControlAction = 1003,
        [Description("Access control door")]
        AccessControlDoor = 1004,
        [Description("Access control item")]
        AccessControlItem = 1005,
        [Description("Access control output")]
        AccessControlOutput = 1006,
        [Description("Access control partition")]
        AccessControlPartition = 1007,
        [Description("Access control zone")]
        AccessControlZone = 1008,
        Action = 7,
        [Description("Actions writers")]
        ActionsWriters = 1009,
        Alarm = 1010,
        All = 1011,
        [Description("Analog input group")]
        AnalogInputGroup = 1012,
        Any = 1013,
        [Description("Audio channel")]
        AuChannel = 1014,
        [Description("Audio device")]
        AuDev = 1015,
        [Description("Bolid Orion")]
        BolidOrion = 1016,
        Bookmark = 1017,
        [Description("Channel")]
        CHANNEL = 1018,
        [Description("Control panel")]
        CONTROL_PANEL = 1019,
        Camera = 12,
        Channel = 13,
        [Description("Channel group")]
        ChannelGroup = 1020,
        [Description("Channels group")]
        ChannelsGroup = 1021,
        [Description("Community group")]
        CommunityGroup = 1022,
        [Description("Control panel")]
        ControlPanel = 18,
        [Description("Control panel group")]
        ControlPanelGroup = 19,
        [Description("Country 16-bit TIF")]
        Country16BitTif = 1023,
        [Description("Cross link")]
        CrossLink = 22,
        [Description("Data channel")]
        DATA_CHANNEL = 1024,
        [Description("Device definition")]
        DEVICE_DEFINITION = 1025,
        [Description("Data channel")]
        DataChannel = 26,
        [Description("Data channel group")]
        DataChannelGroup = 27,
        [Description("Data probe")]
        DataProbe = 1026,
        [Description("Data source")]
        DataSource = 29,
        [Description("Data source profile")]
        DataSourceProfile = 30,
        Device = 32,
        [Description("Device channel")]
        DeviceChannel = 33,
        [Description("Device group")]
        DeviceGroup = 39,
        Director = 1027,
        Door = 41,
        [Description("Door config")]
        DoorConfig = 42,
        [Description("External service")]
        EXTERNAL_SERVICE = 1028,
        [Description("Electronic map components")]
        ElectronicMapMapComponents = 1029,
        [Description("Event condition")]
        EventCondition = 46,
        [Description("Event generator")]
        EventGenerator = 1030,
        [Description("Event schedule")]
        EventSchedule = 47,
        [Description("External service")]
        ExternalService = 50,
        [Description("External service group")]
        ExternalServiceGroup = 51,
        [Description("Failover cluster")]
        FailoverCluster = 53,
        Folder = 56,
        [Description("Face recognition")]
        Fr = 61,
        Function = 1031,
        Group = 65,
        [Description("GSM modem")]
        GsmModem = 66,
        Indicator = 69,
        Input = 1032,
        [Description("Input groups")]
        InputGroups = 1033,
        [Description("Input units")]
        InputUnits = 1034,
        Inputs = 1035,
        [Description("Layout")]
        LAYOUT = 1036,
        Layout = 71,
        [Description("Layout group")]
        LayoutGroup = 72,
        [Description("LPR")]
        Lpr = 80,
        [Description("Map")]
        MAP = 1037,
        [Description("MS device group")]
        MS_DEVICE_GROUP = 1038,
        [Description("MS partition")]
        MS_PARTITION = 1039,
        [Description("MS physical point")]
        MS_PHYSICAL_POINT = 1040,
        [Description("Mail server")]
        MailServer = 82,
        Map = 83,
        [Description("Map folder")]
        MapFolder = 84,
        [Description("Map tour")]
        MapTour = 1041,
        Network = 89,
        Null = 1042,
        [Description("OPC data point")]
        OPCDataPoint = 1043,
        Output = 1044,
        [Description("Output groups")]
        OutputGroups = 1045,
        [Description("Output units")]
        OutputUnits = 1046,
        Outputs = 1047,
        [Description("Policy services")]
        PolicyServices = 1048,
        [Description("Recording config")]
        RecordingConfig = 104,
        [Description("Recording profile")]
        RecordingGroup = RecordingProfile,
        [Description("Recording profile")]
        RecordingProfile = 105,
        [Description("Recording schedule")]
        RecordingSchedule = 106,
        Resource = 112,
        [Description("None")]
        ResourceType_None = 117,
        Role = 119,
        [Description("Server definition")]
        SERVER_DEFINITION = 1050,
        [Description("Area security")]
        SP_AreaSecurity = 1051,
        [Description("Quick access item")]
        SP_QuickAccessItem = 1052,
        [Description("Quick access item source")]
        SP_QuickAccessItemSource = 1053,
        [Description("Recording schedule")]
        Schedule = RecordingSchedule,
        [Description("Security area")]
        SecurityArea = 1054,
        [Description("Security output")]
        SecurityOutput = 122,
        [Description("Security output config")]
        SecurityOutputConfig = 123,
        [Description("Security partition")]
        SecurityPartition = 124,
        [Description("Security partition config")]
        SecurityPartitionConfig = 125,
        [Description("Security zone")]
        SecurityZone = 126,
        [Description("Security zone config")]
        SecurityZoneConfig = 127,
        [Description("Sensor 16-bit TIF")]
        Sensor16BitTif = 1055,
        Server = 129,
        [Description("Server group")]
        ServerGroup = 130,
        Shortcut = 133,
        [Description("Software counter")]
        SoftwareCounter = 134,
        Stream = 1056,
        [Description("System report")]
        SystemReport = 1057,
        Tag = 147,
        [Description("Time series database")]
        TimeSeriesDatabase = 150,
        [Description("Tree map")]
        TreeMap = 1058,
        Trigger = 152,
        [Description("User group info")]
        USERGROUP_INFO = 1059,
        [Description("User button")]
        USER_BUTTON = 1060,
        [Description("User info")]
        USER_INFO = 1061,
        User = 153,
        [Description("User button")]
        UserButton = 155,
        [Description("User button group")]
        UserButtonGroup = 156,
        [Description("User calendar")]
        UserCalendar = 157,
        [Description("User group")]
        UserGroup = 159,
        [Description("LDAP user group")]
        UserGroupLdap = 160,
        [Description("VCA counter")]
        VCA_COUNTER = 1062,
        [Description("Video wall")]
        VIDEO_WALL = 1063,
        [Description("Visual group")]
        VISUAL_GROUP = 1064,
        Variable = 166,
        [Description("VCA counter")]
        VcaCounter = 167,
        [Description("Video channel")]
        VideoChannel = 1065,
        [Description("Video wall")]
        VideoWall = 169,
        [Description("Video wall group")]
        VideoWallGroup = 170,
        [Description("Visual group")]
        VisualGroup = 171,
        [Description("Web page")]
        WEBPAGE = 1066,
        Watermarker = 1067,
        [Description("Web pages")]
        WebPages = 172,
        [Description("Web pages folder")]
        WebPagesFolder = 173,
        [Description("Alete number line")]
        alete_NumberLine = 1068,
        [Description("Alete portal view")]
        alete_PortalView = 1069,
    }
}
