/*
 * Wraps a received Message as a grid row. HtmlText holds its XML with HTML tags escaped, or null
 * when there is no XML. Source and Time read through to the message, and Id starts as a new GUID
 * string.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using VMSManagedDevices.Serialization.Data;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages
{
  public sealed class MessageListItem : PropertyChangedNotifier
  {
    public MessageListItem(Message message)
    {
      Message = message;
      HtmlText = message.Xml?.EscapeHtmlTags();
    }
    
    public string HtmlText { get; set; }

    public MessageSource Source => Message.Source;

    public Message Message { get; }

    public ImageType ImageType { get; }

    public string Id { get; set; } = Guid.NewGuid().ToString("D");

    public string ParentId { get; set; }

    public DateTime Time => Message.Time;

    public string HtmlTestText { get; set; }
  }
}
