// Stand-in for the video management server's SoftwareCounter configuration object, with the members the console uses.

namespace CentralServer
{
    public class SoftwareCounter : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.SoftwareCounter;

        protected override ResourceType DefaultType => ResourceType.SoftwareCounter;

        public int AutoResetValueLimit { get; set; }

        [System.Flags]
        public enum Flags
        {
            None = 0,
            EnableAutoReset = 1 << 0,
        }

        public Flags CounterFlags { get; set; }

        public int ResetValue { get; set; }

        public int ServerId { get; set; }
    }
}
