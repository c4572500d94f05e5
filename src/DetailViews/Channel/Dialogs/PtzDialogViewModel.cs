/*
 * A dialog view model for a channel's PTZ configuration, captioned with the channel's title. It
 * holds the given video view model and PTZ configuration view model for the view to bind to. OK
 * closes it with a true result.
 */
using System.Drawing;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs;

public class PtzDialogViewModel : DialogViewModel
{
    public PtzDialogViewModel(VideoViewModel videoViewModel, PtzConfigurationViewModel imagingViewModel)
    {
        Caption = videoViewModel.Channel.Title;
        VideoViewModel = videoViewModel;
        PtzConfigurationViewModel = imagingViewModel;
        OkCommand = new HardCommand(() =>
        {
            Close(true);
        });
    }

    public override Bitmap IconBitmap => Images.icon_16_channels;

    public PtzConfigurationViewModel PtzConfigurationViewModel { get; private set; }

    public ICommand OkCommand { get; }

    public VideoViewModel VideoViewModel { get; private set; }

    private void Ok()
    {
        Close(true);
    }
}
