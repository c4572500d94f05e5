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
        [Display(Name = "Data source event")]
        DataSourceEvent,
        [Display(Name = "Bolid Orion camera event", GroupName = nameof(EventCategory.BolidOrion))]
        BolidOrionCameraEvent,
        [Display(Name = "Access control door event", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlDoorEvent,
        [Display(Name = "Condition", GroupName = nameof(EventCategory.Conditions))]
        Condition,
        [Display(Name = "Digital input event")]
        DigitalInputEvent,
        [Display(Name = "Bolid Orion", GroupName = nameof(EventCategory.BolidOrion))]
        BolidOrion,
        [Display(Name = "OPC client")]
        OpcClient,
        Unknown,
        None,
        [Display(Name = "External service alarm")]
        ExternalServiceAlarm,
        [Display(Name = "Counter value changed to value")]
        CounterValueChangedToValue,
        [Display(Name = "VCA rule")]
        VcaRule,
        [Display(Name = "External service")]
        ExternalService,
        [Display(Name = "Channel condition", GroupName = nameof(EventCategory.Conditions))]
        ChannelCondition,
        [Display(Name = "Counter condition", GroupName = nameof(EventCategory.Conditions))]
        CounterCondition,
        [Display(Name = "Bolid Orion camera zone", GroupName = nameof(EventCategory.BolidOrion))]
        IpoCameraZone,
        [Display(Name = "Bolid Orion part", GroupName = nameof(EventCategory.BolidOrion))]
        IpoPart,
        [Display(Name = "Access control door", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlDoor,
        [Display(Name = "Access control security zone", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityZone,
        [Display(Name = "Access control security partition", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityPartition,
        [Display(Name = "Access control security output", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlSecurityOutput,
        [Display(Name = "Access control update alarm", GroupName = nameof(EventCategory.AccessControl))]
        AccessControlUpdateAlarm,
        [Display(Name = "OPC client variable")]
        OpcClientVariable,
        External,
        [Display(Name = "Video wall")]
        VideoWall,
        [Display(Name = "Data source")]
        DataSource,
        [Display(Name = "Recording server connection")]
        RecordingServerConnection,
        [Display(Name = "Variable condition", GroupName = nameof(EventCategory.Conditions))]
        VariableCondition,
        [Display(Name = "Tags matched event")]
        TagsMatchedEvent,
        [Display(Name = "MQTT client")]
        MqttClient,
        [Display(Name = "SMS message received")]
        SmsMessageReceived,
        [Display(Name = "Device encoder")]
        IpoDeviceEncoder,
        Modbus,
        [Display(Name = "Video wall element refresh requested")]
        VideoWallElementRefreshRequested,
        [Display(Name = "Security output")]
        SecurityOutput,
        [Display(Name = "Security partition")]
        SecurityPartition,
        [Display(Name = "Security zone")]
        SecurityZone,
        Undefined,
        [Display(Name = "Event warm boot cluster")]
        EventWarmBootCluster,
        [Display(Name = "Event cold boot cluster")]
        EventColdBootCluster,

        // the event of a channel's analytics rule, as the event detail view names it
        [Display(Name = "Video content analytics")]
        VideoContentAnalytics = VcaEvent,
    }
}
