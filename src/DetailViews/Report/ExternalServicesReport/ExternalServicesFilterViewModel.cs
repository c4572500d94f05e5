/*
 * Holds the filter state for an external-services report. Gender and sentiment choices come from
 * fixed known-value lists, while tag choices come from a live list owned by a
 * ServicesCriteriaManager. Each filter setter calls Update only when the stored value differs,
 * judged either by the result of PropertyChangedNotifier.SetField or by an EqualityComparer check.
 * SelectedTag is the tag property that carries change tracking: it writes UserTag and then Tag,
 * reads back Tag, and a validation rule keeps its tokens within the current Tags list.
 */
using System.ComponentModel;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Clt.Serialization.ExternalServices.FaceRecognition;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public class ExternalServicesFilterViewModel: ChangeableViewModel
    {
        public BindingList<TokenItem> Genders { get; private set; }

        public BindingList<TokenItem> Sentiments { get; private set; }

        public BindingList<TokenItem> Tags { get; private set; }

        [TrackChanges(typeof(EqualityComparer))]
        [NotifyPropertyChanged(false)]
        public TokenItem[] Gender
        {
            get { return _gender; }
            set
            {
                // Update runs only when SetField returns true, so assigning an identical array
                // triggers no refresh.
                if (PropertyChangedNotifier.SetField(ref _gender, value))
                    Update();
            }
        }
        private TokenItem[] _gender = new TokenItem[0];

        [TrackChanges(typeof(EqualityComparer))]
        [NotifyPropertyChanged(false)]
        public TokenItem[] Sentiment
        {
            get { return _sentiment; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _sentiment, value))
                    Update();
            }
        }
        private TokenItem[] _sentiment = new TokenItem[0];

        [NotifyPropertyChanged(false)]
        public TokenItem[] Tag
        {
            get { return _tag; }
            set
            {
                // Unlike the SetField properties, the field is replaced before the comparison, so
                // an equal array still becomes the stored instance; only the call to Update
                // depends on the comparison.
                var oldValue = _tag;

                _tag = value;

                if (!EqualityComparer.Default.Equals(oldValue, value))
                    Update();
            }
        }
        private TokenItem[] _tag = new TokenItem[0];

        [NotifyPropertyChanged(false)]
        public TokenItem[] UserTag
        {
            get { return _userTag; }
            set
            {
                // Same pattern as Tag: the value is stored unconditionally, and Update runs only
                // on a difference.
                var oldValue = _userTag;

                _userTag = value;

                if (!EqualityComparer.Default.Equals(oldValue, value))
                    Update();
            }
        }
        private TokenItem[] _userTag = new TokenItem[0];

        /// <summary>
        /// SelectedTag has no field of its own. Reads return Tag, and a write goes to UserTag first
        /// and then Tag, so Update can run once for each of the two that differ.
        /// </summary>
        [TrackChanges(typeof(EqualityComparer))]
        [NotifyPropertyChanged(false)]
        public TokenItem[] SelectedTag
        {
            get { return Tag; }
            set
            {
                UserTag = value;

                Tag = value;
            }
        }

        /// <summary>
        /// Each bound is nullable and stored independently of MaxTemperature; nothing in this class
        /// compares the two bounds, and the age bounds below follow the same pattern.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double? MinTemperature
        {
            get { return _minTemperature; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _minTemperature, value))
                    Update();
            }
        }
        private double? _minTemperature;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double? MaxTemperature
        {
            get { return _maxTemperature; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _maxTemperature, value))
                    Update();
            }
        }
        private double? _maxTemperature;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? MinAge
        {
            get { return _minAge; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _minAge, value))
                    Update();
            }
        }
        private int? _minAge;

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int? MaxAge
        {
            get { return _maxAge; }
            set
            {
                if (PropertyChangedNotifier.SetField(ref _maxAge, value))
                    Update();
            }
        }
        private int? _maxAge;

        public ExternalServicesFilterViewModel(ServicesCriteriaManager servicesCriteriaManager)
        {
            Validation = ValidatableViewModel.ValidationType.All;

            // Known values become TokenItems with a null third argument, whereas the manager's tag
            // tokens get a parsed color there.
            Genders = new BindingList<TokenItem>((from x in CustomRequestData.KnownValues[CustomRequestData.GenderName]
                                                  select new TokenItem(x.Id, x.Text, null)).ToList());

            Sentiments = new BindingList<TokenItem>((from x in CustomRequestData.KnownValues[CustomRequestData.SentimentName]
                                                     select new TokenItem(x.Id, x.Text, null)).ToList());

            // Tags is the manager's own BindingList for the tag criterion, not a copy, so it
            // follows every Refresh caused by service changes. The manager must have been built
            // with TagName among its criteria, or the indexer throws KeyNotFoundException.
            Tags = servicesCriteriaManager[CustomRequestData.TagName];

            // Passes when nothing is selected or when Contains finds every selected token in Tags;
            // after a Refresh rebuilds Tags, earlier selections are checked against the new items.
            // The message is the resource format used as-is, with no arguments.
            AddValidationRule(() => SelectedTag, () => this, x =>
                x.SelectedTag == null || x.SelectedTag.All(t => Tags.Contains(t)),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }
    }
}
