// Stand-in for the video management server's ActionCategory values: the groups the action types are offered in (an
// action type names its group in its [Display(GroupName)]). The stand-in's action types name none, so all fall in the
// default group, which shows no text of its own (the selector then shows its "other actions" caption).

using System.ComponentModel;

namespace CentralServer
{
    public enum ActionCategory
    {
        [Description("")]
        None,
    }
}
