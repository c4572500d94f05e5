/*
 * Builds the form for the send-event action as one column whose rows come from a single array,
 * then binds it to a SendEventToClientActionDetailViewModel. Binding links the recipients box and
 * its button, the four display check boxes, the message and the sound settings. The sound combo
 * box is refilled from AudioIds on every bind and shows the entry whose key equals AudioId, found
 * by FindAudioEntry. Its Enabled state follows IsPlayAudio. The action type comes from the parent
 * ActionViewModel, and unbinding clears everything.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Page of the action that sends an event to the clients: action type, title, the recipients,
    /// how the clients show it (alert pane, message box, notification pane, mobile app), the
    /// message and the sound to play.
    /// </summary>
    public class SendEventToClientActionDetailView : Csc.Views.DetailView
    {
        private readonly TableLayoutPanel _table;
        private readonly CscIconEditBox _actionType;
        private readonly CscTextBox _title;
        /// <summary>
        /// Read-only: its text is set from SendToProperty, and the _selectSendTo button is the way
        /// to change it.
        /// </summary>
        private readonly TextEdit _sendTo;
        private readonly SimpleButton _selectSendTo;
        private readonly CheckEdit _isAlertPane;
        private readonly CheckEdit _isMessageBox;
        private readonly CheckEdit _isNotificationPane;
        private readonly CheckEdit _isMobileApp;
        private readonly CscMemoBox _message;
        private readonly CheckEdit _isPlayAudio;
        /// <summary>
        /// Holds LookupEntry&lt;int&gt; items, while the view model's AudioId holds only the
        /// integer key.
        /// </summary>
        private readonly ComboBoxEdit _audioId;

        public SendEventToClientActionDetailView()
        {
            _actionType = new CscIconEditBox { Name = "_actionType", Caption = "Action type", Dock = DockStyle.Fill };
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill };
            _sendTo = new TextEdit { Name = "_sendTo", Dock = DockStyle.Fill };
            _sendTo.Properties.ReadOnly = true;
            _selectSendTo = new SimpleButton { Name = "_selectSendTo", Text = "Send to...", AutoSize = true };
            _isAlertPane = new CheckEdit { Name = "_isAlertPane", Text = "Alert pane", Dock = DockStyle.Fill };
            _isMessageBox = new CheckEdit { Name = "_isMessageBox", Text = "Message box", Dock = DockStyle.Fill };
            _isNotificationPane = new CheckEdit { Name = "_isNotificationPane", Text = "Notification pane", Dock = DockStyle.Fill };
            _isMobileApp = new CheckEdit { Name = "_isMobileApp", Text = "Mobile application", Dock = DockStyle.Fill };
            _message = new CscMemoBox { Name = "_message", Caption = "Message", Dock = DockStyle.Fill };
            _isPlayAudio = new CheckEdit { Name = "_isPlayAudio", Text = "Play sound", Dock = DockStyle.Fill };
            _audioId = new ComboBoxEdit { Name = "_audioId", Dock = DockStyle.Fill };
            // With the text editor disabled, a sound can only be picked from the list, never
            // typed.
            _audioId.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Array order is display order: each control goes to the row of its index, and
            // RowCount is taken from the array length, so adding a control here is enough to give
            // it a row.
            var rows = new Control[]
            {
                _actionType, _title, _sendTo, _selectSendTo,
                _isAlertPane, _isMessageBox, _isNotificationPane, _isMobileApp,
                _message, _isPlayAudio, _audioId
            };
            _table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = rows.Length, AutoScroll = true };
            for (var i = 0; i < rows.Length; i++)
            {
                _table.Controls.Add(rows[i], 0, i);
            }

            SuspendLayout();
            Controls.Add(_table);
            Name = "SendEventToClientActionDetailView";
            ResumeLayout(false);

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            ViewModelType = typeof(SendEventToClientActionDetailViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (SendEventToClientActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,
                                       x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // The recipients are chosen in a dialog; the box only shows them.
            ControlBindings.AddActionPropertyBinding(_sendTo, viewModel, x => x.SendToProperty,
                (control, property) => control.Text = property?.Text);
            ControlBindings.AddCommandBinding(_selectSendTo, viewModel.SelectSendToCommand);

            // Each check box binds its own flag, so any combination of display channels can be
            // chosen.
            ControlBindings.AddBinding(_isAlertPane, x => x.Checked, viewModel, x => x.IsAlertPane);
            ControlBindings.AddBinding(_isMessageBox, x => x.Checked, viewModel, x => x.IsMessageBox);
            ControlBindings.AddBinding(_isNotificationPane, x => x.Checked, viewModel, x => x.IsNotificationPane);
            ControlBindings.AddBinding(_isMobileApp, x => x.Checked, viewModel, x => x.IsMobileApp);
            ControlBindings.AddBinding(_message.MemoEdit, x => x.Text, viewModel, x => x.Message);
            ControlBindings.AddBinding(_isPlayAudio, x => x.Checked, viewModel, x => x.IsPlayAudio);

            // The sound list offers the view model's audio entries; the box is usable only while
            // a sound is to be played.
            _audioId.Properties.Items.Clear();
            // The items are the AudioIds entries themselves, so the entry FindAudioEntry returns
            // is one of the items in the list.
            foreach (var entry in viewModel.AudioIds)
                _audioId.Properties.Items.Add(entry);
            // Toward the control, the key becomes its entry: with entries keyed 1 and 2 and
            // AudioId 2, the entry for 2 is shown, while AudioId 5 has no entry and shows empty.
            // Back toward the view model, a LookupEntry<int> gives its Key, and anything else,
            // such as null, keeps the current AudioId.
            ControlBindings.AddBinding(_audioId, x => x.EditValue, viewModel, x => x.AudioId,
                id => FindAudioEntry(viewModel, id), x => x is LookupEntry<int> entry ? entry.Key : viewModel.AudioId);
            // The box is greyed out while IsPlayAudio is false, but it keeps its selected sound.
            ControlBindings.AddActionPropertyBinding(_audioId, viewModel, x => x.IsPlayAudio,
                (control, play) => control.Enabled = play);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Linear search over AudioIds. With duplicate keys the first entry wins, and null is
        /// returned when none matches, which leaves the combo box empty.
        /// </summary>
        private static object FindAudioEntry(SendEventToClientActionDetailViewModel viewModel, int id)
        {
            foreach (var entry in viewModel.AudioIds)
            {
                if (entry.Key == id)
                    return entry;
            }
            return null;
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes what OnViewModelBinding added, so a later bind starts from an empty set of
            // bindings.
            ControlBindings.Clear();
        }
    }
}
