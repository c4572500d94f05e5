// Stand-in for the video management server's EventCategory values: the groups the event types are offered in (an event
// type names its group in its [Display(GroupName)]). The stand-in's event types name none, so all fall in the default
// group, which shows no text of its own (the selector then shows its "other events" caption).

using System.ComponentModel;

namespace CentralServer
{
    public enum EventCategory
    {
        [Description("")]
        None,
    }
}
