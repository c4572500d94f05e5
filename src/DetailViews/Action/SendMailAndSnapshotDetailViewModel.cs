/*
 * Holds the editable settings of a send-mail-and-snapshot action: recipient, subject, body,
 * attachment mode and name, a subtitle overlay with its text, position, colours and font, and two
 * overlay flags. Load decodes the action's MailData straight into the backing fields, filling in
 * defaults, and then resets change tracking. Save builds a new MailData from the properties and
 * encodes it into the action. Each setter calls Update only when SetField reports a change.
 * Validation requires To, and requires SubtitlesText only while subtitles are enabled.
 */
using System.Collections.Generic;
using Csc.Infrastructure.Utililities;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using CentralServer;
using System.Drawing;
using System.Linq;
using System.Collections;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendMailAndSnapshotDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Compares fonts only by Name and SizeInPoints. It is given to the TrackChanges attribute
        /// on SubtitlesFont, so a new Font object with the same face and size matches the old one.
        /// </summary>
        private class FontEqualityComparer : IEqualityComparer
        {
            private readonly EqualityComparer _comparer;

            public FontEqualityComparer()
            {
                _comparer = new EqualityComparer();
                // Clears the Font rules first, so only the two properties added below take part in
                // equality and hashing.
                _comparer.Clear<Font>();
                _comparer.GetComparer<Font>().AddProperty("Name");
                _comparer.GetComparer<Font>().AddProperty("SizeInPoints");
            }

            public bool Equals(object x, object y)
            {
                return _comparer.Equals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return _comparer.GetHashCode(obj);
            }
        }

        /// <summary>
        /// Attachment modes offered for selection, built once in the constructor. Load also uses
        /// this list to replace any stored mode that is not in it.
        /// </summary>
        private readonly List<ILookupEntry<MailAttacmentModes>> _mailAttachmentModes;
        private string _attachmentFilename;
        private MailAttacmentModes _attachmentMode;
        private string _body;
        private bool _isExternalDataOverlayEnabled;
        private bool _isSubtitlesEnabled;
        private bool _isVcaObjectsOverlayEnabled;
        private string _subject;
        private Color _subtitlesBackgroundColor;
        private Font _subtitlesFont;
        private Color _subtitlesForegroundColor;
        private MailAttacmentOverlayPositionType _subtitlesPosition;
        private Color _subtitlesShadowColor;
        private string _subtitlesText;
        private string _to;

        public SendMailAndSnapshotDetailViewModel() : base(ActionTypes.SendMailAndSnapshot, UseOption.Unused)
        {
            // Every MailAttacmentModes value except Unknown becomes a lookup entry.
            _mailAttachmentModes = Csc.Data.Localization.Utils.ToLookupEntries(
                (from MailAttacmentModes x in System.Enum.GetValues(typeof(MailAttacmentModes)) where x != MailAttacmentModes.Unknown select x)).ToList<ILookupEntry<MailAttacmentModes>>();

            AddValidationRule(() => To, () => this, x => !string.IsNullOrWhiteSpace(x.To),
                x => string.Format(Shell.Properties.Resources.GenericValidation_FieldIsEmpty_ErrorFormat), ValidationSeverity.Error);
            // The predicate reads IsSubtitlesEnabled, so empty text passes while subtitles are
            // off. When subtitles are on, a text of only spaces fails with the field-empty error.
            AddValidationRule(() => SubtitlesText, () => this, x => !IsSubtitlesEnabled || !string.IsNullOrWhiteSpace(x.SubtitlesText),
                x => string.Format(Shell.Properties.Resources.GenericValidation_FieldIsEmpty_ErrorFormat), ValidationSeverity.Error);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string AttachmentFilename
        {
            get { return _attachmentFilename; }
            set
            {
                // SetField returns false for an unchanged value, so Update runs only on a real
                // change. Every setter in this class follows this pattern.
                if (!SetField(ref _attachmentFilename, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Body
        {
            get { return _body; }
            set
            {
                if (!SetField(ref _body, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsExternalDataOverlayEnabled
        {
            get { return _isExternalDataOverlayEnabled; }
            set
            {
                if (!SetField(ref _isExternalDataOverlayEnabled, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsSubtitlesEnabled
        {
            get { return _isSubtitlesEnabled; }
            set
            {
                if (!SetField(ref _isSubtitlesEnabled, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsVcaObjectsOverlayEnabled
        {
            get { return _isVcaObjectsOverlayEnabled; }
            set
            {
                if (!SetField(ref _isVcaObjectsOverlayEnabled, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MailAttacmentModes MailAttachmentMode
        {
            get { return _attachmentMode; }
            set
            {
                if (!SetField(ref _attachmentMode, value))
                    return;

                Update();
            }
        }

        public IList<ILookupEntry<MailAttacmentModes>> MailAttachmentModes
        {
            get { return _mailAttachmentModes; }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (!SetField(ref _subject, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesBackgroundColor
        {
            get { return _subtitlesBackgroundColor; }
            set
            {
                if (!SetField(ref _subtitlesBackgroundColor, value))
                    return;

                Update();
            }
        }

        /// <summary>
        /// This is the only property that gives TrackChanges a custom comparer.
        /// </summary>
        [TrackChanges(typeof(FontEqualityComparer))]
        [NotifyPropertyChanged(false)]
        public Font SubtitlesFont
        {
            get { return _subtitlesFont; }
            set
            {
                if (!SetField(ref _subtitlesFont, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesForegroundColor
        {
            get { return _subtitlesForegroundColor; }
            set
            {
                if (!SetField(ref _subtitlesForegroundColor, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public MailAttacmentOverlayPositionType SubtitlesPosition
        {
            get { return _subtitlesPosition; }
            set
            {
                if (!SetField(ref _subtitlesPosition, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color SubtitlesShadowColor
        {
            get { return _subtitlesShadowColor; }
            set
            {
                if (!SetField(ref _subtitlesShadowColor, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string SubtitlesText
        {
            get { return _subtitlesText; }
            set
            {
                if (!SetField(ref _subtitlesText, value))
                    return;

                Update();
            }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string To
        {
            get { return _to; }
            set
            {
                if (!SetField(ref _to, value))
                    return;

                Update();
            }
        }

        /// <summary>
        /// Leaves an existing action of another type untouched. A new action is loaded with a fresh
        /// MailData instead of decoded data.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            // The resource must be a CentralServer.Action, or this cast throws.
            var action = (CentralServer.Action)resource;
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;
            base.Load(resource, response);

            var data = action.ActionType == MyActionType ? action.DecodeAsMailData() : new MailData();
            // An empty font name falls back to the controls' default font, and a size of zero or
            // less becomes 12 points.
            if (string.IsNullOrEmpty(data.OverlayFont))
                data.OverlayFont = Controls.Helpers.ControlStyles.DefaultFont.Name;

            if (data.OverlayFontSize <= 0)
                data.OverlayFontSize = 12;

            // A stored mode outside the offered list, such as Unknown, is replaced by
            // RepresentativeImage.
            if (!_mailAttachmentModes.Select(x => x.Key).Contains(data.AttacmentMode))
                data.AttacmentMode = MailAttacmentModes.RepresentativeImage;

            // Backing fields are set directly rather than through the setters, so no Update runs
            // for each value.
            _subject = data.Subject;
            _to = data.To;
            _attachmentMode = data.AttacmentMode;
            _body = data.Body;
            _attachmentFilename = data.AttachmentTitle;

            // Subtitles count as enabled only when the stored overlay text is non-empty, which
            // mirrors Save writing null text when they are off.
            _isSubtitlesEnabled = !string.IsNullOrEmpty(data.OverlayText);
            _subtitlesText = data.OverlayText;
            _subtitlesPosition = data.OverlayPosition;
            // Colours are stored as int and reinterpreted as uint RGBA, so -1 becomes 0xFFFFFFFF;
            // Save reverses this with ToRgba and an int cast.
            _subtitlesBackgroundColor = ColorTools.FromRgba((uint) data.OverlayBackground).ToNamedColor();
            _subtitlesShadowColor = ColorTools.FromRgba((uint)data.OverlayShadow).ToNamedColor();
            _subtitlesForegroundColor = ColorTools.FromRgba((uint)data.OverlayForeground).ToNamedColor();
            _subtitlesFont = new Font(data.OverlayFont, (float) data.OverlayFontSize);

            _isExternalDataOverlayEnabled = data.Flags.HasFlag(ExportSnapshotFlags.ExternalDataOverlayEnabled);
            _isVcaObjectsOverlayEnabled = data.Flags.HasFlag(ExportSnapshotFlags.VcaObjectsOverlayEnabled);

            // Makes the loaded values the unchanged baseline for tracking, then refreshes state
            // once after all fields are set.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The base class saves its own fields first, and the mail data is then encoded into
            // the same action.
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            // Font size is truncated to whole points, so 10.5 pt is saved as 10. Flags combines
            // the two overlay booleans and is 0 when both are off. SubtitlesFont must be non-null
            // here.
            var data = new MailData
            {
                AttacmentMode = MailAttachmentMode,
                Body = Body,
                Subject = Subject,
                To = To,
                AttachmentTitle = AttachmentFilename,
                OverlayPosition = SubtitlesPosition,
                OverlayBackground = (int)ColorTools.ToRgba(SubtitlesBackgroundColor),
                OverlayForeground = (int)ColorTools.ToRgba(SubtitlesForegroundColor),
                OverlayShadow = (int)ColorTools.ToRgba(SubtitlesShadowColor),
                OverlayFont = SubtitlesFont.Name,
                OverlayFontSize = (int) SubtitlesFont.SizeInPoints,
                OverlayText = IsSubtitlesEnabled ? SubtitlesText : null,
                Flags = (IsVcaObjectsOverlayEnabled ? ExportSnapshotFlags.VcaObjectsOverlayEnabled : 0) | (IsExternalDataOverlayEnabled ? ExportSnapshotFlags.ExternalDataOverlayEnabled : 0)
            };
            // Writes the assembled MailData into the action's parameters.
            ParameterHelper.Encode(data, action);
        }

        protected override string GenerateTitle()
        {
            // The device name is null when there is no target, and the format string receives it
            // that way.
            var deviceName = GetTarget()?.Title;
            var actionTypeName = Utils.GetDisplayName(MyActionType);
            return string.Format(Shell.Properties.Resources.SendMailActionDetailViewModel_GenerateTitle_Format, deviceName, actionTypeName);
        }
    }
}
