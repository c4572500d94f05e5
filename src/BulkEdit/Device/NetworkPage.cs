/*
 * A bulk-edit page for the network settings of several devices. The constructor builds the
 * controls and names NetworkPageDetailViewModel as the view model type. Bindings are made only
 * when ViewModelBinding fires, once a view model is set. Each editor is bound two-way to one view
 * model property, and the text boxes also show whether their value was edited.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    /// <summary>
    /// Host, port, secure connection, user name and password for the selected devices; an empty
    /// box stands for values that differ between them.
    /// </summary>
    public class NetworkPage : DetailPageView
    {
        private CscTableLayoutPanel _table;
        private CscTextBox _host;
        private CscTextBox _port;
        private CscCheckBox _secure;
        private CscTextBox _username;
        private CscTextBox _password;

        public NetworkPage()
        {
            InitializeComponent();

            ViewModelType = typeof(NetworkPageDetailViewModel);
            // ViewModel is only cast and used inside this handler, so the bindings are made once
            // the base view has a view model to bind to.
            ViewModelBinding += NetworkPage_ViewModelBinding;
        }

        private void NetworkPage_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (NetworkPageDetailViewModel)ViewModel;

            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host,
                x => x, x => x as string);
            ControlBindings.BindIsChanged(_host.TextEdit, viewModel, x => x.Host);

            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port,
                x => x, x => int.TryParse(Convert.ToString(x), out var port) ? port : (int?)null);
            ControlBindings.BindIsChanged(_port.TextEdit, viewModel, x => x.Port);

            // The secure box has no changed marker. Any edit value that is not a bool, such as an
            // empty one, reaches IsSecure as null.
            ControlBindings.AddBinding(_secure.CheckEdit, x => x.EditValue, viewModel, x => x.IsSecure,
                x => x, x => x as bool?);

            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username,
                x => x, x => x as string);
            ControlBindings.BindIsChanged(_username.TextEdit, viewModel, x => x.Username);

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password,
                x => x, x => x as string);
            ControlBindings.BindIsChanged(_password.TextEdit, viewModel, x => x.Password);
        }

        /// <summary>
        /// The password box masks its text with '*' and shows "Not changed" while it is empty,
        /// matching Load, which always sets Password to null.
        /// </summary>
        private void InitializeComponent()
        {
            _table = new CscTableLayoutPanel();
            _host = new CscTextBox();
            _port = new CscTextBox();
            _secure = new CscCheckBox();
            _username = new CscTextBox();
            _password = new CscTextBox();
            _table.SuspendLayout();
            SuspendLayout();

            Header.IsButtonVisible = false;
            Header.Text = "Network";

            _table.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _table.Location = new System.Drawing.Point(0, 28);
            _table.Size = new System.Drawing.Size(431, 200);
            _table.ColumnCount = 1;
            _table.Controls.Add(_host, 0, 0);
            _table.Controls.Add(_port, 0, 1);
            _table.Controls.Add(_secure, 0, 2);
            _table.Controls.Add(_username, 0, 3);
            _table.Controls.Add(_password, 0, 4);
            _table.Name = "_table";

            InitializeBox(_host, "_host", "Host");
            InitializeBox(_port, "_port", "Port");
            InitializeBox(_username, "_username", "User name");
            InitializeBox(_password, "_password", "Password");
            _password.TextEditProperties.PasswordChar = '*';
            _password.TextEditProperties.NullText = "Not changed";

            _secure.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _secure.Caption = "Secure connection";
            _secure.CheckEditProperties.AllowGrayed = true;
            _secure.Name = "_secure";

            Controls.Add(_table);
            Name = "NetworkPage";
            Size = new System.Drawing.Size(431, 240);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Gives each of the four text boxes the same anchoring, maximum editor width, caption and
        /// control name.
        /// </summary>
        private static void InitializeBox(CscTextBox box, string name, string caption)
        {
            box.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            box.EditMaximumSize = new System.Drawing.Size(380, 0);
            box.Caption = caption;
            box.Name = name;
        }
    }
}
