// Stand-in for the video management server's User configuration object, with the members the console uses.

using System;

namespace CentralServer
{
    public partial class User : Resource
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.User;

        protected override ResourceType DefaultType => ResourceType.User;

        public DateTime AccountExpirationTime { get; set; }

        public DateTime AccountLockExpirationTime { get; set; }

        public string EMail { get; set; }

        public bool Enabled { get; set; }

        public bool ExternallyDisabled { get; set; }

        public string FullName { get; set; }

        public string Password { get; set; }

        public UserFlags Flags { get; set; }

        public string PhoneNumber { get; set; }

        public int PTZPriority { get; set; }

        public TimeSpan PtzPriorityTimeout { get; set; }

        public string ResetToken { get; set; }

        public string SecurityId { get; set; }

        public UserTypeManaged UserType { get; set; }
    }
}
