// Stand-in for the video management server's VideoSharingServiceConfiguration data, with the members the console uses.

using System;

namespace CentralServer
{
    public class VideoSharingServiceConfiguration
    {
        /// <summary>
        /// Where shared clips are served from.
        /// </summary>
        public enum SharingMode
        {
            Server,
            Cloud,
            VsServicePublicUrl,
        }

        [Flags]
        public enum SharingFlags
        {
            None = 0,
            AllowDownload = 1 << 0,
            CodeRequired = 1 << 1,
            EmailValidationRequired = 1 << 2,
            EnableSharing = 1 << 3,
            RequireEmail = EmailValidationRequired,
        }

        /// <summary>
        /// How viewers reach the sharing service.
        /// </summary>
        public enum GatewayMode
        {
            Direct,
            Cloud,
        }

        public string CodeBodyTemplate { get; set; }

        public int CodeExpirationTimeSeconds { get; set; }

        public string CodeSubjectTemplate { get; set; }

        public string ConfigJson { get; set; }

        public SharingFlags Flags { get; set; }

        public GatewayMode Gateway { get; set; }

        public string LinkBodyTemplate { get; set; }

        public string LinkSubjectTemplate { get; set; }

        public int MailServerId { get; set; }

        public int MaxClipDurationSeconds { get; set; }

        public int MaxSharingTimeMinutes { get; set; }

        public SharingMode Mode { get; set; }

        public int NextCodeIntervalSeconds { get; set; }

        public string ServiceUrl { get; set; }

        public int SessionExpirationTimeSeconds { get; set; }
    }
}
