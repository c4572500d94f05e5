/*
 * Static, shared formatters that turn nullable ONVIF stream settings into display text, showing
 * the localized camera-setting string whenever a value is null. Each wraps a lambda in a
 * DelegateFormatter, and enum and resolution values reuse the global formatters.
 */
using System.Windows;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Infrastructure.Utililities;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel
{
    public static class OnvifFormatters
    {
        /// <summary>
        /// The resource text is read once, when the class initializes.
        /// </summary>
        public static readonly string Default = Garvanex.Shell.Properties.Resources.Strings_Use_camera_setting;
        /// <summary>
        /// N0 rounds to whole kilobits with group separators, so 2048.4 shows as "2,048 kbps" in an
        /// English culture.
        /// </summary>
        public static readonly IFormatter BitrateFormatter = new DelegateFormatter<float?>(x => x == null ? Default : string.Format("{0:N0} kbps", x));
        public static readonly IFormatter BitrateModeFormatter = new DelegateFormatter<BitrateMode?>(x => x == null ? Default : Conversion.FormatWith(x.Value, Globals.Formatters.EnumDisplayNameFormatter));
        public static readonly IFormatter EncodingFormatter = new DelegateFormatter<VideoEncoding?>(x => x == null ? Default : Conversion.FormatWith(x.Value, Globals.Formatters.EnumDisplayNameFormatter));
        /// <summary>
        /// Up to two decimals, trailing zeros dropped: 12.5 gives "12.5 fps", 30 gives "30 fps".
        /// </summary>
        public static readonly IFormatter FramerateFormatter = new DelegateFormatter<float?>(x => x == null ? Default : string.Format("{0:0.##} fps", x));
        public static readonly IFormatter GovLengthFormatter = new DelegateFormatter<float?>(x => x == null ? Default : string.Format("{0:0.##}", x));
        /// <summary>
        /// The stored value is scaled by ten before rounding, so 0.5 shows as "5".
        /// </summary>
        public static readonly IFormatter QualityFormatter = new DelegateFormatter<float?>(x => x == null ? Default : string.Format("{0:N0}", x * 10));
        public static readonly IFormatter ResolutionFormatter = new DelegateFormatter<Resolution?>(x =>
        {
            // Width and height become a WPF Size so the shared resolution formatter can render
            // them.
            return x == null ? Default : Conversion.FormatWith(new Size(x.Value.Width, x.Value.Height), Globals.Formatters.ResolutionFormatter);
        });
        private static readonly string DefaultKnown = Garvanex.Shell.Properties.Resources.Strings_Use_camera_setting_format;
    }
}
