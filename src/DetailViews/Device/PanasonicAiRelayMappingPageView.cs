/*
 * Binds three read-only channel edit boxes, each with a selection button, to the matching id
 * properties and select commands of the attached view model. It also registers an error manager
 * over the view model so its validation errors show on the controls. Finally, it copies each box's
 * caption into the view model's field-name map under the property's name.
 */
using System;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public partial class PanasonicAiRelayMappingPageView : DetailView
    {
        #region Construction

        public PanasonicAiRelayMappingPageView()
        {
            InitializeComponent();

            // Binding waits for this event because it needs the attached view model, which the
            // handler casts to its concrete type.
            ViewModelBinding += OnViewModelBinding;
        }

        #endregion

        #region Event Handlers

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw.
            var viewModel = (PanasonicAiRelayMappingPageViewModel)ViewModel;

            ControlBindings.BindResourceId(_channelId2.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId2);
            ControlBindings.AddCommandBinding(_channelId2.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId2Command);

            ControlBindings.BindResourceId(_channelId3.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId3);
            ControlBindings.AddCommandBinding(_channelId3.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId3Command);

            ControlBindings.BindResourceId(_channelId4.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ChannelId4);
            ControlBindings.AddCommandBinding(_channelId4.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectChannelId4Command);

            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });

            viewModel.FieldNames[nameof(PanasonicAiRelayMappingPageViewModel.ChannelId2)] = _channelId2.Caption;
            viewModel.FieldNames[nameof(PanasonicAiRelayMappingPageViewModel.ChannelId3)] = _channelId3.Caption;
            viewModel.FieldNames[nameof(PanasonicAiRelayMappingPageViewModel.ChannelId4)] = _channelId4.Caption;
        }

        #endregion
    }
}
