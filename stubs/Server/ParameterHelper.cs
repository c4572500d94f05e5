// Stand-in for the video management server's ParameterHelper: typed parameter blocks (mail data, PTZ presets,
// access control settings…) that an object carries, kept in the object's EncodedParameters as JSON by type name.

using Newtonsoft.Json;

namespace CentralServer
{
    public static class ParameterHelper
    {
        /// <summary>
        /// The parameter block of type <typeparamref name="T"/> stored on the object; a new (default) one when none is.
        /// </summary>
        public static T Decode<T>(ICSObject csObject) where T : new()
        {
            if (csObject is CSObject item && item.EncodedParameters.TryGetValue(Key<T>(), out var json) && !string.IsNullOrEmpty(json))
            {
                return JsonConvert.DeserializeObject<T>(json);
            }

            return new T();
        }

        /// <summary>
        /// Stores the parameter block on the object, replacing the block of the same type.
        /// </summary>
        private static string Key<T>()
        {
            return typeof(T).IsGenericType ? typeof(T).ToString() : typeof(T).Name;
        }

        /// <summary>
        /// The parameter block as the text a configuration object keeps it in (e.g. AccessControlConfig.Definitions).
        /// </summary>
        public static string Encode<T>(T data)
        {
            return JsonConvert.SerializeObject(data);
        }

        /// <summary>
        /// The parameter block kept as text; a new (default) one when the text is empty.
        /// </summary>
        private static T Decode<T>(string encoded) where T : new()
        {
            return string.IsNullOrEmpty(encoded) ? new T() : JsonConvert.DeserializeObject<T>(encoded) ?? new T();
        }

        public static void Encode<T>(this T data, ICSObject csObject)
        {
            if (csObject is CSObject item)
            {
                item.EncodedParameters[Key<T>()] = JsonConvert.SerializeObject(data);
            }
        }

        public static AccessControlEntraPassConfig DecodeAsAccessControlEntraPassConfig(this ICSObject csObject)
        {
            return Decode<AccessControlEntraPassConfig>(csObject);
        }

        public static AccessControlEventData DecodeAsAccessControlEventData(this ICSObject csObject)
        {
            return Decode<AccessControlEventData>(csObject);
        }

        public static AccessControlFeenicsConfig DecodeAsAccessControlFeenicsConfig(this ICSObject csObject)
        {
            return Decode<AccessControlFeenicsConfig>(csObject);
        }

        public static AccessControlGallagherConfig DecodeAsAccessControlGallagherConfig(this ICSObject csObject)
        {
            return Decode<AccessControlGallagherConfig>(csObject);
        }

        public static AccessControlGenericAdapterConfig DecodeAsAccessControlGenericAdapterConfig(this ICSObject csObject)
        {
            return Decode<AccessControlGenericAdapterConfig>(csObject);
        }

        public static AccessControlGsfConfig DecodeAsAccessControlGsfConfig(this ICSObject csObject)
        {
            return Decode<AccessControlGsfConfig>(csObject);
        }

        public static AccessControlInnerRangeConfig DecodeAsAccessControlInnerRangeConfig(this ICSObject csObject)
        {
            return Decode<AccessControlInnerRangeConfig>(csObject);
        }

        public static AccessControlNedapConfig DecodeAsAccessControlNedapConfig(this ICSObject csObject)
        {
            return Decode<AccessControlNedapConfig>(csObject);
        }

        public static AccessControlPaxtonConfig DecodeAsAccessControlPaxtonConfig(this ICSObject csObject)
        {
            return Decode<AccessControlPaxtonConfig>(csObject);
        }

        public static AccessControlRiscoLightSysConfig DecodeAsAccessControlRiscoLightSysConfig(this ICSObject csObject)
        {
            return Decode<AccessControlRiscoLightSysConfig>(csObject);
        }

        /// <summary>
        /// The Satel (Integra) panel settings stored on the object.
        /// </summary>
        public static AccessControlSatelIntegraConfig DecodeAsAccessControlSatelConfig(this ICSObject csObject)
        {
            return Decode<AccessControlSatelIntegraConfig>(csObject);
        }

        public static AccessControlSystemActionData DecodeAsAccessControlSystemActionData(this ICSObject csObject)
        {
            return Decode<AccessControlSystemActionData>(csObject);
        }

        public static ActiveGuardServiceConfiguration DecodeAsActiveGuardServiceConfiguration(this ICSObject csObject)
        {
            return Decode<ActiveGuardServiceConfiguration>(csObject);
        }

        public static BolidOrionData DecodeAsBolidOrionData(this ICSObject csObject)
        {
            return Decode<BolidOrionData>(csObject);
        }

        public static CamioServiceConfiguration DecodeAsCamioServiceConfiguration(this ICSObject csObject)
        {
            return Decode<CamioServiceConfiguration>(csObject);
        }

        /// <summary>
        /// The ChannelAction block stored on the object (the block the console encodes as ChannelAction).
        /// </summary>
        public static ChannelAction DecodeAsChannelActionData(this ICSObject csObject)
        {
            return Decode<ChannelAction>(csObject);
        }

        public static ChannelEventData DecodeAsChannelEventData(this ICSObject csObject)
        {
            return Decode<ChannelEventData>(csObject);
        }

        public static ConditionData DecodeAsConditionData(this ICSObject csObject)
        {
            return Decode<ConditionData>(csObject);
        }

