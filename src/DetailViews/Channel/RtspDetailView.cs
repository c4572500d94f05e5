/*
 * Shows a channel's RTSP settings, built by InitializeComponent as a single top-down column of
 * controls, and binds them to an RtspDetailViewModel when one is attached. The check boxes are
 * bound two ways. Four of them also take their visibility one way from a matching Has flag on the
 * view model. The stream-type combo box is fed from the view model's list as its data source, and
 * unbinding resets that source to null after clearing the bindings.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The RTSP page of a channel: stream type, port and the options the device's RTSP
    /// configuration offers; an option the configuration lacks stays hidden.
    /// </summary>
    public class RtspDetailView : CscXtraView
    {
        public RtspDetailView()
        {
            // The controls must exist before the binding handler runs, because it touches every
            // field.
            InitializeComponent();
            ViewModelType = typeof(RtspDetailViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RtspDetailViewModel)ViewModel;

            // A selection that is not an RtspStreamType keeps the current value instead of
            // overwriting it.
            _streamType.DataSource = viewModel.RtspStreamTypes;
            ControlBindings.AddBinding(_streamType, x => x.SelectedItem, viewModel, x => x.RtspStreamType,
                x => x, x => x is RtspStreamType type ? type : viewModel.RtspStreamType);
            ControlBindings.AddBinding(_overridePort, x => x.Checked, viewModel, x => x.OverridePort);
            // The port shows the default port until it is overridden; text that is not a number
            // clears it.
            ControlBindings.AddBinding(_port, x => x.Text, viewModel, x => x.Port,
                x => x?.ToString() ?? string.Empty, x => int.TryParse(x, out var port) ? port : (int?)null);
            // The port box is editable only while OverridePort is true.
            ControlBindings.AddOneWayBinding(_port, x => x.Enabled, viewModel, x => x.OverridePort);
            ControlBindings.AddBinding(_useBasicAuth, x => x.Checked, viewModel, x => x.UseBasicAuth);
            ControlBindings.AddBinding(_usePortForDescribe, x => x.Checked, viewModel, x => x.UsePortForDescribe);
            // The checked value stays bound even while its check box is hidden.
            ControlBindings.AddOneWayBinding(_usePortForDescribe, x => x.Visible, viewModel, x => x.HasUsePortForDescribe);
            ControlBindings.AddBinding(_addAcceptHeaderForDescribe, x => x.Checked, viewModel, x => x.AddAcceptHeaderForDescribe);
            ControlBindings.AddOneWayBinding(_addAcceptHeaderForDescribe, x => x.Visible, viewModel, x => x.HasAddAcceptHeaderForDescribe);
            ControlBindings.AddBinding(_processRtpExtensionData, x => x.Checked, viewModel, x => x.ProcessRtpExtensionData);
            ControlBindings.AddOneWayBinding(_processRtpExtensionData, x => x.Visible, viewModel, x => x.HasProcessRtpExtensionData);
            ControlBindings.AddBinding(_jpegDimensionOverflow, x => x.Checked, viewModel, x => x.JpegDimensionOverflow);
            ControlBindings.AddOneWayBinding(_jpegDimensionOverflow, x => x.Visible, viewModel, x => x.HasJpegDimensionOverflow);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
            // Detaches the combo box from the view model's list so the next view model supplies
            // its own.
            _streamType.DataSource = null;
        }

        /// <summary>
        /// Disposes the designer container along with the view. The null check covers the case
        /// where components was never created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _panel;
        private ComboBox _streamType;
        private CheckBox _overridePort;
        private TextBox _port;
        private CheckBox _useBasicAuth;
        private CheckBox _usePortForDescribe;
        private CheckBox _addAcceptHeaderForDescribe;
        private CheckBox _processRtpExtensionData;
        private CheckBox _jpegDimensionOverflow;

        /// <summary>
        /// Only the stream type has a separate label. The check boxes carry their own text, and the
        /// port box follows Override port without a caption. Turning wrapping off keeps everything
        /// in one scrollable column.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _streamType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_streamType", Width = 240 };
            _overridePort = new CheckBox { AutoSize = true, Name = "_overridePort", Text = "Override port" };
            _port = new TextBox { Name = "_port", Width = 120 };
            _useBasicAuth = new CheckBox { AutoSize = true, Name = "_useBasicAuth", Text = "Use basic authentication" };
            _usePortForDescribe = new CheckBox { AutoSize = true, Name = "_usePortForDescribe", Text = "Use port for DESCRIBE" };
            _addAcceptHeaderForDescribe = new CheckBox { AutoSize = true, Name = "_addAcceptHeaderForDescribe", Text = "Add Accept header for DESCRIBE" };
            _processRtpExtensionData = new CheckBox { AutoSize = true, Name = "_processRtpExtensionData", Text = "Process RTP extension data" };
            _jpegDimensionOverflow = new CheckBox { AutoSize = true, Name = "_jpegDimensionOverflow", Text = "JPEG dimension overflow" };
            _panel.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Stream type" });
            _panel.Controls.Add(_streamType);
            _panel.Controls.Add(_overridePort);
            _panel.Controls.Add(_port);
            _panel.Controls.Add(_useBasicAuth);
            _panel.Controls.Add(_usePortForDescribe);
            _panel.Controls.Add(_addAcceptHeaderForDescribe);
            _panel.Controls.Add(_processRtpExtensionData);
            _panel.Controls.Add(_jpegDimensionOverflow);
            // 
            // RtspDetailView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Name = "RtspDetailView";
            Size = new System.Drawing.Size(400, 320);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
