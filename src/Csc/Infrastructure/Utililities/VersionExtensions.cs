using System;

namespace Csc.Infrastructure.Utililities
{
    public static class VersionExtensions
    {
        /// <summary>
        /// The version cut to (or padded with zeros to) <paramref name="fieldCount"/> fields
        /// (2 to 4), so that versions written with different numbers of fields compare alike.
        /// </summary>
        public static Version NewVersion(this Version version, int fieldCount)
        {
            if (version == null)
            {
                return null;
            }

            int Field(int value) => value < 0 ? 0 : value;
            switch (fieldCount)
            {
                case 2:
                    return new Version(version.Major, version.Minor);
                case 3:
                    return new Version(version.Major, version.Minor, Field(version.Build));
                case 4:
                    return new Version(version.Major, version.Minor, Field(version.Build), Field(version.Revision));
                default:
                    throw new ArgumentOutOfRangeException(nameof(fieldCount));
            }
        }
    }
}
