/*
 * Holds a channel's video overlay items and POS overlay configuration between load and save, and
 * lets them be edited in a video analytics dialog. Load keeps the loaded channel and items as a
 * baseline and works on clones. The dialog reads and writes those clones through the
 * IVideoOverlaysSource Load and Save members. Save copies channel fields from the working clone
 * onto the resource being saved and turns item differences against the baseline into delete and
 * update request objects. Load must run before the command, Save or the comparisons, since they
 * all use the lists and clones it sets.
 */
using CentralServer;
using Clt;
using Garvanex.Controls.UserControls;
using Csc.D2D.VideoOverlay;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

using System;
using System.Linq;

using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using System.Collections.Generic;
using Csc.Infrastructure.Utililities.Controls;
using Csc.Infrastructure.Extensions;
using System.Drawing;
using System.Windows.Forms;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// View model for the overlay configuration.
    /// </summary>
    public class VideoOverlaysViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, VideoAnalyticsViewModel.IVideoOverlaysSource
    {
        #region Private members
        /// <summary>
        /// Matches an original item to an edited one by Id only, so Save can tell updated items
        /// from added and removed ones.
        /// </summary>
        private readonly EqualityComparer _itemIdComparer;
        private readonly EqualityComparer _itemUpdateComparer;
        private readonly EqualityComparer _resourceComparer;

        /// <summary>
        /// Working copies edited through the dialog; new items can carry Id 0 until Save assigns
        /// one.
        /// </summary>
        private List<ChannelItem> _items;
        /// <summary>
        /// Items as loaded, used as the baseline by Save and CompareItems and not edited here.
        /// </summary>
        private List<ChannelItem> _originalItems;

        private DeviceChannel _resource;
        /// <summary>
        /// Clone of _resource that the dialog edits; _resource stays as loaded so CompareResources
        /// can detect changes.
        /// </summary>
        private DeviceChannel _resource1;
        #endregion

        /// <summary>
        /// Overlay items are matched by Id; a matched item whose values differ counts as modified.
        /// The channel and its POS overlay are compared by all their values.
        /// </summary>
        public VideoOverlaysViewModel()
        {
            _itemIdComparer = new EqualityComparer();
            _itemIdComparer.Clear<ChannelItem>();
            _itemIdComparer.AddProperty<ChannelItem, int>(x => x.Id);
            _itemUpdateComparer = new EqualityComparer();
            _resourceComparer = new EqualityComparer();

            ShowVideoOverlayViewCommand = new HardCommand(ExecuteShowVideoOverlayViewCommand, CanExecuteShowVideoOverlayViewCommand);
        }

        #region Properties
        /// <summary>
        /// Show video overlay view command.
        /// </summary>
        public ICommand ShowVideoOverlayViewCommand { get; private set; }

        [TrackChanges]
        private string _title;

        /// <summary>
        /// Set/get the title text.
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty2(ref _title, value, nameof(Title));
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Load the model.
        /// </summary>
        /// <param name="resource">Channel resource.</param>
        /// <param name="response">Load items response.</param>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (DeviceChannel)resource;
            _resource1 = (DeviceChannel)_resource.CloneEx();

            _originalItems = new List<ChannelItem>();
            _items = new List<ChannelItem>();

            // With no response both lists stay empty, so a Save with no items added produces no
            // item requests.
            if (response != null)
            {
                _originalItems = response.GetCsObjects<ChannelItem>().ToList();
                // Items are cloned so that dialog edits leave _originalItems intact for the
                // comparison at Save.
                _items = _originalItems.Select(x => x.CloneEx()).ToList();
            }

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Save the model.
        /// </summary>
        /// <param name="resource">Chanel resource.</param>
        /// <param name="request">Update request.</param>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;

            // Only the data source, the data Id and the POS overlay config are carried over from
            // the working copy; other edits on _resource1 are not copied to the saved channel.
            channel.DataSourceId = _resource1.DataSourceId;
            channel.DataId = _resource1.DataId;
            channel.SetPosOverlayConfig(_resource1.GetPosOverlayConfig());

            // Generate new object ID for items.
            foreach (var item in _items)
            {
                // Ids are assigned before the comparison, so a new item enters it with its
                // generated Id and is matched against the originals by Id like any other item.
                if (item.Id == 0)
                {
                    item.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                }
            }

            // Compare original items with modified items.
            _originalItems.Compare(_items,
                _itemIdComparer.GetComparer<ChannelItem>(),
                _itemUpdateComparer.GetComparer<ChannelItem>(),
                out var updated,
                out var removed,
                out var added,
                out var unchanged);

            // Remove deleted items.
            foreach (ChannelItem item in removed)
            {
                // Removed items become delete requests whatever their linked resource.
                request.UpdateRequestObjects.Add(item.ToDeleteRequestObject());
            }

            // Update updated items.
            foreach (ChannelItem item in updated)
            {
                // Updated and added items with LinkedResourceId 0 are left out of the request, and
                // unchanged items are never sent.
                if (item.LinkedResourceId != 0)
                {
                    request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
                }

            }

            // Add added items.
            foreach (ChannelItem item in added)
            {
                if (item.LinkedResourceId != 0)
                {
                    request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
                }
            }
        }
        #endregion

        #region Private methods
        private bool CanExecuteShowVideoOverlayViewCommand() { return true; }

        private bool CompareItems()
        {
            // SequenceEqual is order-sensitive: the same items in a different order, for example
            // [A, B] against [B, A], count as different.
            return _originalItems.SequenceEqual(_items,
                 _itemUpdateComparer.GetComparer<ChannelItem>());
        }

        private bool CompareResources()
        {
            // The channel is compared first, then its POS overlay configuration; a difference in
            // either reports the resources as unequal.
            if (!_resourceComparer.Compare(_resource, _resource1)) return false;
            if (!_resourceComparer.Compare(_resource.GetPosOverlayConfig(), _resource1.GetPosOverlayConfig())) return false;
            return true;
        }

        private void ExecuteShowVideoOverlayViewCommand()
        {
            // Returns without opening the dialog when renderer validation fails.
            if (!Utils.ValidateVideoRenderer()) { return; }

            using (var source = new VideoSource())
            {
                var connArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                var result = source.Connect(_resource1.Id, SubstreamMode.Primary, connArgs);
                // A failed connect only shows a warning; the dialog still opens with this source.
                if (result != 0)
                {
                    DialogUtils.ShowWarning(CSException.GetErrorMessage(result));
                }

                var vidView = new VideoAnalyticsView
                {
                    VideoSource = source
                };

                // The cast throws unless the parent is a ChannelViewModel. Its analytics view
                // model supplies the available classes and is the other overlay source.
                var overlaySourceViewModel = ((ChannelViewModel) ParentViewModel).VideoAnalyticsDetailViewModel;

                var viewModel = new VideoAnalyticsViewModel(_resource1, vidView.Controller,
                    new[] { VideoOverlayItemType.Text, VideoOverlayItemType.Image }, overlaySourceViewModel.AvailableClasses);

                // Add sources
                viewModel.AddSource(overlaySourceViewModel);
                viewModel.AddSource(this);
                // Both sources are registered before LoadSources, so one dialog edits the
                // analytics and the overlay settings together.
                viewModel.LoadSources();

                vidView.ViewModel = new WrappedDialogViewModel<VideoAnalyticsViewModel>(viewModel)
                {
                    Caption = Garvanex.Shell.Properties.Resources.VideoOverlayViewModel_Caption,
                    IconBitmap = Images.icon_16_channels
                };

                DialogOptions options = null;

                // Show the dialog and update sources on accept.
                var result1 = DialogUtils.ShowDialogView(vidView, options);
                // Sources are written back only when the dialog succeeds; on any other result
                // UpdateSources is not called.
                if (result1.IsSuccess)
                {
                    viewModel.UpdateSources();
                }
            }

            // Update runs after the video source is disposed, whatever the dialog result.
            Update();
        }

        void VideoAnalyticsViewModel.IVideoOverlaysSource.Save(VideoAnalyticsViewModel model)
        {
            // The POS config is written back only when the OverlayAttributes feature is on,
            // matching the Load side below.
            if (Globals.Features.Contains(Csc.Data.Feature.OverlayAttributes)) { model.UpdatePosConfig(_resource1); }
            model.UpdateChannelItems(_items);

            Update();
        }

        bool VideoAnalyticsViewModel.IVideoOverlaysSource.Load(VideoAnalyticsViewModel model)
        {
            if (Globals.Features.Contains(Csc.Data.Feature.OverlayAttributes)) { model.LoadPosConfig(_resource1); }

            // Metadata and Text are added to the model's new item types alongside the types passed
            // to its constructor.
            model.NewItemTypes.Add(VideoOverlayItemType.Metadata);
            model.NewItemTypes.Add(VideoOverlayItemType.Text);

            model.LoadChannelItems(_items);

            return true;
        }

        private bool AreItemsModified()
        {
            return !CompareItems();
        }

        private bool IsResourceModified()
        {
            return !CompareResources();
        }
        #endregion
    }
}
