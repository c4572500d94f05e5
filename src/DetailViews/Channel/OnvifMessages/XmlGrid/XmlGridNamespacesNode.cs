/*
 * Fixed group row labelled 'xmlns' in Text and gray 'namespaces' in HtmlText. It is marked not
 * allowed, so the node selector will not confirm it.
 */
using Csc.Infrastructure.Tools;
using System.Drawing;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlGridNamespacesNode : XmlGridItem
    {
        public XmlGridNamespacesNode()
        {
            Text = "xmlns";

            HtmlText = DxHtmlTools.Color("namespaces", Color.LightGray) ?? "";
            IsAllowed = false;
        }
    }
}
