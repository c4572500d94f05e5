// Stand-in for the video management server's DataSourceProfilePosConfig data, with the members the console uses.

namespace CentralServer
{
    public class DataSourceProfilePosConfig
    {
        public class Rule
        {
            public string DbField { get; set; }

            public PosConfigRuleFlags Flags { get; set; }

            public string Text { get; set; }

            public string VariableName { get; set; }

        }

        public int CharacterSet { get; set; }

        public string LineSeparator { get; set; }

        public int Flags { get; set; }

        public string Rules { get; set; }
    }
}
