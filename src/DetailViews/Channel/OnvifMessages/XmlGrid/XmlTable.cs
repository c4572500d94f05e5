/*
 * Grid view model of XmlGridItem rows; a null item list is passed straight to the base.
 */
using Csc.Resources;
using Csc.Views.Grids;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public class XmlTable : BaseGridViewModel<XmlGridItem>
    {
        public XmlTable(BindingList<XmlGridItem> items = null)
            : base(items)
        {
        }
    }
}
