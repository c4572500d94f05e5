/*
 * View model for video wall refresh events that holds a screen index, a viewport id, an object id
 * and a mode. Load decodes VideoWallEventData and shifts the screen and viewport ids up by one;
 * Save encodes them with the shift undone. The screen list is rebuilt from the selected video
 * wall's screens on each source change. Key 0 always stays in the list as the "any screen" entry,
 * so a stored ScreenId of -1 means any screen. Validation rules tie ScreenIndex to that list, keep
 * ViewPortId non-negative and require an object unless Mode is RefreshAll.
 */
using System.Linq;
using System.ComponentModel;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using VideoWall = CentralServer.VideoWall;

    public class VideoWallEventDetailViewModel : EventDetailViewModel
    {
        public VideoWallEventDetailViewModel()
            : base(EventTypes.VideoWallElementRefreshRequested, UseOption.DefaultActionForContinuousAndSustainedVariable)
        {
            // Seeding key 0 lets the default ScreenIndex of 0 pass validation before any source is
            // chosen.
            _screenIndices = new BindingList<LookupEntry<int>>() { new LookupEntry<int>(0, Properties.Resources.VideoWallEventDetailViewModel_Any_screen) };

            Validation = ValidationType.Explicit;

            SelectObjectCommand = new HardCommand(ExecuteSelectObjectCommand);

            // The value must be one of the current list keys, so an index taken from a previous
            // video wall fails once the source changes.
            AddValidationRule(() => ScreenIndex, () => this, x => ScreenIndices.Any(y => y.Key == ScreenIndex), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
            // With the +1 shift applied in Load, a stored viewport id of -1 gives 0, the lowest
            // value accepted.
            AddValidationRule(() => ViewPortId, () => this, x => ViewPortId >= 0, x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // RefreshAll needs no target, so any other mode needs a non-zero object.
            AddValidationRule(() => ObjectId, () => this, x => x.Mode == VideoWallEventMode.RefreshAll || x.ObjectId != 0, x => string.Format(Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
        }

        /// <summary>
        /// Has no setter: it changes only through Load or SelectObjectCommand.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int ObjectId
        {
            get
            {
                return _objectId;
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public int ScreenIndex
        {
            get
            {
                return _screenIndex;
            }
            set
            {
                // When the setter helper returns false, nothing changed and Update is skipped.
                if (!SetField2(ref _screenIndex, value))
                {
                    return;
                }

                Update();
            }
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public VideoWallEventMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                if (!SetField2(ref _mode, value))
                {
                    return;
                }

                Update();
            }
        }

        public BindingList<LookupEntry<int>> ScreenIndices
        {
            get
            {
                return _screenIndices;
            }
        }

        public ICommand SelectObjectCommand { get; }

        [NotifyPropertyChanged(false), TrackChanges]
        public int ViewPortId
        {
            get
            {
                return _viewPortId;
            }
            set
            {
                if (!SetField(ref _viewPortId, value))
                {
                    return;
                }

                Update();
            }
        }

        #region Overrides

        public override void Load(ICSObject resource, ObjectResult response)
        {
            CentralServer.Event evt = (CentralServer.Event) resource;

            // Existing events of another type are left alone and no fields are loaded.
            if (!resource.IsNew() && evt.EventType != MyEventType)
            {
                return;
            }

            base.Load(resource, response);

            // A new event that does not yet have this type starts from default data.
            VideoWallEventData data = evt.EventType == MyEventType ? evt.DecodeAsVideoWallEventData() : new VideoWallEventData();
            // The +1 shift makes ScreenId -1 map to key 0, the "any screen" entry, and ScreenId 2
            // map to key 3.
            _screenIndex = data.ScreenId + 1;
            _viewPortId = data.ViewPortId + 1;
            _objectId = data.ObjectId;
            _mode = data.Mode;

            // The backing fields were set directly, so ResetChanges keeps the loaded values from
            // counting as edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            CentralServer.Event evt = (CentralServer.Event) resource;
            // Reverses the shift done in Load: ScreenIndex 3 is saved as ScreenId 2, and
            // ScreenIndex 0 as -1.
            ParameterHelper.Encode(new VideoWallEventData
            {
                ScreenId = _screenIndex - 1,
                ViewPortId = _viewPortId - 1,
                ObjectId = _objectId,
                Mode = _mode
            }, evt);
        }

        #endregion Overrides

        #region [Protected]

        protected override string GenerateTitle()
        {
            // A missing source gives null here, which string.Format shows as empty text.
            string sourceName = GetSource()?.Title;
            string eventTypeName = MyEventType.GetDisplayName();
            return string.Format(Properties.Resources.ExternalEventDetailViewModel_GenerateTitle_Format, sourceName, eventTypeName);
        }

        protected override void OnSourceChanged()
        {
            // Change notifications stay off while the list is rebuilt, and the using block turns
            // them back on even after the early return.
            using (_screenIndices.SuspendListChangedEvents())
            {
                _screenIndices.Clear();
                _screenIndices.Add(new LookupEntry<int>(0, Properties.Resources.VideoWallEventDetailViewModel_Any_screen));

                if (SourceId == 0)
                {
                    return;
                }

                VideoWall videoWall = Globals.CurrentSession.DataManager.LoadObjectEx<VideoWall>(SourceId);
                foreach (VideoWallScreen videoWallScreen in videoWall.GetScreens())
                {
                    // Keys use Id + 1 to match the shift in Load, so screen Id 2 becomes key 3
                    // with the label "3 - Title".
                    var screenEntry = new LookupEntry<int>(videoWallScreen.Id + 1, $"{videoWallScreen.Id + 1} - {videoWallScreen.Title}");
                    _screenIndices.Add(screenEntry);
                }
            }
        }

        #endregion [Protected]

        #region [Privates]

        private void ExecuteSelectObjectCommand()
        {
            IResource obj = new Resource { Id = _objectId };
            // Starts the picker at the current object; when it returns false, the object stays as
            // it was.
            if (!Common.Utils.SelectVideoWallItem(ref obj, new DefaultResource(CSObjectTypes.None, ResourceType.Any, Properties.Resources.Strings_Any_resource)))
            {
                return;
            }

            _objectId = obj.Id;
            Update();
        }

        #endregion [Privates]

        #region Fields

        private readonly BindingList<LookupEntry<int>> _screenIndices;
        private int _objectId;
        private int _screenIndex;
        private int _viewPortId;
        private VideoWallEventMode _mode;

        #endregion Fields
    }
}
