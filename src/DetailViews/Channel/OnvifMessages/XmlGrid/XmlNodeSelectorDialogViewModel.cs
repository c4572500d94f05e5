/*
 * Node picker dialog over an XmlTable, with its own caption and icon.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.XmlGrid
{
    public sealed class XmlNodeSelectorDialogViewModel : TableSelectorDialogViewModel
    {
        public XmlNodeSelectorDialogViewModel(XmlTable table)
            : base(table)
        {
            Caption = "Select node";
            IconBitmap = (System.Drawing.Bitmap)ImageHelper.GetImage16(ImageType.MapFileElements);
        }

        /// <summary>
        /// OK also needs the current row to be allowed, so rows such as the namespaces group cannot
        /// be confirmed.
        /// </summary>
        protected override bool CanExecuteOkCommand()
        {
            return base.CanExecuteOkCommand() && ((XmlTable)Table).Current.IsAllowed;
        }
    }
}
