/*
 * Drives a bulk edit of video stream settings across the channels selected in the parent's channel
 * grid. Refresh re-reads the selection and moves the PropertyChanged subscriptions to the new
 * channels. It then rebuilds both stream sub-models, sets IsEnabled and resets change tracking.
 * Selection changes, Cancel and a finished Apply all end in Refresh, so edits that were not
 * applied are dropped. Apply writes only the stream properties the user changed to every selected
 * channel, then tells each channel to update.
 */
namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.VideoConfiguration;

using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

public class StreamEditorViewModel : ChangeableViewModel
{
    /// <summary>
    /// The grid items selected as of the last Refresh, cleared and refilled there; Apply writes
    /// only to the channels in this list.
    /// </summary>
    private readonly List<ChannelsGridItem> _items;

    public StreamEditorViewModel(MultipleChannelViewModel parentViewModel)
    {
        this.ParentViewModel = parentViewModel;
        this.MainstreamViewModel = new StreamViewModel(StreamType.Mainsteam);
        this.SubstreamViewModel = new StreamViewModel(StreamType.Substream);

        this.RegisterSubModel(() => this.MainstreamViewModel);
        this.RegisterSubModel(() => this.SubstreamViewModel);

        parentViewModel.ChannelsGridViewModel.SelectedItemsChanged += this.GridViewModel_SelectedItemsChanged;

        // Created before Refresh runs at the end of the constructor, because Refresh walks this
        // list and then refills it.
        this._items = new List<ChannelsGridItem>();

        this.ApplyCommand = new HardCommand(this.ExecuteApplyCommand, this.CanExecuteApplyCommand);
        this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);

