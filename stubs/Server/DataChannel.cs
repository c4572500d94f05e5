// Stand-in for the video management server's DataChannel configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public class DataChannel : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.DataChannel;

        protected override ResourceType DefaultType => ResourceType.DataChannel;

        public int ServerId { get; set; }

        public Guid SourceGuid { get; set; }

        public string DataId { get; set; }

        public int MainStorageId { get; set; }

        public int RecordingGroupId { get; set; }
    }
}