        public static CreateBookmarkData DecodeAsCreateBookmarkData(this ICSObject csObject)
        {
            return Decode<CreateBookmarkData>(csObject);
        }

        public static CounterReportConfig DecodeAsCounterReportConfig(this ICSObject csObject)
        {
            return Decode<CounterReportConfig>(csObject);
        }

        public static DataSourceEventData DecodeAsDataSourceEventData(this ICSObject csObject)
        {
            return Decode<DataSourceEventData>(csObject);
        }

        public static DigitalInputData DecodeAsDigitalInputData(this ICSObject csObject)
        {
            return Decode<DigitalInputData>(csObject);
        }

        public static DigitalOutputData DecodeAsDigitalOutputData(this ICSObject csObject)
        {
            return Decode<DigitalOutputData>(csObject);
        }

        /// <summary>
        /// The ExportSnapshot block stored on the object (the block the console encodes as ExportSnapshot).
        /// </summary>
        public static ExportSnapshot DecodeAsExportSnapshotData(this ICSObject csObject)
        {
            return Decode<ExportSnapshot>(csObject);
        }

        public static ExternalServiceActionData DecodeAsExternalServiceActionData(this ICSObject csObject)
        {
            return Decode<ExternalServiceActionData>(csObject);
        }

        public static ExternalServiceEventData DecodeAsExternalServiceEventData(this ICSObject csObject)
        {
            return Decode<ExternalServiceEventData>(csObject);
        }

        public static ExternalServiceReportConfig DecodeAsExternalServiceReportConfig(this ICSObject csObject)
        {
            return Decode<ExternalServiceReportConfig>(csObject);
        }

        public static HttpRequestData DecodeAsHttpRequestData(this ICSObject csObject)
        {
            return Decode<HttpRequestData>(csObject);
        }

        public static MailData DecodeAsMailData(this ICSObject csObject)
        {
            return Decode<MailData>(csObject);
        }

        public static ModbusClientAction DecodeAsModbusClientAction(this ICSObject csObject)
        {
            return Decode<ModbusClientAction>(csObject);
        }

        public static ModbusClientEvent DecodeAsModbusClientEvent(this ICSObject csObject)
        {
            return Decode<ModbusClientEvent>(csObject);
        }

        public static MqttClientAction DecodeAsMqttClientAction(this ICSObject csObject)
        {
            return Decode<MqttClientAction>(csObject);
        }

        public static MqttClientEvent DecodeAsMqttClientEvent(this ICSObject csObject)
        {
            return Decode<MqttClientEvent>(csObject);
        }

        public static OpcClientActionData DecodeAsOpcClientActionData(this ICSObject csObject)
        {
            return Decode<OpcClientActionData>(csObject);
        }

        public static PTZPresetData DecodeAsPTZPresetData(this ICSObject csObject)
        {
            return Decode<PTZPresetData>(csObject);
        }

        public static PopupObjectData DecodeAsPopupObjectData(this ICSObject csObject)
        {
            return Decode<PopupObjectData>(csObject);
        }

        /// <summary>
        /// The PtzTour block stored on the object (the block the console encodes as PtzTour).
        /// </summary>
        public static PtzTour DecodeAsPtzTourData(this ICSObject csObject)
        {
            return Decode<PtzTour>(csObject);
        }

        public static RecordingServerConnectionEventData DecodeAsRecordingServerConnectionEventData(this ICSObject csObject)
        {
            return Decode<RecordingServerConnectionEventData>(csObject);
        }

        public static ScheduledEventData DecodeAsScheduledEventData(this ICSObject csObject)
        {
            return Decode<ScheduledEventData>(csObject);
        }

        public static SecurityDefinitions DecodeAsSecurityDefinitions(this ICSObject csObject)
        {
            return Decode<SecurityDefinitions>(csObject);
        }

        /// <summary>
        /// The security definitions an access control configuration keeps as text (AccessControlConfig.Definitions).
        /// </summary>
        public static SecurityDefinitions DecodeAsSecurityDefinitions(string encoded)
        {
            return Decode<SecurityDefinitions>(encoded);
        }

        public static SendEventToClientData DecodeAsSendEventToClientData(this ICSObject csObject)
        {
            return Decode<SendEventToClientData>(csObject);
        }

        public static SmsData DecodeAsSmsData(this ICSObject csObject)
        {
            return Decode<SmsData>(csObject);
        }

        public static RunProgramData DecodeAsRunProgramData(this ICSObject csObject)
        {
            return Decode<RunProgramData>(csObject);
        }

        public static SnmpTrapData DecodeAsSnmpTrapData(this ICSObject csObject)
        {
            return Decode<SnmpTrapData>(csObject);
        }

        public static SmsMessageReceivedEvent DecodeAsSmsMessageReceivedEvent(this ICSObject csObject)
        {
            return Decode<SmsMessageReceivedEvent>(csObject);
        }

        /// <summary>
        /// The StartAudioOutput block stored on the object (the block the console encodes as StartAudioOutput).
        /// </summary>
        public static StartAudioOutput DecodeAsStartAudioOutputData(this ICSObject csObject)
        {
            return Decode<StartAudioOutput>(csObject);
        }

        public static VcaRuleData DecodeAsVcaRuleData(this ICSObject csObject)
        {
            return Decode<VcaRuleData>(csObject);
        }

        public static VideoWallEventData DecodeAsVideoWallEventData(this ICSObject csObject)
        {
            return Decode<VideoWallEventData>(csObject);
        }
    }
}
