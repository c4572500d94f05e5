/*
 * A WinForms panel for editing the channels picked in the discovery wizard: a channel-name box, a
 * recording-config picker with a select button, and Apply and Cancel buttons. InitializeComponent
 * builds the controls and the constructor tints the two editors. Bindings to the ChannelsViewModel
 * are made only in OnLoad, so the view model must be passed to the second constructor before the
 * control loads. Each editor's background and empty-text then follow its aggregated property, and
 * the name box is disabled when several items are selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.ChannelSettings
{
    public partial class ChannelsView : CscXtraUserControl, IView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsView"/> class.
        /// </summary>
        public ChannelsView()
        {
            InitializeComponent();
            // The tint is set once here but shows only while PropertyUpdated turns UseBackColor
            // on, that is, while the bound property reports IsChanged.
            var backgroundColor = Color.FromArgb(213, 234, 235);
            _channelName.TextEdit.Properties.Appearance.BackColor = backgroundColor;
            _recordingSettings.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = backgroundColor;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsView"/> class.
        /// </summary>
        public ChannelsView(ChannelsViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public ChannelsViewModel ViewModel { get; private set; }

        object IView.ViewModel
        {
            get { return ViewModel; }
            // The setter ignores its value, so the view model can only come from the constructor.
            set { }
        }

        /// <summary>
        /// The raising of OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // ViewModel is set only by the second constructor, so in the designer BindViewModel
            // would dereference null; the early return skips it along with base.OnLoad.
            if (DesignMode)
                return;

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_applyButton, ViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand);

            // Text and image of the recording editor are bound to two separate view-model
            // properties, both derived from RecordingConfigProperty.
            ControlBindings.AddBinding(_channelName.TextEdit, x => x.EditValue, ViewModel, x => x.ChannelName);
            ControlBindings.AddBinding(_recordingSettings.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ViewModel, x => x.RecordingConfigName);
            ControlBindings.AddBinding(_recordingSettings.CscIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.RecordingConfigImage);
            ControlBindings.AddCommandBinding(_recordingSettings.CscIconTextEditButton.SimpleButton, ViewModel.ChangeRecordingConfigCommand);

            // Ties PropertyUpdated to the IsChanged state of each aggregated property, so the tint
            // and empty-text of the matching editor track unsaved edits.
            ControlBindings.AddActionBinding(_channelName.TextEdit,
                                  ViewModel.ChannelNameProperty,
                                  x => x.IsChanged,
                                  PropertyUpdated);

            ControlBindings.AddActionBinding(_recordingSettings.CscIconTextEditButton.IconTextEdit,
                                  ViewModel.RecordingConfigProperty,
                                  x => x.IsChanged,
                                  PropertyUpdated);

            // The converter negates IsMultiple: with two or more items selected the name box is
            // disabled; with zero or one it is enabled.
            ControlBindings.AddOneWayBinding(_channelName, x => x.Enabled, ViewModel, x => x.IsMultiple, x => !x);
        }

        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // When p.IsValue is false, an empty editor shows the placeholder text from resources
            // rather than a blank.
            e.Properties.NullText = p.IsValue ? string.Empty : Resources.ChannelsView_NullText_Empty;
        }
    }
}
