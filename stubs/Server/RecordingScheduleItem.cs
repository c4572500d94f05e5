// Stand-in for the video management server's RecordingScheduleItem object, with the members the console uses.

using System;

namespace CentralServer
{
    public class RecordingScheduleItem : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.RecordingScheduleItem;

        public int RecordingProfileResourceId { get; set; }

        public int ResourceId { get; set; }

        /// <summary>
        /// The start of the slot, in seconds of the week (server time).
        /// </summary>
        public int Time { get; set; }
    }
}