        this.Refresh();
    }

    public ICommand ApplyCommand { get; private set; }

    public ICommand CancelCommand { get; private set; }

    /// <summary>
    /// True only for two or more selected items; a selection of 0 or 1 gives false.
    /// </summary>
    [NotifyPropertyChanged(false)]
    public Boolean IsMultiple => this._items.Count > 1;

    [NotifyPropertyChanged(false)]
    public Int32 ItemCount => this._items.Count;

    public MultipleChannelViewModel ParentViewModel { get; private set; }

    [TrackChanges(TrackChangesDetectionOptions.NotNull)]
    public StreamViewModel MainstreamViewModel { get; private set; }

    [TrackChanges(TrackChangesDetectionOptions.NotNull)]
    public StreamViewModel SubstreamViewModel { get; private set; }

    [NotifyPropertyChanged(false)]
    public Boolean IsEnabled { get; private set; }

    /// <summary>
    /// Apply is available only while change tracking reports edits; Refresh resets changes, so
    /// right after any reload it is off.
    /// </summary>
    private Boolean CanExecuteApplyCommand()
    {
        return base.IsChanged;
    }

    private Boolean CanExecuteCancelCommand()
    {
        return true;
    }

    private void ChannelViewModel_PropertyChanged(Object? sender, PropertyChangedEventArgs e)
    {
        // When any selected channel reports IsConfigurationLoaded changing, options are rebuilt
        // from all selected channels. Unlike Refresh, this does not reload values or touch change
        // tracking, so pending edits survive.
        if (e.PropertyName == nameof(ChannelViewModel.IsConfigurationLoaded))
        {
            this.MainstreamViewModel.UpdateOptions(this._items.Select(x => x.ChannelViewModel).ToList());
            this.SubstreamViewModel.UpdateOptions(this._items.Select(x => x.ChannelViewModel).ToList());
        }
    }

    private void ExecuteApplyCommand()
    {
        // Example: with three channels selected and only the mainstream FrameRate edited, each of
        // the three gets SetMainstreamFrameRate, keeps its other settings, and then has Update
        // called.
        foreach (var item in this._items)
        {
            var viewModel = item.ChannelViewModel;

            this.UpdateMainstream(viewModel);
            this.UpdateSubstream(viewModel);

            viewModel.Update();
        }

        // Reloads from the channels just written and resets change tracking, which turns Apply off
        // again.
        this.Refresh();
    }

    private void ExecuteCancelCommand()
    {
        this.Refresh();
    }

    private void GridViewModel_SelectedItemsChanged(Object? sender, EventArgs e)
    {
        this.Refresh();
    }

    private void Refresh()
    {
        // Unsubscribing from the old selection first stops deselected channels from triggering
        // option rebuilds, and stops reselected ones from getting a second handler.
        foreach (var item in this._items)
        {
            item.ChannelViewModel.PropertyChanged -= this.ChannelViewModel_PropertyChanged;
        }

        this._items.Clear();
        this._items.AddRange(this.ParentViewModel.ChannelsGridViewModel.GetSelectedItems());

        foreach (var item in this._items)
        {
            item.ChannelViewModel.PropertyChanged += this.ChannelViewModel_PropertyChanged;
        }

        // Options for both streams are rebuilt from the new selection before their values are
        // loaded from the same channels.
        this.MainstreamViewModel.UpdateOptions(this._items.Select(x => x.ChannelViewModel).ToList());
        this.SubstreamViewModel.UpdateOptions(this._items.Select(x => x.ChannelViewModel).ToList());

        this.MainstreamViewModel.Load(this._items.Select(x => x.ChannelViewModel).ToList());
        this.SubstreamViewModel.Load(this._items.Select(x => x.ChannelViewModel).ToList());

        // False for an empty selection, or when no selected channel has a video configuration.
        this.IsEnabled = this._items.Any(x => x.HasVideoConfiguration);

        // Resetting after Load keeps the loaded values from counting as edits, so Apply stays off
        // and the Update methods see nothing changed until the user edits.
        this.ResetChanges();
        this.Update();
    }

    private void UpdateMainstream(ChannelViewModel channel)
    {
        // Each property is written, and its Value read, only if it was edited on the sub-model; a
        // channel keeps its own value for anything left alone.
        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.Encoding)))
        {
            channel.SetMainstreamEncoding(this.MainstreamViewModel.Encoding.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.Resolution)))
        {
            channel.SetMainstreamResolution(this.MainstreamViewModel.Resolution.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.NormalizedQuality)))
        {
            channel.SetMainstreamNormalizedQuality(this.MainstreamViewModel.NormalizedQuality.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.GovLength)))
        {
            channel.SetMainstreamGovLength(this.MainstreamViewModel.GovLength.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.FrameRate)))
        {
            channel.SetMainstreamFrameRate(this.MainstreamViewModel.FrameRate.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.BitrateMode)))
        {
            channel.SetMainstreamBitrateMode(this.MainstreamViewModel.BitrateMode.Value);
        }

        if (this.MainstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.BitrateLimit)))
        {
            channel.SetMainstreamBitrateLimit(this.MainstreamViewModel.BitrateLimit.Value);
        }
    }

    private void UpdateSubstream(ChannelViewModel channel)
    {
        // Same per-property rule as UpdateMainstream, applied through the substream setters.
        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.Encoding)))
        {
            channel.SetSubstreamEncoding(this.SubstreamViewModel.Encoding.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.Resolution)))
        {
            channel.SetSubstreamResolution(this.SubstreamViewModel.Resolution.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.NormalizedQuality)))
        {
            channel.SetSubstreamNormalizedQuality(this.SubstreamViewModel.NormalizedQuality.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.GovLength)))
        {
            channel.SetSubstreamGovLength(this.SubstreamViewModel.GovLength.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.FrameRate)))
        {
            channel.SetSubstreamFrameRate(this.SubstreamViewModel.FrameRate.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.BitrateMode)))
        {
            channel.SetSubstreamBitrateMode(this.SubstreamViewModel.BitrateMode.Value);
        }

        if (this.SubstreamViewModel.IsPropertyChanged(nameof(StreamViewModel.BitrateLimit)))
        {
            channel.SetSubstreamBitrateLimit(this.SubstreamViewModel.BitrateLimit.Value);
        }
    }
}
