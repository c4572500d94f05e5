// Stand-in for the video management server's License: the licence the server holds (edition, dates, features).

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class License
    {
        /// <summary>
        /// The server holds a licence that it accepts.
        /// </summary>
        public bool IsValid { get; set; }

        public LicenseTypes Type { get; set; }

        /// <summary>
        /// End of a trial or subscription licence; null for a permanent one.
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        public DateTime? EndOfSupportDate { get; set; }

        public bool IsSubscriptionEnabled { get; set; }

        /// <summary>
        /// How many channels the licence allows.
        /// </summary>
        public int ChannelCount { get; set; }

        /// <summary>
        /// Names of the licensed features.
        /// </summary>
        public List<string> Features { get; set; } = new List<string>();

        /// <summary>
        /// How many channels of each model licence the licence allows.
        /// </summary>
        public Dictionary<ModelLicenses, int> ModelLicenseCounts { get; set; } = new Dictionary<ModelLicenses, int>();

        /// <summary>
        /// A verifier that counts channels against what this licence allows.
        /// </summary>
        public LicenseVerifier CreateVerifier()
        {
            return new LicenseVerifier(ModelLicenseCounts);
        }

        public License Clone()
        {
            var copy = (License)MemberwiseClone();
            copy.Features = new List<string>(Features);
            copy.ModelLicenseCounts = new Dictionary<ModelLicenses, int>(ModelLicenseCounts);
            return copy;
        }

        /// <summary>
        /// The licence a channel of the model licence draws on: the licence holds one channel count, so each model
        /// licence is its own requirement.
        /// </summary>
        public static ModelLicenses GetRequredLicence(ModelLicenses modelLicense)
        {
            return modelLicense;
        }

        /// <summary>
        /// A display name of the model licence: its name in words ("BasicMultichannel" -> "Basic multichannel").
        /// </summary>
        public static string GetModelLicenseName(ModelLicenses modelLicense)
        {
            var name = modelLicense.ToString();
            var text = new System.Text.StringBuilder();
            for (var i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]))
                {
                    text.Append(' ').Append(char.ToLowerInvariant(name[i]));
                }
                else
                {
                    text.Append(name[i]);
                }
            }

            return text.ToString();
        }
    }
}
