// Stand-in for the video management server's EventActionRulePauseMode values, with the members the console uses.

namespace CentralServer
{
    public enum EventActionRulePauseMode
    {
        CreateSeparateAction,
        ExtendPostponedActionPauseTime,
        ByControllerEventId,
        Off,
    }
}
