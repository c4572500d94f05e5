/*
 * Builds and binds the video sharing settings page, one table row per setting. InitializeComponent
 * creates the controls and lays them out in a three-column table through AddRow. Nothing is bound
 * until a VideoSharingServiceConfigurationViewModel is attached: View_ViewModelBinding then fills
 * the sharing mode list and binds every editor, and View_ViewModelUnbinding drops all bindings and
 * empties that list. The five time boxes are edited as text and converted to and from TimeSpan by
 * FormatTimeSpan and ParseTimeSpan.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// The server's video sharing page: how links are shared (mode, public address), what a shared
    /// link requires (e-mail validation, access code), what it allows, the timings and the mail
    /// templates.
    /// </summary>
    public class VideoSharingServiceConfigurationView : CscXtraView
    {
        public VideoSharingServiceConfigurationView()
        {
            InitializeComponent();
            // The base class is told which view model type this page takes. Bindings are made only
            // when a view model is attached and removed when it is detached, through the two
            // handlers subscribed below.
            ViewModelType = typeof(VideoSharingServiceConfigurationViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        /// <summary>
        /// The caption of the access code option, also named by the cyber security checks.
        /// </summary>
        public static string GetRequireCodeCaption => "Require access code";

        /// <summary>
        /// The caption of the e-mail validation option, also named by the cyber security checks.
        /// </summary>
        public static string GetRequireEmailCaption => "Require e-mail validation";

        /// <summary>
        /// Uses the invariant "c" form of TimeSpan, [-][d.]hh:mm:ss[.fffffff], which ParseTimeSpan
        /// reads back. For example, one day and two and a half hours shows as "1.02:30:00".
        /// </summary>
        private static string FormatTimeSpan(TimeSpan value) => value.ToString();

        /// <summary>
        /// A time typed as [d.]hh:mm[:ss]; text that does not parse keeps the previous value.
        /// </summary>
        private static Func<string, TimeSpan> ParseTimeSpan(Func<TimeSpan> current)
        {
            // The fallback is read when the text is converted, not when the binding is made, so it
            // is always the view model's current value. For example, "0:45" gives 45 minutes,
            // while "abc" or an empty box returns the unchanged current value, so the edit is
            // dropped.
            return text => TimeSpan.TryParse(text, out var value) ? value : current();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of any other type is attached.
            var viewModel = (VideoSharingServiceConfigurationViewModel)ViewModel;

            // The list is filled before its SelectedItem is bound, so the current mode can be
            // selected among the items.
            _sharingMode.DataSource = viewModel.SharingModes;
            ControlBindings.AddBinding(_sharingMode, x => x.SelectedItem, viewModel, x => x.SharingMode,
                x => x, x => x is VideoSharingServiceConfiguration.SharingMode mode ? mode : viewModel.SharingMode);
            ControlBindings.AddBinding(_serviceUrl, x => x.Text, viewModel, x => x.ServiceUrl);
            // The address box can be edited only in the public address mode. In every other mode
            // it stays visible but disabled.
            ControlBindings.AddOneWayBinding(_serviceUrl, x => x.Enabled, viewModel, x => x.SharingMode, x => x == VideoSharingServiceConfiguration.SharingMode.VsServicePublicUrl);
            ControlBindings.AddOneWayBinding(_cloudStatus, x => x.Text, viewModel, x => x.CloudConnectionStatus);
            ControlBindings.AddCommandBinding(_configureCloud, viewModel, x => x.ConfigureCloudCommand);

            ControlBindings.AddBinding(_isEmailRequired, x => x.Checked, viewModel, x => x.IsEmailRequired);
            ControlBindings.AddBinding(_isCodeRequired, x => x.Checked, viewModel, x => x.IsCodeRequired);
            ControlBindings.AddBinding(_isDownloadAllowed, x => x.Checked, viewModel, x => x.IsDownloadAllowed);
            // The view model holds only the mail server id. The box shows that server's title from
            // the session's cache, or an empty string when there is no session or the server is
            // not cached. The box is read-only, so the id is changed only through the select
            // button.
            ControlBindings.AddOneWayBinding(_mailServer, x => x.Text, viewModel, x => x.MailServerId,
                x => Globals.CurrentSession?.DataReader.GetCachedItem<CentralServer.MailServer>(x)?.Title ?? string.Empty);
            ControlBindings.AddCommandBinding(_selectMailServer, viewModel, x => x.SelectMailServerCommand);

            // Each time box pairs FormatTimeSpan with a ParseTimeSpan bound to its own property,
            // so text that does not parse restores that property's value and no other.
            ControlBindings.AddBinding(_sessionExpirationTime, x => x.Text, viewModel, x => x.SessionExpirationTime, FormatTimeSpan, ParseTimeSpan(() => viewModel.SessionExpirationTime));
            ControlBindings.AddBinding(_maxSharingTime, x => x.Text, viewModel, x => x.MaxSharingTime, FormatTimeSpan, ParseTimeSpan(() => viewModel.MaxSharingTime));
            ControlBindings.AddBinding(_maxClipDuration, x => x.Text, viewModel, x => x.MaxClipDuration, FormatTimeSpan, ParseTimeSpan(() => viewModel.MaxClipDuration));
            ControlBindings.AddBinding(_codeExpirationTime, x => x.Text, viewModel, x => x.CodeExpirationTime, FormatTimeSpan, ParseTimeSpan(() => viewModel.CodeExpirationTime));
            ControlBindings.AddBinding(_nextCodeInterval, x => x.Text, viewModel, x => x.NextCodeInterval, FormatTimeSpan, ParseTimeSpan(() => viewModel.NextCodeInterval));

            ControlBindings.AddBinding(_linkSubjectTemplate, x => x.Text, viewModel, x => x.LinkSubjectTemplate);
            ControlBindings.AddBinding(_linkBodyTemplate, x => x.Text, viewModel, x => x.LinkBodyTemplate);
            ControlBindings.AddBinding(_codeSubjectTemplate, x => x.Text, viewModel, x => x.CodeSubjectTemplate);
            ControlBindings.AddBinding(_codeBodyTemplate, x => x.Text, viewModel, x => x.CodeBodyTemplate);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The bindings are cleared before the list is emptied, so the selection change that
            // follows no longer has a binding to reach the view model through.
            ControlBindings.Clear();
            _sharingMode.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds only non-control components. The controls in Controls are
                // disposed by the base call.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel _table;
        private ComboBox _sharingMode;
        private TextBox _serviceUrl;
        private Label _cloudStatus;
        private Button _configureCloud;
        private CheckBox _isEmailRequired;
        private CheckBox _isCodeRequired;
        private CheckBox _isDownloadAllowed;
        private TextBox _mailServer;
        private Button _selectMailServer;
        private TextBox _sessionExpirationTime;
        private TextBox _maxSharingTime;
        private TextBox _maxClipDuration;
        private TextBox _codeExpirationTime;
        private TextBox _nextCodeInterval;
        private TextBox _linkSubjectTemplate;
        private TextBox _linkBodyTemplate;
        private TextBox _codeSubjectTemplate;
        private TextBox _codeBodyTemplate;

        /// <summary>
        /// The check box captions come from the static caption properties, so the text shown
        /// matches the text those properties return. All rows are added between SuspendLayout and
        /// ResumeLayout, so the table is laid out once instead of once per row.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _table = new TableLayoutPanel();
            _sharingMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_sharingMode" };
            _serviceUrl = new TextBox { Name = "_serviceUrl" };
            _cloudStatus = new Label { AutoSize = true, Name = "_cloudStatus" };
            _configureCloud = new Button { AutoSize = true, Name = "_configureCloud", Text = "Configure cloud connection" };
            _isEmailRequired = new CheckBox { AutoSize = true, Name = "_isEmailRequired", Text = GetRequireEmailCaption };
            _isCodeRequired = new CheckBox { AutoSize = true, Name = "_isCodeRequired", Text = GetRequireCodeCaption };
            _isDownloadAllowed = new CheckBox { AutoSize = true, Name = "_isDownloadAllowed", Text = "Allow download" };
            _mailServer = new TextBox { Name = "_mailServer", ReadOnly = true };
            _selectMailServer = new Button { AutoSize = true, Name = "_selectMailServer", Text = "..." };
            _sessionExpirationTime = new TextBox { Name = "_sessionExpirationTime" };
            _maxSharingTime = new TextBox { Name = "_maxSharingTime" };
            _maxClipDuration = new TextBox { Name = "_maxClipDuration" };
            _codeExpirationTime = new TextBox { Name = "_codeExpirationTime" };
            _nextCodeInterval = new TextBox { Name = "_nextCodeInterval" };
            _linkSubjectTemplate = new TextBox { Name = "_linkSubjectTemplate" };
            _linkBodyTemplate = new TextBox { Name = "_linkBodyTemplate", Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
            _codeSubjectTemplate = new TextBox { Name = "_codeSubjectTemplate" };
            _codeBodyTemplate = new TextBox { Name = "_codeBodyTemplate", Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical };
            _table.SuspendLayout();
            SuspendLayout();
            // 
            // _table
            // 
            _table.AutoScroll = true;
            _table.ColumnCount = 3;
            _table.ColumnStyles.Add(new ColumnStyle());
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.ColumnStyles.Add(new ColumnStyle());
            _table.Dock = DockStyle.Fill;
            _table.Name = "_table";
            _table.Padding = new Padding(12);
            AddRow("Sharing mode", _sharingMode, null);
            AddRow("Service address", _serviceUrl, null);
            AddRow("Cloud connection", _cloudStatus, _configureCloud);
            AddRow(null, _isEmailRequired, null);
            AddRow(null, _isCodeRequired, null);
            AddRow(null, _isDownloadAllowed, null);
            AddRow("Mail server", _mailServer, _selectMailServer);
            AddRow("Session expiration time", _sessionExpirationTime, null);
            AddRow("Maximum sharing time", _maxSharingTime, null);
            AddRow("Maximum clip duration", _maxClipDuration, null);
            AddRow("Code expiration time", _codeExpirationTime, null);
            AddRow("Next code interval", _nextCodeInterval, null);
            AddRow("Link e-mail subject", _linkSubjectTemplate, null);
            AddRow("Link e-mail body", _linkBodyTemplate, null);
            AddRow("Code e-mail subject", _codeSubjectTemplate, null);
            AddRow("Code e-mail body", _codeBodyTemplate, null);
            // 
            // VideoSharingServiceConfigurationView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "VideoSharingServiceConfigurationView";
            Size = new System.Drawing.Size(600, 560);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// One row of the page: a caption, the editor filling the middle, an optional button.
        /// </summary>
        private void AddRow(string caption, Control editor, Control button)
        {
            // The post-increment returns the old count as the new row's index. The first call uses
            // row 0 and leaves RowCount at 1.
            var row = _table.RowCount++;
            // A default RowStyle is auto-sized, so each row is as tall as its tallest control, and
            // the multiline template boxes keep their height of 60.
            _table.RowStyles.Add(new RowStyle());
            // A null caption leaves column 0 empty. The three check boxes use this because their
            // own text is the caption.
            if (caption != null)
            {
                _table.Controls.Add(new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = caption }, 0, row);
            }

            // Column 1 is the only column sized by percentage, so the filling editor takes all the
            // width that the auto-sized caption and button columns leave.
            editor.Dock = DockStyle.Fill;
            _table.Controls.Add(editor, 1, row);
            if (button != null)
            {
                _table.Controls.Add(button, 2, row);
            }
        }

        #endregion
    }
}
