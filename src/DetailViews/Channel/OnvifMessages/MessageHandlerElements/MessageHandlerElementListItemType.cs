namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements
{    
    /// <summary>
    /// Values start at 1, so 0 matches no named member; these numbers differ from
    /// MessageHandlerElementType's for the same parser kinds.
    /// </summary>
    public enum MessageHandlerElementListItemType
    {
        /// <summary>
        /// Represents <see cref="CentralServer.Onvif.MessageHandlerParser.Conditions"/>
        /// </summary>
        Conditions = 1,
        /// <summary>
        /// Represents <see cref="CentralServer.Onvif.MessageHandlerParser.Attributes"/>
        /// </summary>
        Attributes = 2,
        /// <summary>
        /// Represents <see cref="CentralServer.Onvif.MessageHandlerConditionParser"/>
        /// </summary>
        Condition = 3,
        /// <summary>
        /// Represents <see cref="CentralServer.Onvif.MessageHandlerAttributeParser"/>
        /// </summary>
        Attribute = 4,
        /// <summary>
        /// Represents <see cref="CentralServer.Onvif.MessageHandlerAttributeValueParser"/>
        /// </summary>
        Value = 5
    }
}
