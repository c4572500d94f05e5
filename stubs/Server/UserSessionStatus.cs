// Stand-in for the video management server's UserSessionStatus object, with the members the console uses.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class UserSessionStatus : CSObject
    {
        public override CSObjectTypes ObjectType => CSObjectTypes.UserSessionStatus;

        public UserConnectionTypes ConnectionType { get; set; }

        public PerformanceServerStatus PerformanceStatus { get; set; }

        public Version ProductVersion { get; set; }

        public string ProductVersionInfo { get; set; }

        public string RemoteAddress { get; set; }

        public DateTime StartTime { get; set; }

        public int UserId { get; set; }

        public List<VideoWallScreen> VideoWallScreens { get; set; } = new List<VideoWallScreen>();
    }
}
