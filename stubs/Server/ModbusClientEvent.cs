// Stand-in for the video management server's Modbus client event parameters: which register or coil of a Modbus
// device is watched and the condition on its value that raises the event.

namespace CentralServer
{
    public class ModbusClientEvent
    {
        public const EventTypes MyEventType = EventTypes.Modbus;

        public enum ConditionOperators
        {
            Ignore,
            Match,
            Different,
            Greater,
            GreaterOrEqual,
            Less,
            LessOrEqual,
            RangeInside,
            RangeOutside,
            BitMask0,
            BitMask1,
        }

        public uint Address { get; set; }

        public ModbusDataModel DataModel { get; set; }

        public ConditionOperators Operator { get; set; }

        public uint Size { get; set; }

        public uint Value { get; set; }

        public uint Value2 { get; set; }
    }
}
