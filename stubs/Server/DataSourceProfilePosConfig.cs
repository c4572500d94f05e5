// Stand-in for the video management server's DataSourceProfilePosConfig data, with the members the console uses: how
// the text of a point-of-sale data source is read (code page, line separator) and the rules that sort its lines.

using System.Collections.Generic;

namespace CentralServer
{
    public class DataSourceProfilePosConfig
    {
        public class Rule
        {
            /// <summary>
            /// The database field a matched value is written to, named by its id and title (null: none).
            /// </summary>
            public TitleIdPair DbField { get; set; }

            public PosConfigRuleFlags Flags { get; set; }

            /// <summary>
            /// What a line is matched with: plain text, or a regular expression with the Regex flag.
            /// </summary>
            public string Text { get; set; }

            public string VariableName { get; set; }
        }

        /// <summary>
        /// The code page of the data (0: UTF-8).
        /// </summary>
        public int CharacterSet { get; set; }

        public string LineSeparator { get; set; }

        public PosConfigFlags Flags { get; set; }

        public List<Rule> Rules { get; set; } = new List<Rule>();
    }
}
