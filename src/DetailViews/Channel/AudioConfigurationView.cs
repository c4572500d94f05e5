/*
 * Audio source page of a channel. A list of source kinds decides which single editor is visible: a
 * list of attached inputs, a list of internal inputs, or a read-only channel title with a button
 * that picks another channel. The lists are filled from the view model before the bindings are
 * made, and emptied again after the bindings are cleared.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The audio page of a channel: where its sound comes from (an input attached to the channel,
    /// an internal input of the device, or another channel) and which input it is.
    /// </summary>
    public class AudioConfigurationView : CscXtraView
    {
        public AudioConfigurationView()
        {
            InitializeComponent();
            ViewModelType = typeof(AudioConfigurationViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AudioConfigurationViewModel)ViewModel;

            // The lists are set before the SelectedItem bindings below, so the bound value can be
            // found among the items.
            _audioInputType.DataSource = viewModel.AudioInputTypes;
            _attachedAudioInput.DataSource = viewModel.AttachedAudioInputs;
            _internalAudioInput.DataSource = viewModel.InternalAudioInputs;

            ControlBindings.AddBinding(_title, x => x.Text, viewModel, x => x.Title);
            // Any selection that is not an AudioInputType, such as none, keeps the current kind
            // instead of writing null.
            ControlBindings.AddBinding(_audioInputType, x => x.SelectedItem, viewModel, x => x.AudioInputType,
                x => x, x => x is AudioInputType type ? type : viewModel.AudioInputType);
            // Nothing selected, or an item that is not a ChannelAudioInput, writes null as the
            // attached input.
            ControlBindings.AddBinding(_attachedAudioInput, x => x.SelectedItem, viewModel, x => x.AttachedAudioInput,
                x => x, x => x as CentralServer.ChannelAudioInput);
            // Exactly one source editor shows at a time: Attached shows this list, Internal the
            // next one, and External the title box and its button.
            ControlBindings.AddOneWayBinding(_attachedAudioInput, x => x.Visible, viewModel, x => x.AudioInputType, x => x == AudioInputType.Attached);
            ControlBindings.AddBinding(_internalAudioInput, x => x.SelectedItem, viewModel, x => x.InternalAudioInput,
                x => x, x => x as CentralServer.ChannelAudioInput);
            ControlBindings.AddOneWayBinding(_internalAudioInput, x => x.Visible, viewModel, x => x.AudioInputType, x => x == AudioInputType.Internal);
            // The title comes from the session's cache; with no session, or no cached channel for
            // the id, the box is empty.
            ControlBindings.AddOneWayBinding(_externalAudioSource, x => x.Text, viewModel, x => x.ExteranlAudioSourceChannelId,
                x => Globals.CurrentSession?.DataReader.GetCachedItem<DeviceChannel>(x)?.Title ?? string.Empty);
            ControlBindings.AddOneWayBinding(_externalAudioSource, x => x.Visible, viewModel, x => x.AudioInputType, x => x == AudioInputType.External);
            ControlBindings.AddCommandBinding(_selectExternalAudioSource, viewModel, x => x.SelectExternalAudioSourceCommand);
            ControlBindings.AddOneWayBinding(_selectExternalAudioSource, x => x.Visible, viewModel, x => x.AudioInputType, x => x == AudioInputType.External);
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Bindings are cleared first, so the selection changes caused by emptying the lists no
            // longer reach the view model.
            ControlBindings.Clear();
            _audioInputType.DataSource = null;
            _attachedAudioInput.DataSource = null;
            _internalAudioInput.DataSource = null;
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
        private TextBox _title;
        private ComboBox _audioInputType;
        private ComboBox _attachedAudioInput;
        private ComboBox _internalAudioInput;
        private TextBox _externalAudioSource;
        private Button _selectExternalAudioSource;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Name = "_panel", Padding = new Padding(12), WrapContents = false, AutoScroll = true };
            _title = new TextBox { Name = "_title", Width = 240 };
            _audioInputType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_audioInputType", Width = 240 };
            _attachedAudioInput = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_attachedAudioInput", Width = 240 };
            _internalAudioInput = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_internalAudioInput", Width = 240 };
            _externalAudioSource = new TextBox { Name = "_externalAudioSource", ReadOnly = true, Width = 240 };
            _selectExternalAudioSource = new Button { AutoSize = true, Name = "_selectExternalAudioSource", Text = "..." };
            _panel.SuspendLayout();
            SuspendLayout();
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Title" });
            _panel.Controls.Add(_title);
            _panel.Controls.Add(new Label { AutoSize = true, Text = "Audio source" });
            _panel.Controls.Add(_audioInputType);
            _panel.Controls.Add(_attachedAudioInput);
            _panel.Controls.Add(_internalAudioInput);
            _panel.Controls.Add(_externalAudioSource);
            _panel.Controls.Add(_selectExternalAudioSource);
            // 
            // AudioConfigurationView
            // 
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Name = "AudioConfigurationView";
            Size = new System.Drawing.Size(400, 300);
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
