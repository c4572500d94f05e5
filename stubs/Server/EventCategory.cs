// Stand-in for the video management server's EventCategory values: the groups the event types are offered in (an event
// type names its group in its [Display(GroupName)]), each describing itself as the selector's group caption. The
// default group shows no text of its own (the selector then shows its "other events" caption).

using System.ComponentModel;

namespace CentralServer
{
    public enum EventCategory
    {
        [Description("")]
        None,
        [Description("Access control")]
        AccessControl,
        [Description("Bolid Orion")]
        BolidOrion,
        [Description("Conditions")]
        Conditions,
    }
}
