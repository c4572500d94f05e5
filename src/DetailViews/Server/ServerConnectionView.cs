/*
 * Edits a server's connection settings in a two-column table, with captions on the left and
 * editors on the right, bound to a ServerConnectionViewModel. The constructor creates the editors,
 * adds one row per editor through AddRow, and subscribes to the binding events. Port editors are
 * integer spin edits limited to 0–65535. BindPort converts between their decimal EditValue and the
 * model's int ports. Buttons run the model's commands. An error manager registered last shows
 * validation errors on the editors, and unbinding clears everything.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The server's connection page: address and ports on the local network and from the
    /// internet, HTTPS with its certificate, multicast, SNMP and RTSP, the network the server
    /// belongs to, and a connection test. Bound to a <see cref="ServerConnectionViewModel"/>.
    /// </summary>
    public class ServerConnectionView : CscXtraView
    {
        private readonly TableLayoutPanel _table;
        private readonly TextEdit _serverIp;
        private readonly SpinEdit _serverVmsPort;
        private readonly SpinEdit _serverHttpPort;
        private readonly SpinEdit _serverHttpsPort;
        private readonly SpinEdit _internetVmsPort;
        private readonly SpinEdit _internetHttpPort;
        private readonly SpinEdit _internetHttpsPort;
        private readonly CheckEdit _enableHttps;
        private readonly SimpleButton _selectSslCertificate;
        private readonly CheckEdit _enableMulticastMode;
        private readonly TextEdit _snmpCommunity;
        private readonly SpinEdit _snmpPort;
        private readonly SpinEdit _rtspPort;
        private readonly SimpleButton _changeNetwork;
        private readonly SimpleButton _testConnection;

        public ServerConnectionView()
        {
            // Column 0 sizes to the widest caption, and column 1 takes all of the remaining width.
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            _serverIp = new TextEdit { Name = "_serverIp" };
            _serverVmsPort = NewPortEdit("_serverVmsPort");
            _serverHttpPort = NewPortEdit("_serverHttpPort");
            _serverHttpsPort = NewPortEdit("_serverHttpsPort");
            _internetVmsPort = NewPortEdit("_internetVmsPort");
            _internetHttpPort = NewPortEdit("_internetHttpPort");
            _internetHttpsPort = NewPortEdit("_internetHttpsPort");
            _enableHttps = new CheckEdit { Name = "_enableHttps", Text = "Enable HTTPS" };
            _selectSslCertificate = new SimpleButton { Name = "_selectSslCertificate", Text = "Certificate..." };
            _enableMulticastMode = new CheckEdit { Name = "_enableMulticastMode", Text = "Multicast" };
            _snmpCommunity = new TextEdit { Name = "_snmpCommunity" };
            _snmpPort = NewPortEdit("_snmpPort");
            _rtspPort = NewPortEdit("_rtspPort");
            _changeNetwork = new SimpleButton { Name = "_changeNetwork", Text = "Network..." };
            _testConnection = new SimpleButton { Name = "_testConnection", Text = "Test connection" };

            // Layout is suspended while the rows are added and resumed without an immediate layout
            // pass.
            SuspendLayout();
            AddRow("Server address", _serverIp);
            AddRow("VMS port", _serverVmsPort);
            AddRow("HTTP port", _serverHttpPort);
            AddRow("HTTPS port", _serverHttpsPort);
            AddRow("Internet VMS port", _internetVmsPort);
            AddRow("Internet HTTP port", _internetHttpPort);
            AddRow("Internet HTTPS port", _internetHttpsPort);
            AddRow(string.Empty, _enableHttps);
            AddRow(string.Empty, _selectSslCertificate);
            AddRow(string.Empty, _enableMulticastMode);
            AddRow("SNMP community", _snmpCommunity);
            AddRow("SNMP port", _snmpPort);
            AddRow("RTSP port", _rtspPort);
            AddRow(string.Empty, _changeNetwork);
            AddRow(string.Empty, _testConnection);
            Controls.Add(_table);
            Name = "ServerConnectionView";
            ResumeLayout(false);

            ViewModelType = typeof(ServerConnectionViewModel);
            ViewModelBinding += ServerConnectionView_ViewModelBinding;
            ViewModelUnbinding += ServerConnectionView_ViewModelUnbinding;
        }

        /// <summary>
        /// The range 0–65535 is the full TCP/UDP port range. IsFloatValue false limits the spin
        /// edit to whole numbers.
        /// </summary>
        private static SpinEdit NewPortEdit(string name)
        {
            var edit = new SpinEdit { Name = name };
            edit.Properties.MinValue = 0;
            edit.Properties.MaxValue = 65535;
            edit.Properties.IsFloatValue = false;
            return edit;
        }

        /// <summary>
        /// RowCount++ returns the old count as the new row's index. The first call uses row 0 and
        /// leaves RowCount at 1. Rows with no caption still get a label, so every editor stays in
        /// column 1.
        /// </summary>
        private void AddRow(string caption, Control editor)
        {
            var row = _table.RowCount++;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            // Buttons keep their natural size, while the other editors stretch across their cell.
            if (editor is SimpleButton)
                editor.AutoSize = true;
            else
                editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
        }

        /// <summary>
        /// The model's int is shown as a decimal. On the way back, Convert.ToInt32 turns a null
        /// EditValue into 0, and a decimal is rounded to the nearest integer.
        /// </summary>
        private void BindPort(SpinEdit edit, ServerConnectionViewModel viewModel, System.Linq.Expressions.Expression<Func<ServerConnectionViewModel, int>> property)
        {
            ControlBindings.AddBinding(edit, x => x.EditValue, viewModel, property,
                x => (decimal)x, x => Convert.ToInt32(x));
        }

        private void ServerConnectionView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ServerConnectionViewModel)ViewModel;

            // Any EditValue that is not a string reaches the model as null.
            ControlBindings.AddBinding(_serverIp, x => x.EditValue, viewModel, x => x.ServerIp,
                x => x, x => x as string);
            BindPort(_serverVmsPort, viewModel, x => x.ServerVmsPort);
            BindPort(_serverHttpPort, viewModel, x => x.ServerHttpPort);
            BindPort(_serverHttpsPort, viewModel, x => x.ServerHttpsPort);
            BindPort(_internetVmsPort, viewModel, x => x.InternetVmsPort);
            BindPort(_internetHttpPort, viewModel, x => x.InternetHttpPort);
            BindPort(_internetHttpsPort, viewModel, x => x.InternetHttpsPort);
            ControlBindings.AddBinding(_enableHttps, x => x.Checked, viewModel, x => x.EnableHttps);
            // The certificate, network and test buttons run the model's commands. The button state
            // follows each command as handled by AddCommandBinding.
            ControlBindings.AddCommandBinding(_selectSslCertificate, viewModel.SelectSslCertificateCommand);
            ControlBindings.AddBinding(_enableMulticastMode, x => x.Checked, viewModel, x => x.EnableMulticastMode);
            ControlBindings.AddBinding(_snmpCommunity, x => x.EditValue, viewModel, x => x.SnmpCommunity,
                x => x, x => x as string);
            BindPort(_snmpPort, viewModel, x => x.SnmpPort);
            BindPort(_rtspPort, viewModel, x => x.RtspPort);
            ControlBindings.AddCommandBinding(_changeNetwork, viewModel.ChangeNetworkCommand);
            ControlBindings.AddCommandBinding(_testConnection, viewModel.TestConnectionCommand);

            // Shows the view model's validation errors, such as an invalid port, on the editors.
            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void ServerConnectionView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes all bindings, the command bindings and the error manager.
            ControlBindings.Clear();
        }
    }
}
