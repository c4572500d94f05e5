/*
 * Holds the editable state of a tag: its title, its color and two flags packed into one TagFlags
 * field. Load copies values from the Tag object and substitutes defaults for a new one, and Save
 * writes them back. Each setter calls Update only when the value really changed. A validation rule
 * requires a title that is not blank.
 */
namespace Garvanex.Shell.Views.DetailViews.Tag
{
    using System.Drawing;

    using CentralServer;

    using Csc.Data;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Extensions;
    using Csc.Infrastructure.Validation;
    using Garvanex.Shell.Properties;

    public class TagDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private Color _color;
        private ICSObject _resource;

        [TrackChanges]
        private TagFlags _tagFlags;

        private string _title;

        public TagDetailViewModel()
        {
            // Rejects a null, empty or whitespace-only title and reports a resource message at
            // Info severity.
            this.AddValidationRule(
                () => this.Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                ValidationSeverity.Info);
        }

        #region Properties

        [TrackChanges][NotifyPropertyChanged(false)]
        public Color Color
        {
            get { return _color; }

            set
            {
                if (PropertyChangedNotifier.SetField(ref _color, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)] [TrackChanges]
        public bool IsFr
        {
            // IsFr and IsLpr read and write separate bits of the shared _tagFlags field, so
            // setting one leaves the other unchanged.
            get { return _tagFlags.HasFlag(TagFlags.Fr); }

            set
            {
                // Update runs only when SetFlag returns true, meaning the Fr bit actually changed.
                if (EnumHelpers.SetFlag(ref _tagFlags, TagFlags.Fr, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)] [TrackChanges]
        public bool IsLpr
        {
            get { return _tagFlags.HasFlag(TagFlags.Lpr); }

            set
            {
                if (EnumHelpers.SetFlag(ref _tagFlags, TagFlags.Lpr, value))
                    Update();
            }
        }

        [NotifyPropertyChanged(false)] [TrackChanges]
        public bool IsNew { get; private set; }
        #endregion

        #region Public Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var tag = (Tag)_resource;

            this.Title = tag.Title;
            this.Color = Color.FromArgb(tag.ArgbColor);
            // Assigning the field directly skips the IsLpr and IsFr setters, so there is no Update
            // per flag; the single Update at the end covers them.
            this._tagFlags = tag.Flags;

            if (_resource.IsNew())
            {
                // A new tag overrides the loaded values with blue and both flags set. FromArgb
                // produces an unnamed color, which does not compare equal to Color.Blue.
                Color = Color.FromArgb(Color.Blue.ToArgb());
                _tagFlags = TagFlags.Lpr | TagFlags.Fr;
            }

            this.IsNew = _resource.IsNew();
            Update();
        }

        public void Save(ICSObject resource, DetailViews.UpdateRequest request)
        {
            var tag = (Tag)resource;

            tag.Title = this.Title;
            // ToArgb packs the color into an int, the reverse of the FromArgb call in Load.
            tag.ArgbColor = this.Color.ToArgb();
            tag.Flags = _tagFlags;
        }

        [NotifyPropertyChanged(false)] [TrackChanges]

        public string Title
        {
            get { return _title; }

            set
            {
                if (PropertyChangedNotifier.SetField(ref _title, value))
                    Update();
            }
        }
        #endregion
    }
}
