using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// What the first parameter of a rule's command refers to; each value carries the image that the rule grid shows
    /// for it.
    /// </summary>
    public enum ParamType
    {
        [ImageType(ImageType.None)]
        None,

        [ImageType(ImageType.Channel)]
        ChannelForSnapshot,

        [ImageType(ImageType.Channel)]
        ChannelForSendEventToClient,

        [ImageType(ImageType.Channel)]
        ChannelForCreateBookmark,

        [ImageType(ImageType.Channel)]
        ChannelForBolidOrionCamera,

        [ImageType(ImageType.Door)]
        AccessControlDoor,

        [ImageType(ImageType.AccessControlItem)]
        AccessControlSecurityPartition,

        [ImageType(ImageType.AccessControlItem)]
        AccessControlSecurityZone,

        [ImageType(ImageType.AccessControlItem)]
        AccessControlSecurityOutput,

        [ImageType(ImageType.Channel)]
        Channel,
    }
}
