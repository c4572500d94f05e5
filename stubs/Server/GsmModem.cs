// Stand-in for the video management server's GSM modem: a modem on a server's serial port that sends SMS, with its
// port settings and the AT commands it runs at start.

using System.Collections.Generic;

namespace CentralServer
{
    public class GsmModem : Resource, IEnableable
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.GsmModem;

        protected override ResourceType DefaultType => ResourceType.GsmModem;

        public enum SmsModes
        {
            Text,
            Pdu,
        }

        public enum SmsEncodings
        {
            Gsm,
            Unicode,
        }

        /// <summary>
        /// An AT command the modem runs, with the pause before the next and how long its answer is waited for.
        /// </summary>
        public class CustomCommand
        {
            public string Command { get; set; }

            public int PauseMs { get; set; }

            public int AnswerTimeoutMs { get; set; }

            /// <summary>
            /// A failure of a critical command stops the modem's start.
            /// </summary>
            public bool IsCritical { get; set; }
        }

        public int ServerId { get; set; }

        public bool IsEnabled { get; set; }

        public SmsModes SmsMode { get; set; }

        public SmsEncodings SmsEncoding { get; set; }

        public DataSourceComPortConfig GetComPortConfig()
        {
            return ParameterHelper.Decode<DataSourceComPortConfig>(this);
        }

        public void SetComPortConfig(DataSourceComPortConfig config)
        {
            config.Encode(this);
        }

        public List<CustomCommand> GetCustomCommands()
        {
            return ParameterHelper.Decode<List<CustomCommand>>(this);
        }

        public void SetCustomCommands(List<CustomCommand> commands)
        {
            commands.Encode(this);
        }
    }
}
