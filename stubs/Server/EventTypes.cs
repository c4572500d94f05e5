// Stand-in for the video management server's EventTypes values, with the members the console uses; a second name
// stands for the same value at the end.

namespace CentralServer
{
    public enum EventTypes
    {
        DeviceAdvancedEvent,
        VcaEvent,
        Global,
        Scheduled,
        DataSourceEvent,
        BolidOrionCameraEvent,
        AccessControlDoorEvent,
        Condition,
        DigitalInputEvent,
        BolidOrion,
        OpcClient,
        Unknown,
        None,
        ExternalServiceAlarm,
        CounterValueChangedToValue,
        VcaRule,
        ExternalService,
        ChannelCondition,
        CounterCondition,
        IpoCameraZone,
        IpoPart,
        AccessControlDoor,
        AccessControlSecurityZone,
        AccessControlSecurityPartition,
        AccessControlSecurityOutput,
        AccessControlUpdateAlarm,
        OpcClientVariable,
        External,
        VideoWall,
        DataSource,
        RecordingServerConnection,
        VariableCondition,
        TagsMatchedEvent,
        MqttClient,
        SmsMessageReceived,
        IpoDeviceEncoder,
        Modbus,
        VideoWallElementRefreshRequested,
        SecurityOutput,
        SecurityPartition,
        SecurityZone,
        Undefined,
        EventWarmBootCluster,
        EventColdBootCluster,

        // the event of a channel's analytics rule, as the event detail view names it
        VideoContentAnalytics = VcaEvent,
    }
}
