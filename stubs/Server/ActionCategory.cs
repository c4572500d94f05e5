// Stand-in for the video management server's ActionCategory values: the groups the action types are offered in (an
// action type names its group in its [Display(GroupName)]), each describing itself as the selector's group caption. The
// default group shows no text of its own (the selector then shows its "other actions" caption).

using System.ComponentModel;

namespace CentralServer
{
    public enum ActionCategory
    {
        [Description("")]
        None,
        [Description("Access control")]
        AccessControl,
        [Description("PTZ")]
        Ptz,
        [Description("Recording")]
        Recording,
        [Description("Messages")]
        Messages,
        [Description("Audio output")]
        AudioOutput,
        [Description("Logs")]
        Logs,
    }
}
