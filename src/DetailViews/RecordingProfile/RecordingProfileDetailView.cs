/*
 * Shows a recording profile's settings in WinForms controls and keeps them in step with a
 * RecordingProfileDetailViewModel. The constructor builds the controls and subscribes to
 * ViewModelBinding. When the base view raises that event, the handler casts ViewModel and adds
 * two-way bindings between each control and its model property. It also adds one-way bindings to
 * Enabled, so each dependent control follows the checkbox above it. NumericUpDown works in decimal
 * while the model holds double and int values, so every numeric binding carries a converter pair.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    /// <summary>
    /// The detail page of a recording profile: what is recorded continuously, what is recorded on
    /// alert, the frame rate limits and how long recording goes on after an alert.
    /// </summary>
    public class RecordingProfileDetailView : Csc.Views.DetailView
    {
        public RecordingProfileDetailView()
        {
            InitializeComponent();
            // Names the model type the binding handler casts ViewModel to; a different model type
            // makes that cast throw InvalidCastException.
            ViewModelType = typeof(RecordingProfileDetailViewModel);
            ViewModelBinding += View_ViewModelBinding;
        }

        /// <summary>
        /// Model-to-control converter for the frame rate limits. A double such as 12.5 becomes
        /// 12.5m. NaN, infinity, or a value beyond decimal's range makes the cast throw
        /// OverflowException.
        /// </summary>
        private static decimal ToDecimal(double value) => (decimal)value;

        /// <summary>
        /// Control-to-model converter. The two-decimal value from the box is widened to double, so
        /// 12.50m comes back as 12.5.
        /// </summary>
        private static double ToDouble(decimal value) => (double)value;

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RecordingProfileDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_title, x => x.Text, viewModel, x => x.Title);

            ControlBindings.AddBinding(_continuousVideo, x => x.Checked, viewModel, x => x.IsContinousVideoStreamRecordingEnabled);
            ControlBindings.AddBinding(_continuousLimitFrameRate, x => x.Checked, viewModel, x => x.IsContinousLimitFrameRateEnabled);
            // The continuous "Limit frame rate" checkbox can be changed only while continuous
            // video recording is on.
            ControlBindings.AddOneWayBinding(_continuousLimitFrameRate, x => x.Enabled, viewModel, x => x.IsContinousVideoStreamRecordingEnabled);
            ControlBindings.AddBinding(_continuousFrameRateLimit, x => x.Value, viewModel, x => x.ContinousFrameRateLimit, ToDecimal, ToDouble);
            // The limit box follows the limit flag and not the video flag. If video is turned off
            // while the limit stays checked, the box remains enabled.
            ControlBindings.AddOneWayBinding(_continuousFrameRateLimit, x => x.Enabled, viewModel, x => x.IsContinousLimitFrameRateEnabled);
            ControlBindings.AddBinding(_continuousAudio, x => x.Checked, viewModel, x => x.IsContinousAudioStreamRecordingEnabled);
            ControlBindings.AddBinding(_continuousMotion, x => x.Checked, viewModel, x => x.IsContinousMotionSteamRecordingEnabled);
            ControlBindings.AddBinding(_continuousEvents, x => x.Checked, viewModel, x => x.IsContinousEventStreamRecordingEnabled);
            ControlBindings.AddBinding(_continuousVca, x => x.Checked, viewModel, x => x.IsContinousVcaStreamRecordingEnabled);

            ControlBindings.AddBinding(_alertVideo, x => x.Checked, viewModel, x => x.IsAlertVideoStreamRecordingEnabled);
            ControlBindings.AddBinding(_alertLimitFrameRate, x => x.Checked, viewModel, x => x.IsAlertLimitFrameRateEnabled);
            // Whether the alert limit can be switched on is decided by the model's
            // CanAlertLimitFrameRateBeEnabled and not by any checkbox on this page.
            ControlBindings.AddOneWayBinding(_alertLimitFrameRate, x => x.Enabled, viewModel, x => x.CanAlertLimitFrameRateBeEnabled);
            ControlBindings.AddBinding(_alertFrameRateLimit, x => x.Value, viewModel, x => x.AlertFrameRateLimit, ToDecimal, ToDouble);
            ControlBindings.AddOneWayBinding(_alertFrameRateLimit, x => x.Enabled, viewModel, x => x.IsAlertLimitFrameRateEnabled);
            ControlBindings.AddBinding(_alertAudio, x => x.Checked, viewModel, x => x.IsAlertAudioStreamRecordingEnabled);
            ControlBindings.AddBinding(_motionTriggersAlert, x => x.Checked, viewModel, x => x.IsDetectedMotionTriggersAlertEnabled);
            // The interval is an int in the model. The decimal from the box is truncated by the
            // cast, and the box's Maximum of int.MaxValue keeps it within int range.
            ControlBindings.AddBinding(_postRecordingInterval, x => x.Value, viewModel, x => x.PostRecordingInterval, x => (decimal)x, x => (int)x);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer container and everything registered in it before the base
                // control disposes itself.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _panel;
        private TextBox _title;
        private CheckBox _continuousVideo;
        private CheckBox _continuousLimitFrameRate;
        private NumericUpDown _continuousFrameRateLimit;
        private CheckBox _continuousAudio;
        private CheckBox _continuousMotion;
        private CheckBox _continuousEvents;
        private CheckBox _continuousVca;
        private CheckBox _alertVideo;
        private CheckBox _alertLimitFrameRate;
        private NumericUpDown _alertFrameRateLimit;
        private CheckBox _alertAudio;
        private CheckBox _motionTriggersAlert;
        private NumericUpDown _postRecordingInterval;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _title = new TextBox { Name = "_title", Width = 300 };
            _continuousVideo = new CheckBox { AutoSize = true, Name = "_continuousVideo", Text = "Record video continuously" };
            _continuousLimitFrameRate = new CheckBox { AutoSize = true, Name = "_continuousLimitFrameRate", Text = "Limit frame rate" };
            _continuousFrameRateLimit = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000, Name = "_continuousFrameRateLimit", Width = 100 };
            _continuousAudio = new CheckBox { AutoSize = true, Name = "_continuousAudio", Text = "Record audio continuously" };
            _continuousMotion = new CheckBox { AutoSize = true, Name = "_continuousMotion", Text = "Record motion data continuously" };
            _continuousEvents = new CheckBox { AutoSize = true, Name = "_continuousEvents", Text = "Record events continuously" };
            _continuousVca = new CheckBox { AutoSize = true, Name = "_continuousVca", Text = "Record video analytics continuously" };
            _alertVideo = new CheckBox { AutoSize = true, Name = "_alertVideo", Text = "Record video on alert" };
            _alertLimitFrameRate = new CheckBox { AutoSize = true, Name = "_alertLimitFrameRate", Text = "Limit frame rate on alert" };
            _alertFrameRateLimit = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000, Name = "_alertFrameRateLimit", Width = 100 };
            _alertAudio = new CheckBox { AutoSize = true, Name = "_alertAudio", Text = "Record audio on alert" };
            _motionTriggersAlert = new CheckBox { AutoSize = true, Name = "_motionTriggersAlert", Text = "Detected motion triggers alert" };
            _postRecordingInterval = new NumericUpDown { Maximum = int.MaxValue, Name = "_postRecordingInterval", Width = 100 };
            _panel.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Title" });
            _panel.Controls.Add(_title);
            _panel.Controls.Add(_continuousVideo);
            _panel.Controls.Add(_continuousLimitFrameRate);
            _panel.Controls.Add(_continuousFrameRateLimit);
            _panel.Controls.Add(_continuousAudio);
            _panel.Controls.Add(_continuousMotion);
            _panel.Controls.Add(_continuousEvents);
            _panel.Controls.Add(_continuousVca);
            _panel.Controls.Add(_alertVideo);
            _panel.Controls.Add(_alertLimitFrameRate);
            _panel.Controls.Add(_alertFrameRateLimit);
            _panel.Controls.Add(_alertAudio);
            _panel.Controls.Add(_motionTriggersAlert);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Post-recording interval (s)" });
            _panel.Controls.Add(_postRecordingInterval);
            // 
            // RecordingProfileDetailView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Name = "RecordingProfileDetailView";
            Size = new System.Drawing.Size(420, 560);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
