/*
 * Builds the device-discovery form in code and binds it to a FindDevicesViewModel. Text boxes,
 * radio buttons and enabled states follow view-model properties, and the buttons run its commands.
 * The adapter checklist is rebuilt from the view model whenever that list changes, and user checks
 * are written back by row index. A flag keeps checks raised during a rebuild from being written
 * back.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.FindDevices
{
    /// <summary>
    /// Asks where to look for devices: the server that scans, then its network adapters, an
    /// address range or only the devices attached to it, with the credentials and ports to try.
    /// </summary>
    public class FindDevicesView : CscXtraView, IDialogView
    {
        /// <summary>
        /// True only while UpdateAdapters refills the checklist, so any ItemCheck raised during the
        /// refill is not written back to the view model.
        /// </summary>
        private bool _isUpdatingAdapters;

        public FindDevicesView(FindDevicesViewModel viewModel)
        {
            // ViewModel is assigned last, after every handler is attached, so any binding it
            // triggers finds them in place.
            InitializeComponent();
            ViewModelType = typeof(FindDevicesViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
            _networkAdapters.ItemCheck += _networkAdapters_ItemCheck;
            _isScanNetworkAdapter.Click += ScanKind_Click;
            _isScanIpRange.Click += ScanKind_Click;
            _isScanAttachedDevicesOnly.Click += ScanKind_Click;
            ViewModel = viewModel;
        }

        #region IDialogView Members

        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        #endregion

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (FindDevicesViewModel)ViewModel;

            ControlBindings.AddOneWayBinding(_server, x => x.Text, viewModel, x => x.ServerTitle);
            ControlBindings.AddCommandBinding(_changeServer, viewModel, x => x.ChangeServerCommand);

            // The radio buttons have AutoCheck off and are bound one way, so they show only the
            // view model's state, and ScanKind_Click is the one place that changes it.
            ControlBindings.AddOneWayBinding(_isScanNetworkAdapter, x => x.Checked, viewModel, x => x.IsScanNetworkAdapter);
            ControlBindings.AddOneWayBinding(_isScanIpRange, x => x.Checked, viewModel, x => x.IsScanIpRange);
            ControlBindings.AddOneWayBinding(_isScanAttachedDevicesOnly, x => x.Checked, viewModel, x => x.IsScanAttachedDevicesOnly);
            // The adapter list and the two address boxes are enabled only while their own kind of
            // scan is chosen.
            ControlBindings.AddOneWayBinding(_networkAdapters, x => x.Enabled, viewModel, x => x.IsScanNetworkAdapter);
            ControlBindings.AddBinding(_fromIp, x => x.Text, viewModel, x => x.FromIp);
            ControlBindings.AddBinding(_toIp, x => x.Text, viewModel, x => x.ToIp);
            ControlBindings.AddOneWayBinding(_fromIp, x => x.Enabled, viewModel, x => x.IsScanIpRange);
            ControlBindings.AddOneWayBinding(_toIp, x => x.Enabled, viewModel, x => x.IsScanIpRange);
            ControlBindings.AddBinding(_credentials, x => x.Text, viewModel, x => x.Credentials);
            ControlBindings.AddBinding(_ports, x => x.Text, viewModel, x => x.Ports);

            ControlBindings.AddCommandBinding(_resetButton, viewModel, x => x.ResetCommand);
            ControlBindings.AddCommandBinding(_okButton, viewModel, x => x.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel, x => x.CancelCommand);

            // The handler is subscribed and the list is then filled once, because the view model
            // may already hold adapters before any change event.
            viewModel.NetworkAdapters.ListChanged += NetworkAdapters_ListChanged;
            UpdateAdapters();
        }

        /// <summary>
        /// Detaches the list handler first, so later changes on the old view model cannot refill
        /// this view, then clears the bindings and empties the checklist.
        /// </summary>
        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            ((FindDevicesViewModel)ViewModel).NetworkAdapters.ListChanged -= NetworkAdapters_ListChanged;
            ControlBindings.Clear();
            _networkAdapters.Items.Clear();
        }

        private void NetworkAdapters_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateAdapters();
        }

        /// <summary>
        /// Lists the adapters, checked as the view model selects them.
        /// </summary>
        private void UpdateAdapters()
        {
            // The flag is cleared in finally, so an exception while listing adapters cannot leave
            // later user checks ignored.
            _isUpdatingAdapters = true;
            try
            {
                _networkAdapters.BeginUpdate();
                // The list is rebuilt whole on every change, so row positions match the view-model
                // indices that _networkAdapters_ItemCheck relies on.
                _networkAdapters.Items.Clear();
                foreach (var adapter in ((FindDevicesViewModel)ViewModel).NetworkAdapters)
                {
                    _networkAdapters.Items.Add(adapter.Value, adapter.IsSelected);
                }
            }
            finally
            {
                _networkAdapters.EndUpdate();
                _isUpdatingAdapters = false;
            }
        }

        /// <summary>
        /// The radio button clicked picks the one kind of scan in the view model; the buttons only show
        /// it (checking themselves, the one clicked was unchecked by the bindings' refresh in between).
        /// </summary>
        private void ScanKind_Click(object sender, EventArgs e)
        {
            var viewModel = (FindDevicesViewModel)ViewModel;
            viewModel.IsScanNetworkAdapter = sender == _isScanNetworkAdapter;
            viewModel.IsScanIpRange = sender == _isScanIpRange;
            viewModel.IsScanAttachedDevicesOnly = sender == _isScanAttachedDevicesOnly;
        }

        private void _networkAdapters_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Nothing is written back during a rebuild or while IsBound is false.
            if (_isUpdatingAdapters || !IsBound)
            {
                return;
            }

            var adapters = ((FindDevicesViewModel)ViewModel).NetworkAdapters;
            // ItemCheck fires before the check state changes, so e.NewValue gives the new choice.
            // The index guard skips a row the view model no longer has.
            if (e.Index < adapters.Count)
            {
                adapters[e.Index].IsSelected = e.NewValue == CheckState.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components covers only designer components; base.Dispose disposes the child
                // controls.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel _panel;
        private FlowLayoutPanel _footer;
        private TextBox _server;
        private Button _changeServer;
        private RadioButton _isScanNetworkAdapter;
        private CheckedListBox _networkAdapters;
        private RadioButton _isScanIpRange;
        private TextBox _fromIp;
        private TextBox _toIp;
        private RadioButton _isScanAttachedDevicesOnly;
        private TextBox _credentials;
        private TextBox _ports;
        private Button _resetButton;
        private Button _okButton;
        private Button _cancelButton;

        /// <summary>
        /// The panel stacks the fields top to bottom and scrolls. The footer flows right to left,
        /// so Cancel, added first, sits at the right edge. The fill panel is added before the
        /// bottom footer, so the footer is docked first and the panel takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _footer = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Name = "_footer", Padding = new Padding(6) };
            _server = new TextBox { Name = "_server", ReadOnly = true, Width = 300 };
            _changeServer = new Button { AutoSize = true, Name = "_changeServer", Text = "..." };
            _isScanNetworkAdapter = new RadioButton { AutoCheck = false, AutoSize = true, Name = "_isScanNetworkAdapter", TabStop = true, Text = "Scan network adapters" };
            _networkAdapters = new CheckedListBox { CheckOnClick = true, Height = 90, Name = "_networkAdapters", Width = 360 };
            _isScanIpRange = new RadioButton { AutoCheck = false, AutoSize = true, Name = "_isScanIpRange", TabStop = true, Text = "Scan address range" };
            _fromIp = new TextBox { Name = "_fromIp", Width = 160 };
            _toIp = new TextBox { Name = "_toIp", Width = 160 };
            _isScanAttachedDevicesOnly = new RadioButton { AutoCheck = false, AutoSize = true, Name = "_isScanAttachedDevicesOnly", TabStop = true, Text = "Attached devices only" };
            _credentials = new TextBox { Name = "_credentials", Width = 360 };
            _ports = new TextBox { Name = "_ports", Width = 360 };
            _resetButton = new Button { AutoSize = true, Name = "_resetButton", TabIndex = 0, Text = "Reset" };
            _okButton = new Button { AutoSize = true, Name = "_okButton", TabIndex = 1, Text = "OK" };
            _cancelButton = new Button { AutoSize = true, Name = "_cancelButton", TabIndex = 2, Text = "Cancel" };
            _panel.SuspendLayout();
            _footer.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Server" });
            _panel.Controls.Add(_server);
            _panel.Controls.Add(_changeServer);
            _panel.Controls.Add(_isScanNetworkAdapter);
            _panel.Controls.Add(_networkAdapters);
            _panel.Controls.Add(_isScanIpRange);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "From" });
            _panel.Controls.Add(_fromIp);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "To" });
            _panel.Controls.Add(_toIp);
            _panel.Controls.Add(_isScanAttachedDevicesOnly);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Credentials" });
            _panel.Controls.Add(_credentials);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Ports" });
            _panel.Controls.Add(_ports);
            _footer.Controls.Add(_cancelButton);
            _footer.Controls.Add(_okButton);
            _footer.Controls.Add(_resetButton);
            // 
            // FindDevicesView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Controls.Add(_footer);
            Name = "FindDevicesView";
            Size = new System.Drawing.Size(420, 560);
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
