/*
 * A dialog view model for a channel's imaging settings. It uses the channel's title as its caption
 * and exposes the given video and imaging view models for the view to bind to. Its OK command
 * closes the dialog with a true result.
 */
using System.Drawing;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs;

public class ImagingDialogViewModel : DialogViewModel
{
    public ImagingDialogViewModel(VideoViewModel videoViewModel, ImagingViewModel imagingViewModel)
    {
        Caption = videoViewModel.Channel.Title;
        VideoViewModel = videoViewModel;
        ImagingViewModel = imagingViewModel;
        OkCommand = new HardCommand(() =>
        {
            Close(true);
        });
    }

    public override Bitmap IconBitmap => Images.icon_16_channels;

    public ImagingViewModel ImagingViewModel { get; private set; }

    public ICommand OkCommand { get; }

    public VideoViewModel VideoViewModel { get; private set; }

    private void Ok()
    {
        Close(true);
    }
}
