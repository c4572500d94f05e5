using System.ComponentModel;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// The monitoring warnings that can be ignored per object; All ignores every warning of the
    /// object.
    /// </summary>
    public enum WarningType
    {
        [Description("All warnings")]
        All,

        [Description("Substream has no video")]
        SubstreamNoVideo,

        [Description("GOP too long")]
        GopTooLong,

        [Description("Not enough space for quota")]
        NotEnoughSpaceForQuota
    }
}
