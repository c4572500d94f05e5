// Stand-in for the video management server's ActionTypes values, with the members the console uses.
// A member names itself and its group in its [Display] (Name; GroupName, an ActionCategory member) where its name is
// not plain words or it has a group, as the console's formatter and action type selector read.

using System.ComponentModel.DataAnnotations;

namespace CentralServer
{
    /// <summary>
    /// Members have no explicit values, so each takes its position counted from zero:
    /// ResetIndicator is 0, SendSms 6 and None 7, and inserting or moving a member renumbers every
    /// member after it. None, Channel and Invalid carry no [Display], so they have neither a Name
    /// nor a GroupName.
    /// </summary>
    public enum ActionTypes
    {
        [Display(Name = "Reset indicator")]
        ResetIndicator,
        [Display(Name = "Activate PTZ tour", GroupName = nameof(ActionCategory.Ptz))]
        ActivatePtzTour,
        [Display(Name = "Control digital output")]
        ControlDigitalOutput,
        [Display(Name = "Modbus client")]
        ModbusClient,
        [Display(Name = "Bolid Orion")]
        BolidOrion,
        [Display(Name = "External service")]
        ExternalService,
        [Display(Name = "Send SMS", GroupName = nameof(ActionCategory.Messages))]
        SendSms,
        None,
        [Display(Name = "Write to application log", GroupName = nameof(ActionCategory.Logs))]
        WriteToApplicationLog,
        [Display(Name = "Write to audit log", GroupName = nameof(ActionCategory.Logs))]
        WriteToAuditLog,
        [Display(Name = "Activate recording profile", GroupName = nameof(ActionCategory.Recording))]
        ActivateRecordingProfile,
        [Display(Name = "Activate substream recording profile", GroupName = nameof(ActionCategory.Recording))]
        ActivateSubstreamRecordingProfile,
        [Display(Name = "Send mail", GroupName = nameof(ActionCategory.Messages))]
        SendMail,
        [Display(Name = "Send mail and snapshot", GroupName = nameof(ActionCategory.Messages))]
        SendMailAndSnapshot,
        [Display(Name = "Run program")]
        RunProgram,
        [Display(Name = "Activate PTZ preset", GroupName = nameof(ActionCategory.Ptz))]
        ActivatePtzPreset,
        [Display(Name = "Popup object")]
        PopupObject,
        [Display(Name = "Highlight on map")]
        HighlightOnMap,
        [Display(Name = "Send HTTP request")]
        SendHttpRequest,
        [Display(Name = "SNMP trap")]
        SnmpTrap,
        [Display(Name = "Create bookmark")]
        CreateBookmark,
        [Display(Name = "Send event to client")]
        SendEventToClient,
        [Display(Name = "Export snapshot")]
        ExportSnapshot,
        [Display(Name = "Start audio output", GroupName = nameof(ActionCategory.AudioOutput))]
        StartAudioOutput,
        [Display(Name = "Stop audio output", GroupName = nameof(ActionCategory.AudioOutput))]
        StopAudioOutput,
        [Display(Name = "Control access control door", GroupName = nameof(ActionCategory.AccessControl))]
        ControlAccessControlDoor,
        [Display(Name = "OPC client")]
        OpcClient,
        Channel,
        [Display(Name = "MQTT client command")]
        MqttClientCommand,
        [Display(Name = "Access control", GroupName = nameof(ActionCategory.AccessControl))]
        AccessControl,
        [Display(Name = "Control access control partition", GroupName = nameof(ActionCategory.AccessControl))]
        ControlAccessControlPartition,
        [Display(Name = "Control access control zone", GroupName = nameof(ActionCategory.AccessControl))]
        ControlAccessControlZone,
        [Display(Name = "Control access control output", GroupName = nameof(ActionCategory.AccessControl))]
        ControlAccessControlOutput,
        Invalid,
        [Display(Name = "E-mail notification", GroupName = nameof(ActionCategory.Messages))]
        eMailNotification,
        [Display(Name = "Create snapshot")]
        CreateSnapshot,
        [Display(Name = "Clean bookmarks from USB")]
        CleanBookmarksFromUsb,
        [Display(Name = "Bolid Orion camera")]
        CameraBolidOrion,
        [Display(Name = "Access control door mode", GroupName = nameof(ActionCategory.AccessControl))]
        AccessControlDoorMode,
        [Display(Name = "Access control security partition state", GroupName = nameof(ActionCategory.AccessControl))]
        AccessControlSecurityPartitionState,
        [Display(Name = "Access control security zone state", GroupName = nameof(ActionCategory.AccessControl))]
        AccessControlSecurityZoneState,
        [Display(Name = "Access control security output state", GroupName = nameof(ActionCategory.AccessControl))]
        AccessControlSecurityOutputState,
        [Display(Name = "Enable or disable digital input")]
        EnableDisableDigitalInput,
        [Display(Name = "Enable or disable digital output")]
        EnableDisableDigitalOutput,
        [Display(Name = "Raise and lower PTZ pin", GroupName = nameof(ActionCategory.Ptz))]
        RaiseAndLowertPtzPin,
        [Display(Name = "Indicator state change")]
        IndicatorStateChange,
    }
}
