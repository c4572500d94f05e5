/*
 * Dialog view that shows a video source in a custom-drawn control with overlay support, plus check
 * boxes for keeping the aspect ratio and for the low-resolution stream. Each binding creates a
 * fresh overlay controller and host manager from the view model, and each unbinding disposes both,
 * so they exist only while bound.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Helpers;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Garvanex.Shell.Helpers.Rendering;
using Clt;

namespace Garvanex.Shell.Views.Common
{
    public partial class VideoView : Garvanex.Controls.Controls.CscXtraView, IDialogView
    {
        private VideoHostManager _videoHostManager;

        public VideoView()
        {
            InitializeComponent();

            this.ViewModelType = typeof(VideoViewModel);
            // Set before the CheckedChanged handlers are attached, so no handler runs; binding
            // later copies this value to the host manager.
            _aspect.Checked = true;

            this.ViewModelBinding += VideoView_ViewModelBinding;
            this.ViewModelUnbinding += VideoView_ViewModelUnbinding;

            _video.Click += _video_Click;
            _aspect.CheckedChanged += _aspect_CheckedChanged;
            _lowResoluton.CheckedChanged += _lowResoluton_CheckedChanged;
        }

        public VideoOverlayController Controller { get; private set; }

        IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;

        /// <summary>
        /// No accept or cancel button is offered to the dialog host.
        /// </summary>
        IButtonControl IDialogView.AcceptButton => null;

        IButtonControl IDialogView.CancelButton => null;

        private void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            // The host manager exists only between binding and unbinding, so a change made while
            // unbound is not forwarded.
            if (!this.IsBound) return;

            this._videoHostManager.MaintainAspectRatio = this._aspect.Checked;
        }

        private void _lowResoluton_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.IsBound) return;

            this._videoHostManager.UseLowResolutionStream = this._lowResoluton.Checked;
        }

        private void _video_Click(object sender, EventArgs e)
        {
            this._video.Focus();
        }

        private void VideoView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (VideoViewModel)ViewModel;
            Controller = new VideoOverlayController(new WfUiEventSource(this._video));
            this._videoHostManager = new VideoOverlayManager(this._video, viewModel.VideoSource, this.Controller);
            _videoHostManager.Initialize();
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
            Controller.SetData(viewModel.VideoOverlayData);

            var channel = viewModel.VideoSource.Channel;
            // The aspect check box is shown only when the view model allows it and the video
            // source has a channel.
            _aspect.Visible = viewModel.AllowMaintanAspectRatioChange && channel != null;
            this._video.Select();
        }

        private void VideoView_ViewModelUnbinding(object sender, EventArgs e)
        {
            this._videoHostManager.Dispose();
            Controller.Dispose();
        }
    }
}
