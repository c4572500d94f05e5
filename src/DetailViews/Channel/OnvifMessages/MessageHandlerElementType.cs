namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    /// <summary>
    /// Values start at 1, so default(MessageHandlerElementType), which is 0, matches no named
    /// member.
    /// </summary>
    public enum MessageHandlerElementType
    {
        /// <summary>
        /// Message handler element type is <see cref="CentralServer.Onvif.MessageHandlerConditionParser"/>
        /// </summary>
        Condition = 1,

        /// <summary>
        /// Message handler element type is <see cref="CentralServer.Onvif.MessageHandlerAttributeParser"/>
        /// </summary>
        Attribute = 2,

        /// <summary>
        /// Message handler element type is <see cref="CentralServer.Onvif.MessageHandlerAttributeValueParser"/>
        /// </summary>
        Value = 3
    }
}
