// Stand-in for the video management server's EventTypes values, with the members the console uses; a second name
// stands for the same value at the end.
// A member names itself and its group in its [Display] (Name; GroupName, an EventCategory member) where its name is not
// plain words or it has a group, as the console's formatter and event type selector read.

using System.ComponentModel.DataAnnotations;

namespace CentralServer
{
    public enum EventTypes
    {
        [Display(Name = "Device advanced event")]
        DeviceAdvancedEvent,
        [Display(Name = "Video content analytics")]
        VcaEvent,
        Global,
        Scheduled,
        [Display(Name = "Data source")]
        DataSourceEvent,
        [Display(Name = "Bolid Orion camera zone", GroupName = nameof(EventCategory.BolidOrion))]
        BolidOrionCameraEvent,
        [Display(Name = "Access control door", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlDoorEvent,
        [Display(Name = "Channel condition", GroupName = nameof(EventCategory.Conditions))]
        Condition,
        [Display(Name = "Digital input event")]
        DigitalInputEvent,
        [Display(Name = "Bolid Orion part", GroupName = nameof(EventCategory.BolidOrion))]
        BolidOrion,
        [Display(Name = "OPC client variable")]
        OpcClient,
        Unknown,
        None,
        [Display(Name = "Access control update alarm", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlUpdateAlarm,
        [Display(Name = "Counter condition", GroupName = nameof(EventCategory.Conditions))]
        CounterValueChangedToValue,
        [Display(Name = "Device encoder")]
        VcaRule,
        [Display(Name = "External service")]
        ExternalService,
        External,
        [Display(Name = "Variable condition", GroupName = nameof(EventCategory.Conditions))]
        VariableCondition,
        [Display(Name = "Tags matched event")]
        TagsMatchedEvent,
        [Display(Name = "MQTT client")]
        MqttClient,
        [Display(Name = "SMS message received")]
        SmsMessageReceived,
        Modbus,
        [Display(Name = "Video wall")]
        VideoWallElementRefreshRequested,
        [Display(Name = "Access control security output", GroupName = nameof(EventCategory.AccessControl))]
        SecurityOutput,
        [Display(Name = "Access control security partition", GroupName = nameof(EventCategory.AccessControl))]
        SecurityPartition,
        [Display(Name = "Access control security zone", GroupName = nameof(EventCategory.AccessControl))]
        SecurityZone,
        Undefined,
        [Display(Name = "Event warm boot cluster")]
        EventWarmBootCluster,
        [Display(Name = "Event cold boot cluster")]
        EventColdBootCluster,

        // the event of a channel's analytics rule, as the event detail view names it
        [Display(Name = "Video content analytics")]
        VideoContentAnalytics = VcaEvent,

        // the names the event type selector and the event view give the kinds above, and the number the console
        // gives a recording server connection event
        [Display(Name = "Channel condition", GroupName = nameof(EventCategory.Conditions))]
        ChannelCondition = Condition,
        [Display(Name = "Counter condition", GroupName = nameof(EventCategory.Conditions))]
        CounterCondition = CounterValueChangedToValue,
        [Display(Name = "Bolid Orion camera zone", GroupName = nameof(EventCategory.BolidOrion))]
        IpoCameraZone = BolidOrionCameraEvent,
        [Display(Name = "Bolid Orion part", GroupName = nameof(EventCategory.BolidOrion))]
        IpoPart = BolidOrion,
        [Display(Name = "Access control door", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlDoor = AccessControlDoorEvent,
        [Display(Name = "Access control security zone", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityZone = SecurityZone,
        [Display(Name = "Access control security partition", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityPartition = SecurityPartition,
        [Display(Name = "Access control security output", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityOutput = SecurityOutput,
        [Display(Name = "OPC client variable")]
        OpcClientVariable = OpcClient,
        [Display(Name = "Video wall")]
        VideoWall = VideoWallElementRefreshRequested,
        [Display(Name = "Data source")]
        DataSource = DataSourceEvent,
        [Display(Name = "Device encoder")]
        IpoDeviceEncoder = VcaRule,
        [Display(Name = "External service")]
        ExternalServiceAlarm = ExternalService,
        [Display(Name = "Recording server connection")]
        RecordingServerConnection = 20201,
    }
}
