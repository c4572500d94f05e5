/*
 * Edge playback page of a channel. Five three-state check boxes map nullable booleans through
 * ToCheckState and FromCheckState, so a null option stays distinct from false. A list of port
 * options and a port text box follow, and the port box is enabled only for the custom option.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The edge recording page of a channel: its playback options and the port it is read from.
    /// Options are three-state, the middle state leaving the device's own setting.
    /// </summary>
    public class EdgeDetailView : CscXtraView
    {
        public EdgeDetailView()
        {
            InitializeComponent();
            ViewModelType = typeof(EdgeDetailViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
            // The port option list is filled once, from every EdgePortOption value, and is not
            // emptied on unbinding.
            _portOption.DataSource = Enum.GetValues(typeof(EdgeDetailViewModel.EdgePortOption));
        }

        /// <summary>
        /// null maps to Indeterminate, true to Checked and false to Unchecked; FromCheckState below
        /// is the exact inverse, so a round trip never changes the value.
        /// </summary>
        private static CheckState ToCheckState(bool? value) => value == null ? CheckState.Indeterminate : value.Value ? CheckState.Checked : CheckState.Unchecked;

        private static bool? FromCheckState(CheckState value) => value == CheckState.Indeterminate ? (bool?)null : value == CheckState.Checked;

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (EdgeDetailViewModel)ViewModel;

            // The same converter pair serves all five options, so each box's three states mean the
            // same thing.
            ControlBindings.AddBinding(_adjustTime, x => x.CheckState, viewModel, x => x.AdjustTime, ToCheckState, FromCheckState);
            ControlBindings.AddBinding(_rateControl, x => x.CheckState, viewModel, x => x.RateControl, ToCheckState, FromCheckState);
            ControlBindings.AddBinding(_trustTimestamp, x => x.CheckState, viewModel, x => x.TrustTimestamp, ToCheckState, FromCheckState);
            ControlBindings.AddBinding(_immediatePlay, x => x.CheckState, viewModel, x => x.ImmediatePlay, ToCheckState, FromCheckState);
            ControlBindings.AddBinding(_overridePort, x => x.CheckState, viewModel, x => x.OverridePort, ToCheckState, FromCheckState);
            // A selection that is not an EdgePortOption keeps the current option.
            ControlBindings.AddBinding(_portOption, x => x.SelectedItem, viewModel, x => x.PortOption,
                x => x, x => x is EdgeDetailViewModel.EdgePortOption option ? option : viewModel.PortOption);
            // A null port shows as empty text. Text that is not a whole number, empty text
            // included, writes null: "8080" gives 8080, and "80a" clears the port.
            ControlBindings.AddBinding(_port, x => x.Text, viewModel, x => x.Port,
                x => x?.ToString() ?? string.Empty, x => int.TryParse(x, out var port) ? port : (int?)null);
            // A port of its own is typed only for the custom option.
            ControlBindings.AddOneWayBinding(_port, x => x.Enabled, viewModel, x => x.PortOption, x => x == EdgeDetailViewModel.EdgePortOption.Custom);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings, so a later view model is bound from scratch.
            ControlBindings.Clear();
        }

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
        private CheckBox _adjustTime;
        private CheckBox _rateControl;
        private CheckBox _trustTimestamp;
        private CheckBox _immediatePlay;
        private CheckBox _overridePort;
        private ComboBox _portOption;
        private TextBox _port;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _adjustTime = new CheckBox { AutoSize = true, Name = "_adjustTime", Text = "Adjust time", ThreeState = true };
            _rateControl = new CheckBox { AutoSize = true, Name = "_rateControl", Text = "Rate control", ThreeState = true };
            _trustTimestamp = new CheckBox { AutoSize = true, Name = "_trustTimestamp", Text = "Trust timestamp", ThreeState = true };
            _immediatePlay = new CheckBox { AutoSize = true, Name = "_immediatePlay", Text = "Immediate play", ThreeState = true };
            _overridePort = new CheckBox { AutoSize = true, Name = "_overridePort", Text = "Override port", ThreeState = true };
            _portOption = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_portOption", Width = 160 };
            _port = new TextBox { Name = "_port", Width = 120 };
            _panel.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(_adjustTime);
            _panel.Controls.Add(_rateControl);
            _panel.Controls.Add(_trustTimestamp);
            _panel.Controls.Add(_immediatePlay);
            _panel.Controls.Add(_overridePort);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Port" });
            _panel.Controls.Add(_portOption);
            _panel.Controls.Add(_port);
            // 
            // EdgeDetailView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Name = "EdgeDetailView";
            Size = new System.Drawing.Size(400, 300);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
