/*
 * Holds the file path, loop count and play time of a start-audio-output action and converts them
 * to and from the action's encoded parameter data. Load decodes the parameters into a
 * StartAudioOutput, copies them into tracked fields and resets change tracking. Save writes the
 * fields back into that same object and encodes it onto the action after the base save. Path must
 * contain at least one non-whitespace character.
 */
using System;
using System.Linq.Expressions;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Represents a view-model for <see cref="CentralServer.Action"/>
    /// configured as <see cref="MyActionType"/>.
    /// </summary>
    public class StartAudioOutputActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Kept between Load and Save, so any decoded members other than the three edited here are
        /// written back unchanged.
        /// </summary>
        private StartAudioOutput _data;

        [TrackChanges]
        private uint _duration;

        [TrackChanges]
        private string _path;

        [TrackChanges]
        private uint _repeatCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartAudioOutputActionDetailViewModel"/> class.
        /// </summary>
        public StartAudioOutputActionDetailViewModel()
            : this(ActionTypes.StartAudioOutput)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StartAudioOutputActionDetailViewModel"/> class.
        /// </summary>
        protected StartAudioOutputActionDetailViewModel(ActionTypes actionTypes)
            : base(actionTypes, UseOption.Required)
        {
            // Gives _data a value before any Load, so Save on a model that was never loaded
            // encodes a fresh object.
            _data = new StartAudioOutput();

            // Rejects null, empty and all-whitespace paths.
            this.AddValidationRule(() => Path,
                x => this,
                x => !string.IsNullOrWhiteSpace(Path),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
        }

        [NotifyPropertyChanged(false)]
        public uint Duration
        {
            get { return _duration; }
            set { SetField2(ref _duration, value); }
        }

        [NotifyPropertyChanged(false)]
        public uint RepeatCount
        {
            get { return _repeatCount; }
            set { SetField2(ref _repeatCount, value); }
        }

        [NotifyPropertyChanged(false)]
        public string Path
        {
            get { return _path; }
            set { SetField2(ref _path, value); }
        }


        /// <inheritdoc />
        public override void Load(ICSObject resource, ObjectResult response)
        {
            // Direct cast: a resource that is not an Action throws InvalidCastException.
            var data = (CentralServer.Action)resource;

            // If the action is new, or we deal with the same type, continue with loading.
            if (!resource.IsNew() && data.ActionType != MyActionType)
                return;

            // Load the action.
            base.Load(resource, response);

            // Load the data
            _data = data.ActionType == MyActionType
                ? ParameterHelper.DecodeAsStartAudioOutputData(data)
                : new StartAudioOutput();

            // Bind the data
            _path = _data.FilePath;
            // Fields are set directly rather than through the setters, and ResetChanges then runs
            // on the loaded values.
            _repeatCount = _data.Loops;
            _duration = _data.SecondsToPlay;

            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // Base data is saved first, then these parameters are encoded onto the same action.
            base.Save(resource, request);
            var data = (CentralServer.Action)resource;

            // Store the data
            _data.FilePath = _path;
            _data.Loops = _repeatCount;
            _data.SecondsToPlay = _duration;
            ParameterHelper.Encode(_data, data);
        }

        /// <inheritdoc />
        protected override string GenerateTitle()
        {
            var targetLogic = GetTarget();
            var actionType = MyActionType.GetDisplayName();

            // If there is no target, the ?. passes null in place of the title.
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, targetLogic?.Title, actionType);
        }


    }
}
