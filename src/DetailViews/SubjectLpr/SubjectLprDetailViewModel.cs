/*
 * Holds the editable fields of a CentralServer.SubjectLpr. Load copies Title and Pattern, a mask
 * flag read from Flags and a color read from ArgbColor, and Save writes them back onto the object
 * it is given. Title and Pattern must each be non-blank to pass validation. Every setter calls
 * Update only when SetField returns true.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System;
using System.Drawing;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
    #region SubjectLprDetailViewModel
    public class SubjectLprDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Two rules with the same message: one for a blank Title and one for a blank Pattern.
        /// </summary>
        public SubjectLprDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, (x) => !string.IsNullOrWhiteSpace(x.Title), (x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => Pattern, () => this, (x) => !string.IsNullOrWhiteSpace(x.Pattern), (x) => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        #region Public Properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set {
                if (SetField(ref _title, value)) Update();
            }
        }
        private string _title;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool Mask
        {
            get { return _mask; }
            set
            {
                if (SetField(ref _mask, value)) Update();
            }
        } 
        private bool _mask;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Pattern
        {
            get { return _pattern; }
            set
            {
                if (SetField(ref _pattern, value)) Update();
            }
        }
        private string _pattern;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color Color
        {
            get { return _color; }
            set
            {
                if (SetField(ref _color, value)) Update();
            }
        }
        private Color _color;

        #endregion

        #region Public Methods

        /// <summary>
        /// Casts resource to CentralServer.SubjectLpr, so any other ICSObject type throws
        /// InvalidCastException.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            CentralServer.SubjectLpr subject = (CentralServer.SubjectLpr)_resource;
            Title = subject.Title;
            Pattern = subject.Pattern;
            IsNew = _resource.IsNew();
            // True whenever the Mask bit is set, whatever other bits Flags also holds.
            Mask =  (subject.Flags & SubjectFlags.Mask) == SubjectFlags.Mask;
            // For example, ArgbColor -16777216 gives opaque black, and Save's ToArgb turns it back
            // into -16777216.
            Color = Color.FromArgb(subject.ArgbColor);

            // Called only after every field is assigned, so the loaded values are the state the
            // change tracking resets to.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            CentralServer.SubjectLpr subject = (CentralServer.SubjectLpr)resource;
            subject.Title = Title;
            subject.Pattern = Pattern;
            subject.ArgbColor = Color.ToArgb();
            // Flags becomes exactly Mask or None, so any other bits the record had are not carried
            // over.
            subject.Flags = Mask ? SubjectFlags.Mask : SubjectFlags.None;
        }

        #endregion

        #region Private Fields

        private ICSObject _resource;
        #endregion
    }
    #endregion
}
