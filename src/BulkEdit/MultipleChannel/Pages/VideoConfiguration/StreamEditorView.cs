/*
 * Hosts the bulk stream editor for the selected channels. When a StreamEditorViewModel is bound,
 * the view hands its mainstream and substream sub-models to the two StreamView children. It also
 * binds the Apply and Cancel buttons, the count label and the view's own Enabled state, and
 * unbinding clears those bindings.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration;


using Csc.Infrastructure.Bindings.Commands;

using System;

public partial class StreamEditorView : CscXtraView
{
    public StreamEditorView()
    {
        InitializeComponent();

        ViewModelBinding += this.VideoStreamConfigurationControl_ViewModelBinding;
        ViewModelUnbinding += this.VideoStreamConfigurationControl_ViewModelUnbinding;
        ViewModelType = typeof(StreamEditorViewModel);

        // Subscribed in the constructor, so this handler is attached before any binding that is
        // added when a view model binds.
        _applyButton.Click += this._applyButton_Click;
    }

    private void _applyButton_Click(Object sender, EventArgs e)
    {
        // Clearing ActiveControl takes focus away from whichever child editor holds it when Apply
        // is clicked.
        ActiveControl = null;
    }

    private void VideoStreamConfigurationControl_ViewModelBinding(Object sender, EventArgs e)
    {
        var viewModel = (StreamEditorViewModel)base.ViewModel!;

        _stream.ViewModel = viewModel.MainstreamViewModel;
        _substream.ViewModel = viewModel.SubstreamViewModel;

        this.ControlBindings.AddCommandBinding<CscSimpleButton, StreamEditorViewModel, ICommand>(
            this._applyButton,
            viewModel,
            x => x.ApplyCommand,
            BindingOptions.OneTime,
            BindingOptions.DelayUpdateSource);

        this.ControlBindings.AddCommandBinding<CscSimpleButton, StreamEditorViewModel, ICommand>(
            this._cancelButton,
            viewModel,
            x => x.CancelCommand,
            BindingOptions.OneTime,
            BindingOptions.DelayUpdateSource);

        // With ItemCount 3 the label reads "3 items".
        this.ControlBindings.AddOneWayBinding<CscLabel, String, StreamEditorViewModel, Int32>(
            this._countLabel,
            x => x.Text,
            viewModel,
            x => x.ItemCount,
            x => $"{x} items");

        // When no selected channel has a video configuration, IsEnabled is false and the whole
        // view is disabled, its children included.
        this.ControlBindings.AddOneWayBinding<StreamEditorView, Boolean, StreamEditorViewModel, Boolean>(
            this,
            x => x.Enabled,
            viewModel,
            x => x.IsEnabled);
    }

    private void VideoStreamConfigurationControl_ViewModelUnbinding(Object sender, EventArgs e)
    {
        this.ControlBindings.Clear();
    }
}
