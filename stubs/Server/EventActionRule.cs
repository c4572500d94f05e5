// Stand-in for the video management server's EventActionRule configuration object, with the members the console uses.

namespace CentralServer
{
    public class EventActionRule : Resource, IEnableable
    {
        /// <summary>
        /// The longest pause after a rule ran (one day).
        /// </summary>
        public const int MaximumPauseTimeMs = 24 * 60 * 60 * 1000;

        public override CSObjectTypes ObjectType => CSObjectTypes.EventActionRule;

        public int ActionId { get; set; }

        public int ActionParameter { get; set; }

        public int ActionParameterId { get; set; }

        public int ConditionId { get; set; }

        public int EventId { get; set; }

        public int ExecutionIntervalMs { get; set; }

        public bool IsEnabled { get; set; }

        public EventActionRulePauseMode PauseMode { get; set; }

        public int PauseTimeMs { get; set; }

        public int ScheduleId { get; set; }

        public int ServerId { get; set; }

        public int SourceId { get; set; }

        public int TargetId { get; set; }
    }
}
