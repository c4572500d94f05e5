/*
 * Hosts a VideoView that fills the dialog and binds it to the VideoViewModel of the bound
 * VideoDialogViewModel. With no accept or cancel button, the dialog is closed by the host or the
 * view model only.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Shows a VideoDialogViewModel: the video view, filling the dialog, bound to its video view
    /// model. The dialog has no accept or cancel buttons.
    /// </summary>
    public class VideoDialogView : CscXtraView, IDialogView
    {
        private readonly VideoView _videoView;

        public VideoDialogView()
        {
            _videoView = new VideoView { Name = "_videoView", Dock = DockStyle.Fill };
            this.Controls.Add(_videoView);
            this.Name = "VideoDialogView";
            // The dialog starts at the video view's own initial size.
            this.Size = _videoView.Size;
            this.ViewModelType = typeof(VideoDialogViewModel);

            this.ViewModelBinding += VideoDialogView_ViewModelBinding;
            this.ViewModelUnbinding += VideoDialogView_ViewModelUnbinding;
        }

        /// <summary>
        /// A direct cast, so a bound view model that does not implement IDialogViewModel throws
        /// here; a null ViewModel gives null.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;

        IButtonControl IDialogView.AcceptButton => null;

        IButtonControl IDialogView.CancelButton => null;

        private void VideoDialogView_ViewModelBinding(object sender, EventArgs e)
        {
            _videoView.ViewModel = ((VideoDialogViewModel)ViewModel).VideoViewModel;
        }

        private void VideoDialogView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaching the inner view model on unbind keeps the video view from holding the
            // previous dialog's model.
            _videoView.ViewModel = null;
        }
    }
}
