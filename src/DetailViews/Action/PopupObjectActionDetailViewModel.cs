/*
 * Edits a popup-object action: which video wall it is sent to, which of the wall's screens, and a
 * viewport number. Load takes the wall from the action's resource parameter id and the screen and
 * viewport from its decoded PopupObjectData. RespondVideoWallChange then rebuilds the Screens
 * lookup list from the loaded wall, and Save writes the wall id and re-encodes the data.
 * ScreenDisplayIndex shows the stored screen id plus one, and _viewPortId holds the stored
 * viewport plus one, so Load and Save shift these values in opposite directions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    using VideoWall = CentralServer.VideoWall;

    public class PopupObjectActionDetailViewModel : ActionDetailViewModel
    {
        public PopupObjectActionDetailViewModel()
            : base(ActionTypes.PopupObject, UseOption.Optional)
        {
            Screens = new BindingList<LookupEntry<int>>();

            RegisterProperty((PopupObjectActionDetailViewModel x) => x.VideoWallTitle);
            RegisterProperty((PopupObjectActionDetailViewModel x) => x.RecordingProfileImage);
            ChangeVideoWallCommand = new HardCommand(ExecuteChangeVideoWallCommand);
            AddValidationRule(
                () => VideoWallTitle,
                () => this,
                x => x.VideoWall != null,
                x => Resources.PopupObjectActionDetailViewModel_SendToField_Error);
            // Both sides are one-based: Screens keys are screen.Id + 1 and ScreenDisplayIndex is
            // _screenDisplayIndex + 1. So a wall screen with Id 2 appears as key 3, labelled "3 -
            // title", and matches when the stored index is 2. With no wall the rule always passes.
            AddValidationRule(
                () => ScreenDisplayIndex,
                () => this,
                x => x.VideoWall == null || x.Screens.Any(s => s.Key == x.ScreenDisplayIndex),
                x => Resources.PopupObjectActionDetailViewModel_ScreenIndexNotInList);
            // Since _viewPortId is the stored value plus one, ViewPortId 0 saves as -1 and passes,
            // while -1 would fail.
            AddValidationRule(
                () => ViewPortId,
                () => this,
                x => ViewPortId >= 0,
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        public ICommand ChangeVideoWallCommand { get; private set; }

        [TrackChanges]
        private int _screenDisplayIndex;

        [TrackChanges]
        private IResource _videoWall;

        private int _viewPortId;

        public IResource VideoWall
        {
            get { return _videoWall; }
            set { SetProperty2(ref _videoWall, value, nameof(VideoWall)); }
        }

        public int ScreenDisplayIndex
        {
            // Exposes the zero-based field as one-based, so setting 1 stores 0.
            get { return _screenDisplayIndex + 1; }
            set { SetProperty2(ref _screenDisplayIndex, value - 1, nameof(ScreenDisplayIndex)); }
        }

        /// <summary>
        /// A wall with Id 0 also yields no image.
        /// </summary>
        public Image RecordingProfileImage =>
            _videoWall == null || _videoWall.Id == 0
                ? null
                : ImageHelper.GetImage16(_videoWall, ImageType.FlatOutline);

        public string VideoWallTitle => _videoWall == null ? Resources.None : _videoWall.GetDisplayTitle();

        public BindingList<LookupEntry<int>> Screens { get; private set; }

        private void ExecuteChangeVideoWallCommand()
        {
            // The current wall is passed as the dialog's starting value. When the call returns
            // false nothing changes and Screens is not rebuilt.
            var videoWall = _videoWall;
            if (!Utils.SelectVideoWallForPopupObjectAction(ref videoWall))
                return;

            VideoWall = videoWall;

            RespondVideoWallChange();
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            _videoWall = action.ActionType == MyActionType && action.ResourceParameterId != 0
                ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(action.ResourceParameterId)
                : null;

            // A new action of another type decodes nothing and falls back to default
            // PopupObjectData.
            var data = action.ActionType == MyActionType ? action.DecodeAsPopupObjectData() : new PopupObjectData();
            _screenDisplayIndex = data.ScreenId;
            // Example: a stored ViewPortId of 0 becomes 1 here, and Save subtracts 1 again.
            _viewPortId = data.ViewPortId + 1;

            // Rebuilds Screens for the loaded wall, since the fields above are set directly and
            // bypass the property setters.
            RespondVideoWallChange();

            ResetChanges();
            Update();
        }

        private void RespondVideoWallChange()
        {
            // List-changed events are held while the list is cleared and refilled, so bound
            // controls don't see each intermediate change.
            using (Screens.SuspendListChangedEvents())
            {
                Screens.Clear();

                if (_videoWall != null)
                {
                    // The cached IResource only supplies the id, so the full VideoWall is loaded
                    // to read its screens.
                    var videoWall = Globals.CurrentSession.DataManager.LoadObjectEx<VideoWall>(_videoWall.Id);
                    var screens = videoWall.GetScreens();
                    foreach (var screen in screens)
                    {
                        var entry = new LookupEntry<int>(screen.Id + 1, string.Format("{0} - {1}", screen.Id + 1, screen.Title));
                        Screens.Add(entry);
                    }
                }
            }

            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;

            action.ResourceParameterId = _videoWall.Id;

            ParameterHelper.Encode(new PopupObjectData
            {
                ScreenId = action.ResourceParameterId == 0 ? 0 : _screenDisplayIndex,
                ViewPortId = _viewPortId - 1
            }, action);
        }

        protected override string GenerateTitle()
        {
            var name = GetTarget()?.Title;
            var action = Csc.Data.Localization.Utils.GetDisplayName(MyActionType);
            // Substitutes empty text if the title is null.
            var target = VideoWallTitle ?? string.Empty;
            return string.Format(Resources.PopupObjectActionDetailViewModell_GenerateTitle_Format, name, action, target);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ViewPortId
        {
            get { return _viewPortId; }
            set
            {
                // SetField returns false when the value is unchanged, and Update is then skipped.
                if (!PropertyChangedNotifier.SetField(ref _viewPortId, value))
                    return;

                Update();
            }
        }
    }
}
