/*
 * Channel settings page built entirely in code: one scrollable, single-column table whose rows
 * come from three small factories and are added in a fixed order. When a ChannelDetailViewModel is
 * bound, each row is wired to a property. The recording configuration and storage rows share
 * helpers that pair a read-only id box with the command behind its button. Four check boxes each
 * edit a single flag of one RecordingStreamTypes value, and the edge rows appear only when the
 * view model reports edge support. The device title button works through a Click handler, outside
 * the bindings.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The channel's details page: title (with the title proposed from the device), passive mode
    /// and service connection, the recording configuration and storage of each stream, what the
    /// substream storage records, and the video-lost time. Bound to a
    /// <see cref="ChannelDetailViewModel"/>.
    /// </summary>
    public class ChannelDetailView : CscXtraView
    {
        private readonly CscXtraScrollableControl _container;
        private readonly CscTableLayoutPanel _table;
        private readonly CscTextBox _title;
        private readonly CscSimpleButton _useDeviceTitle;
        private readonly CscCheckBox _passiveMode;
        private readonly CscCheckBox _keepServiceConnection;
        private readonly CscIconEditBox _mainstreamRecordingConfig;
        private readonly CscIconEditBox _mainstreamStorage;
        private readonly CscIconEditBox _substreamRecordingConfig;
        private readonly CscIconEditBox _substreamStorage;
        private readonly CscCheckBox _substreamAudio;
        private readonly CscCheckBox _substreamVca;
        private readonly CscCheckBox _substreamMotion;
        private readonly CscCheckBox _substreamText;
        private readonly CscIconEditBox _edgeStreamRecordingConfig;
        private readonly CscIconEditBox _edgeStreamStorage;
        private readonly CscTextBox _videoLostTime;

        public ChannelDetailView()
        {
            // The table sits in a scrollable container; auto-sized and anchored left, right and
            // top, it grows with its rows and widens with the page, so a long page scrolls.
            _container = new CscXtraScrollableControl { Name = "_container", Dock = DockStyle.Fill };
            _table = new CscTableLayoutPanel { Name = "_table", AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            _title = NewTextBox("_title", "Title");
            // AutoSize keeps the button as wide as its caption, not stretched like the other rows.
            _useDeviceTitle = new CscSimpleButton { Name = "_useDeviceTitle", Text = "Use device title", AutoSize = true };
            _passiveMode = NewCheckBox("_passiveMode", "Passive mode");
            _keepServiceConnection = NewCheckBox("_keepServiceConnection", "Keep service connection");
            _mainstreamRecordingConfig = NewIconEditBox("_mainstreamRecordingConfig", "Mainstream recording configuration");
            _mainstreamStorage = NewIconEditBox("_mainstreamStorage", "Mainstream storage");
            _substreamRecordingConfig = NewIconEditBox("_substreamRecordingConfig", "Substream recording configuration");
            _substreamStorage = NewIconEditBox("_substreamStorage", "Substream storage");
            _substreamAudio = NewCheckBox("_substreamAudio", "Record audio in substream storage");
            _substreamVca = NewCheckBox("_substreamVca", "Record VCA in substream storage");
            _substreamMotion = NewCheckBox("_substreamMotion", "Record motion in substream storage");
            _substreamText = NewCheckBox("_substreamText", "Record text in substream storage");
            _edgeStreamRecordingConfig = NewIconEditBox("_edgeStreamRecordingConfig", "Edge recording configuration");
            _edgeStreamStorage = NewIconEditBox("_edgeStreamStorage", "Edge storage");
            _videoLostTime = NewTextBox("_videoLostTime", "Video lost time (s)");

            SuspendLayout();
            // Array order is row order: rows[i] goes to row i of the single column, so moving an
            // entry moves its row.
            var rows = new Control[]
            {
                _title, _useDeviceTitle, _passiveMode, _keepServiceConnection,
                _mainstreamRecordingConfig, _mainstreamStorage,
                _substreamRecordingConfig, _substreamStorage,
                _substreamAudio, _substreamVca, _substreamMotion, _substreamText,
                _edgeStreamRecordingConfig, _edgeStreamStorage,
                _videoLostTime
            };
            // RowCount comes from the array, so the table has exactly one row per control.
            _table.ColumnCount = 1;
            _table.RowCount = rows.Length;
            for (var i = 0; i < rows.Length; i++)
            {
                _table.Controls.Add(rows[i], 0, i);
            }
            _container.Controls.Add(_table);
            Controls.Add(_container);
            Name = "ChannelDetailView";
            ResumeLayout(false);

            // The handlers are hooked after the layout is built; UseDeviceTitle_Click writes to
            // the view model directly rather than through a binding.
            ViewModelType = typeof(ChannelDetailViewModel);
            _useDeviceTitle.Click += UseDeviceTitle_Click;
            ViewModelBinding += ChannelDetailView_ViewModelBinding;
            ViewModelUnbinding += ChannelDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Text row with its edit area capped at 380 pixels wide, stretched between left and right.
        /// </summary>
        private static CscTextBox NewTextBox(string name, string caption)
        {
            return new CscTextBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                Caption = caption,
                Name = name
            };
        }

        /// <summary>
        /// Check box row stretched between left and right, with no width cap.
        /// </summary>
        private static CscCheckBox NewCheckBox(string name, string caption)
        {
            return new CscCheckBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Caption = caption,
                Name = name
            };
        }

        /// <summary>
        /// Id row: a read-only box showing the chosen object, with a visible button that runs the
        /// select command bound later.
        /// </summary>
        private static CscIconEditBox NewIconEditBox(string name, string caption)
        {
            var box = new CscIconEditBox
            {
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                EditMaximumSize = new System.Drawing.Size(380, 0),
                Caption = caption,
                IsButtonVisible = true,
                Name = name
            };
            // Read-only, so the id changes only through the button's command, never by typing.
            box.IconTextEditProperties.ReadOnly = true;
            return box;
        }

        private void ChannelDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ChannelDetailViewModel)ViewModel;

            // Title, and the button that takes over the title proposed from the device.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title,
                x => x, x => x as string);
            // The title box turns read-only while IsTitleEditable is false; the device title
            // button is enabled only while a device title is available.
            ControlBindings.AddActionPropertyBinding(_title.TextEdit, viewModel, x => x.IsTitleEditable,
                (control, editable) => control.Properties.ReadOnly = !editable);
            ControlBindings.AddActionPropertyBinding(_useDeviceTitle, viewModel, x => x.IsDeviceTitleAvailable,
                (control, available) => control.Enabled = available);

            ControlBindings.AddBinding(_passiveMode.CheckEdit, x => x.Checked, viewModel, x => x.PassiveMode);
            ControlBindings.AddBinding(_keepServiceConnection.CheckEdit, x => x.Checked, viewModel, x => x.KeepServiceConnection);

            // Main, sub and edge streams each pair a configuration box with a storage box; only
            // the bound id property and the command differ.
            BindRecordingConfig(_mainstreamRecordingConfig, viewModel, x => x.MainstreamRecordingConfigId, viewModel.SelectRecordingConfigCommand);
            BindStorage(_mainstreamStorage, viewModel, x => x.MainstreamStorageId, viewModel.SelectStorageCommand);
            BindRecordingConfig(_substreamRecordingConfig, viewModel, x => x.SubstreamRecordingConfigId, viewModel.SelectSubstreamRecordingConfigCommand);
            BindStorage(_substreamStorage, viewModel, x => x.SubstreamStorageId, viewModel.SelectSubstreamStorageCommand);
            // Each check box toggles one flag of SubStreamStorageStreamTypes and leaves the other
            // flags as they are.
            BindStreamType(_substreamAudio, viewModel, RecordingStreamTypes.Audio);
            BindStreamType(_substreamVca, viewModel, RecordingStreamTypes.VCA);
            BindStreamType(_substreamMotion, viewModel, RecordingStreamTypes.Motion);
            BindStreamType(_substreamText, viewModel, RecordingStreamTypes.Text);

            // The edge stream is shown only when the channel can record on the edge.
            BindRecordingConfig(_edgeStreamRecordingConfig, viewModel, x => x.EdgeStreamRecordingConfigId, viewModel.SelectEdgeStreamRecordingConfigCommand);
            BindStorage(_edgeStreamStorage, viewModel, x => x.EdgeStreamStorageId, viewModel.SelectEdgeStreamStorageCommand);
            // Bound to the view itself, so one setter shows or hides both edge rows together.
            ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.IsEdgeRecordingSupported,
                (view, supported) => view._edgeStreamRecordingConfig.Visible = view._edgeStreamStorage.Visible = supported);

            // Typed text that is not a whole number keeps the current seconds: with 30 stored,
            // "45" writes 45, while "4x" or empty text writes 30 back.
            ControlBindings.AddBinding(_videoLostTime.TextEdit, x => x.EditValue, viewModel, x => x.VideoLostTimeSeconds,
                x => x, x => int.TryParse(Convert.ToString(x), out var seconds) ? seconds : viewModel.VideoLostTimeSeconds);

            // Shows the view model's validation errors on the bound editors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void ChannelDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made on binding, so nothing still writes into a view model that
            // is no longer shown.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Copies the title proposed from the device into the title.
        /// </summary>
        private void UseDeviceTitle_Click(object sender, EventArgs e)
        {
            // The type test also covers the case where no view model is bound; the flag is the
            // same one that drives the button's Enabled binding.
            if (ViewModel is ChannelDetailViewModel viewModel && viewModel.IsDeviceTitleAvailable)
                viewModel.Title = viewModel.ProposedTitle;
        }

        /// <summary>
        /// Shows the recording configuration named by the id property and binds the box's button to
        /// the command that picks another one.
        /// </summary>
        private void BindRecordingConfig(CscIconEditBox box, ChannelDetailViewModel viewModel,
            Expression<Func<ChannelDetailViewModel, int>> property, ICommand command)
        {
            ControlBindings.BindCsObjectId(box.CscIconTextEditButton.IconTextEdit, viewModel, property, CSObjectTypes.RecordingConfig);
            ControlBindings.AddCommandBinding(box.CscIconTextEditButton.SimpleButton, command);
        }

        /// <summary>
        /// Same pairing as BindRecordingConfig, but the id is shown as a server storage.
        /// </summary>
        private void BindStorage(CscIconEditBox box, ChannelDetailViewModel viewModel,
            Expression<Func<ChannelDetailViewModel, int>> property, ICommand command)
        {
            ControlBindings.BindServerStorageId(box.CscIconTextEditButton.IconTextEdit, viewModel, property);
            ControlBindings.AddCommandBinding(box.CscIconTextEditButton.SimpleButton, command);
        }

        /// <summary>
        /// One check box per kind of data the substream storage records: checked while the flag is
        /// in SubStreamStorageStreamTypes.
        /// </summary>
        private void BindStreamType(CscCheckBox box, ChannelDetailViewModel viewModel, RecordingStreamTypes flag)
        {
            // Reading tests the flag; writing rebuilds the value from the current one. With Audio
            // and Motion set, checking VCA writes Audio|Motion|VCA, and unchecking Audio then
            // leaves Motion|VCA.
            ControlBindings.AddBinding(box.CheckEdit, x => x.Checked, viewModel, x => x.SubStreamStorageStreamTypes,
                x => x.HasFlag(flag),
                x => x ? viewModel.SubStreamStorageStreamTypes | flag : viewModel.SubStreamStorageStreamTypes & ~flag);
        }
    }
}
