/*
 * Edits an export-snapshot action: Load decodes the action's stored parameters into an
 * ExportSnapshot model and copies them into backing fields, and Save builds a fresh ExportSnapshot
 * from the properties and encodes it back onto the action. The constructor registers validation
 * rules that check the remote settings only when the type is not Local, and the local path only
 * when it is not Ftp. The model has a single PathTemplate, so depending on ExportSnapshotType it
 * feeds either FtpPath or LocalPath. Save reads the model kept by Load to carry an existing
 * password through when the user has not chosen to set a new one.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    ///  ViewModel for editing snapshot action.
    /// </summary>
    public class ExportSnapshotActionDetailViewModel : ActionDetailViewModel
    {
        #region Inner classes

        /// <summary>
        /// Compares fonts by Name and SizeInPoints only, through the generic EqualityComparer
        /// configured in the constructor. It is the comparer given to TrackChanges on
        /// SubtitlesFont, where Load always creates a new Font instance.
        /// </summary>
        private class FontEqualityComparer : IEqualityComparer
        {
            #region Constructors

            public FontEqualityComparer()
            {
                _comparer = new EqualityComparer();
                _comparer.Clear<Font>();
                _comparer.GetComparer<Font>().AddProperty("Name");
                _comparer.GetComparer<Font>().AddProperty("SizeInPoints");
            }

            #endregion

            bool IEqualityComparer.Equals(object x, object y)
            {
                return _comparer.Equals(x, y);
            }

            int IEqualityComparer.GetHashCode(object obj)
            {
                return _comparer.GetHashCode(obj);
            }

            private readonly EqualityComparer _comparer;
        }

        #endregion

        #region Constructors

        public ExportSnapshotActionDetailViewModel() : this(ActionTypes.ExportSnapshot)
        {
        }

        /// <summary>
        /// Lets derived view models reuse the same fields, rules and Load/Save logic under another
        /// action type.
        /// </summary>
        protected ExportSnapshotActionDetailViewModel(ActionTypes actionTypes) : base(actionTypes, UseOption.RequiredForEdit)
        {
            StreamTypes = new BindingList<LookupEntry<ExportSnapshotStreamType>>();

            // Each rule's predicate returns true when the value is acceptable. The remote-host
            // rules pass automatically for Local exports, so a Local action with a null Host
            // reports no error.
            AddValidationRule(() => Host, x => this,
                x => x.ExportSnapshotType == ExportSnapshotType.Local || Host != null,
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);

            // A null Host passes here because the previous rule already reports it, so at most one
            // Host message appears at a time.
            AddValidationRule(() => Host, x => this,
                x => x.ExportSnapshotType == ExportSnapshotType.Local || Host == null || ValidationHelpers.IsValidHostName(Host),
                x => Resources.GenericValidation_Field_NotValidHostOrIpAddress_ErrorFormat);

            AddValidationRule(() => Port, x => this,
                x => x.ExportSnapshotType == ExportSnapshotType.Local || ValidationHelpers.IsValidPort(Port),
                x => Resources.GenericValidation_Field_NotValidPort_ErrorFormat);

            // The local-path rules mirror the host rules and pass automatically for Ftp exports.
            AddValidationRule(() => LocalPath, x => this,
                x => x.ExportSnapshotType == ExportSnapshotType.Ftp || !string.IsNullOrWhiteSpace(LocalPath),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);

            // An empty path is left to the previous rule; only a non-empty path reaches
            // IsValidPath.
            AddValidationRule(() => LocalPath, x => this,
                x => x.ExportSnapshotType == ExportSnapshotType.Ftp ||
                    string.IsNullOrWhiteSpace(LocalPath) ||
                    IsValidPath(LocalPath),
                x => Resources.GenericValidation_Field_NotValidPath_ErrorFormat);

            // Subtitle text is required only while subtitles are enabled; disabled subtitles may
            // keep any text.
            AddValidationRule(() => SubtitlesText, x => this,
                x => !IsSubtitlesEnabled || !string.IsNullOrWhiteSpace(x.SubtitlesText),
                x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
        }

        #endregion

        #region Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public ExportSnapshotType ExportSnapshotType
        {
            get { return _exportSnapshotType; }
            set { SetField2(ref _exportSnapshotType, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string FtpPath
        {
            get { return _ftpPath; }
            set { SetField2(ref _ftpPath, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Host
        {
            get { return _host; }
            set { SetField2(ref _host, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsExternalDataOverlayEnabled
        {
            get { return _isExternalDataOverlayEnabled; }
            set { SetField2(ref _isExternalDataOverlayEnabled, value); }
        }

        /// <summary>
        /// Decides in Save whether the typed Password is written (true) or the previously stored
        /// password is kept (false). Load sets it to true for new actions.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            set { SetField2(ref _isSetPassword, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSubtitlesEnabled
        {
            get { return _isSubtitlesEnabled; }
            set { SetField2(ref _isSubtitlesEnabled, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsVcaObjectsOverlayEnabled
        {
            get { return _isVcaObjectsOverlayEnabled; }
            set { SetField2(ref _isVcaObjectsOverlayEnabled, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string LocalPath
        {
            get { return _localPath; }
            set { SetField2(ref _localPath, value); }
        }

        /// <summary>
        /// Password carries no TrackChanges attribute, unlike the other edited settings.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set { SetField2(ref _password, value); }
        }

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get { return _password2; }
            set { SetField2(ref _password2, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int Port
        {
            get { return _port; }
            set { SetField2(ref _port, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public ExportSnapshotStreamType StreamType
        {
            get { return _streamType; }
            set { SetField2(ref _streamType, value); }
        }

        /// <summary>
        /// Filled in each Load with the main and sub stream entries and their display names, as
        /// choices for StreamType.
        /// </summary>
        public BindingList<LookupEntry<ExportSnapshotStreamType>> StreamTypes { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesBackgroundColor
        {
            get { return _subtitlesBackgroundColor; }
            set { SetField2(ref _subtitlesBackgroundColor, value); }
        }

        [TrackChanges(typeof(FontEqualityComparer))]
        [NotifyPropertyChanged(false)]
        public Font SubtitlesFont
        {
            get { return _subtitlesFont; }
            set { SetField2(ref _subtitlesFont, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesForegroundColor
        {
            get { return _subtitlesForegroundColor; }
            set { SetField2(ref _subtitlesForegroundColor, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public ExportSnapshotOverlayPositionType SubtitlesPosition
        {
            get { return _subtitlesPosition; }
            set { SetField2(ref _subtitlesPosition, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesShadowColor
        {
            get { return _subtitlesShadowColor; }
            set { SetField2(ref _subtitlesShadowColor, value); } 
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SubtitlesText
        {
            get { return _subtitlesText; }
            set { SetField2(ref _subtitlesText, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            set { SetField2(ref _username, value); }
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// Fields are assigned directly rather than through the property setters. ResetChanges then
        /// runs at the end, so the loaded values become the starting point for change tracking.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            // Cleared first so that repeated Loads do not add the two entries again.
            StreamTypes.Clear();
            StreamTypes.Add(new LookupEntry<ExportSnapshotStreamType>(ExportSnapshotStreamType.MainStream, Garvanex.Shell.Views.StreamType.Mainsteam.GetDisplayName()));
            StreamTypes.Add(new LookupEntry<ExportSnapshotStreamType>(ExportSnapshotStreamType.SubStream, Garvanex.Shell.Views.StreamType.Substream.GetDisplayName()));

            var action = (CentralServer.Action)resource;

            // An existing action of another type returns before base.Load and leaves every field
            // as it was. A new resource always continues, and if its type differs it gets a
            // default ExportSnapshot.
            if (!resource.IsNew() && action.ActionType != MyActionType)
            {
                return;
            }

            base.Load(resource, response);

            _isSetPassword = IsNew;

            var model = action.ActionType == MyActionType
                ? ParameterHelper.DecodeAsExportSnapshotData(action)
                : new ExportSnapshot();

            _sourceData = model;

            // Stored data may lack font settings. An empty font name falls back to the default
            // control font, and a size of 0 or below becomes 12 points, so the Font built below
            // always has a usable name and size.
            if (string.IsNullOrEmpty(model.OverlayFont))
            {
                model.OverlayFont = ControlStyles.DefaultFont.Name;
            }

            if (model.OverlayFontSize <= 0)
            {
                model.OverlayFontSize = 12;
            }

            _exportSnapshotType = model.ExportType;
            _streamType = model.StreamType;

            // Only the path field matching the export type is filled; the other keeps whatever
            // value it already held.
            if (ExportSnapshotType == ExportSnapshotType.Ftp)
            {
                _ftpPath = model.PathTemplate;
                _host = model.Host;
                _port = model.Port;
                _username = model.UserName;
            }
            else if (ExportSnapshotType == ExportSnapshotType.Local)
            {
                _localPath = model.PathTemplate;
            }

            // Subtitles count as enabled exactly when overlay text is stored, which matches Save
            // writing null text when they are disabled.
            _isSubtitlesEnabled = !string.IsNullOrEmpty(model.OverlayText);
            _subtitlesText = model.OverlayText;
            _subtitlesPosition = model.OverlayPosition;

            // The model stores colours as int; casting to uint keeps the bits, so -1 is read as
            // 0xFFFFFFFF before conversion by FromRgba.
            _subtitlesBackgroundColor = ColorTools.FromRgba((uint)model.OverlayBackground).ToNamedColor();
            _subtitlesShadowColor = ColorTools.FromRgba((uint)model.OverlayShadow).ToNamedColor();
            _subtitlesForegroundColor = ColorTools.FromRgba((uint)model.OverlayForeground).ToNamedColor();
            // The size is given in points so that SizeInPoints, which Save and the font comparer
            // read, returns the stored value.
            _subtitlesFont = new Font(model.OverlayFont, (float)model.OverlayFontSize, GraphicsUnit.Point);

            _isExternalDataOverlayEnabled = model.Flags.HasFlag(ExportSnapshotFlags.ExternalDataOverlayEnabled);
            _isVcaObjectsOverlayEnabled = model.Flags.HasFlag(ExportSnapshotFlags.VcaObjectsOverlayEnabled);

            base.ResetChanges();

            UpdateState();
        }

        /// <summary>
        /// base.Save runs first. The model is then rebuilt from scratch rather than from
        /// _sourceData, so only the fields set here reach the encoded action.
        /// </summary>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;

            // The font size is truncated by the int cast, so a 10.5 pt font is saved and later
            // reloaded as 10 pt. The flags start from None and OR in each enabled overlay.
            var model = new ExportSnapshot
            {
                StreamType = _streamType, ExportType = _exportSnapshotType, OverlayPosition = SubtitlesPosition,
                OverlayBackground = (int)SubtitlesBackgroundColor.ToRgba(),
                OverlayForeground = (int)SubtitlesForegroundColor.ToRgba(),
                OverlayShadow = (int)SubtitlesShadowColor.ToRgba(), OverlayFont = SubtitlesFont.Name,
                OverlayFontSize = (int)SubtitlesFont.SizeInPoints,
                OverlayText = IsSubtitlesEnabled ? SubtitlesText : null,
                Flags = ExportSnapshotFlags.None |
                    (IsVcaObjectsOverlayEnabled ? ExportSnapshotFlags.VcaObjectsOverlayEnabled : 0) |
                    (IsExternalDataOverlayEnabled ? ExportSnapshotFlags.ExternalDataOverlayEnabled : 0)
            };

            if (ExportSnapshotType == ExportSnapshotType.Ftp)
            {
                model.PathTemplate = _ftpPath;
                model.Host = _host;
                // The cast keeps the low 16 bits of the int port, so 65536 would become 0.
                model.Port = (ushort)_port;
                model.UserName = _username;

                // Password source order: the newly typed password if IsSetPassword is on,
                // otherwise the password from the last Load if one was set, otherwise none.
                if (_isSetPassword)
                {
                    model.Password = _password;
                }
                else if (_sourceData.IsPasswordSet)
                {
                    model.Password = _sourceData.Password;
                }
            }
            else if (ExportSnapshotType == ExportSnapshotType.Local)
            {
                model.PathTemplate = _localPath;
            }

            ParameterHelper.Encode(model, action);
        }

        /// <summary>
        /// Combines the target's title (null when there is no target) with the display name of this
        /// action type.
        /// </summary>
        protected override string GenerateTitle()
        {
            var ownerName = GetTarget()?.Title;
            var actionType = MyActionType.GetDisplayName();
            return string.Format(Resources.SendMailActionDetailViewModel_GenerateTitle_Format, ownerName, actionType);
        }

        /// <summary>
        /// Before validation, the ADDITION_INFORMATION: token is rewritten so that its colon is not
        /// checked as a path character. For example, C:\snap\ADDITION_INFORMATION:x.jpg is checked
        /// as C:\snap\ADDITION_INFORMATION_x.jpg. The rewrite applies only to the local copy used
        /// for the check; LocalPath itself is not changed. The path may be either UNC or local.
        /// </summary>
        private static bool IsValidPath(string path)
        {
            path = path.Replace("ADDITION_INFORMATION:", "ADDITION_INFORMATION_");
            return ValidationHelpers.IsValidUncPath(path) || ValidationHelpers.IsValidLocalPath(path);
        }

        #endregion

        #region Private variables

        private ExportSnapshotType _exportSnapshotType;
        private string _ftpPath;
        private string _host;
        private bool _isExternalDataOverlayEnabled;
        private bool _isSetPassword;
        private bool _isSubtitlesEnabled;
        private bool _isVcaObjectsOverlayEnabled;
        private string _localPath;
        private string _password;
        private string _password2;
        private int _port;
        /// <summary>
        /// Holds the model decoded by the last Load. Save reads it to keep the stored password when
        /// no new one is set.
        /// </summary>
        private ExportSnapshot _sourceData;
        private ExportSnapshotStreamType _streamType;
        private Color _subtitlesBackgroundColor;
        private Font _subtitlesFont;
        private Color _subtitlesForegroundColor;
        private ExportSnapshotOverlayPositionType _subtitlesPosition;
        private Color _subtitlesShadowColor;
        private string _subtitlesText;
        private string _username;

        #endregion
    }
}
