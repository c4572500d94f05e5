/*
 * Keeps the dialog caption in step with the handler being edited. On each Updating event it picks
 * the changed or unchanged caption format and fills it with the display name of the handler's type
 * and the handler's title.
 */
using System;
using System.Drawing;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public class MessageHandlerDialogViewModel : MultiPageDialogViewModel
    {
        #region Constructors

        public MessageHandlerDialogViewModel() => Updating += OnUpdating;

        #endregion

        public override Bitmap IconBitmap => Images.icon_16_table_settings;

        #region Methods

        private void OnUpdating( Object sender, EventArgs e )
        {
            // The cast expects the dialog's page model to be a MessageHandlerViewModel, and any
            // other type throws InvalidCastException.
            MessageHandlerViewModel vm = (MessageHandlerViewModel)MultiPageViewModel;
            String captionFormat = IsChanged
                                       ? Resources.GarvanexObjectViewModel_Caption_Changed_Format
                                       : Resources.GarvanexObjectViewModel_Caption_NotChanged_Format;
            Caption = String.Format(
                captionFormat,
                vm.Item.Type.FormatWith( Globals.Formatters.EnumDisplayNameFormatter ),
                vm.Title );
        }

        #endregion
    }
}
