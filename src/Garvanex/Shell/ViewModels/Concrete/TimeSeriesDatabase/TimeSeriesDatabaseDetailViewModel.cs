/*
 * Edits the title, enabled flag, writable interval and retention days of a time-series database.
 * Title and IsEnabled come from a clone of the resource. The interval and days come from the
 * parent TimeSeriesDatabaseViewModel's DbConfig, falling back to one day and 365 when DbConfig is
 * null. Validation requires a non-blank title, days in the range 1 to 366 and a non-negative
 * interval. Save writes the title and flag to the given resource and the other two values to the
 * parent's DbConfig.
 */
using System;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;

namespace Garvanex.Shell.ViewModels.Concrete.TimeSeriesDatabase
{
    using Garvanex.Shell.Views.DetailViews;

    public class TimeSeriesDatabaseDetailViewModel : GarvanexPageViewModel, ITitleProvider, ICSObjectPageViewModel
    {
        private bool _isEnabled;
        private int _maxDaysToKeep;
        private CentralServer.TimeSeriesDatabase _resource;
        private string _title;
        private TimeSpan _writableInterval;

        public TimeSeriesDatabaseDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => MaxDaysToKeep, () => this, x => ValidationHelpers.IsInRange(x.MaxDaysToKeep, 1, 366), x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            // Because the upper bound is TimeSpan.MaxValue, the lower bound TimeSpan.Zero is the
            // limit that matters in practice.
            AddValidationRule(() => WritableInterval, () => this, x => ValidationHelpers.IsInRange(x.WritableInterval, TimeSpan.Zero, TimeSpan.MaxValue),
                x => string.Format(Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MaxDaysToKeep
        {
            get => _maxDaysToKeep;
            set => SetField2(ref _maxDaysToKeep, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public TimeSpan WritableInterval
        {
            get => _writableInterval;
            set => SetField2(ref _writableInterval, value);
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetField2(ref _isEnabled, value);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // Kept as a private copy so Save can detect by reference whether it was handed this
            // same instance.
            _resource = (CentralServer.TimeSeriesDatabase) ((ICloneable) resource).Clone();

            var res = _resource;
            Title = res.Title;
            IsEnabled = res.IsEnabled;
            IsNew = (res).IsNew();
            var tsdb = (TimeSeriesDatabaseViewModel)ParentViewModel;
            // Example: with no DbConfig, the fields get one day and 365, and 365 lies inside the 1
            // to 366 days rule.
            WritableInterval = tsdb.DbConfig?.WritableInterval ?? TimeSpan.FromDays(1);
            MaxDaysToKeep = tsdb.DbConfig?.MaximumDaysToKeep ?? 365;
            // Called only after every field is set from the loaded data.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            if (resource == _resource)
            {
                return;
            }

            var res = (CentralServer.TimeSeriesDatabase) resource;
            res.Title = Title;
            res.IsEnabled = IsEnabled;
            var tsdb = (TimeSeriesDatabaseViewModel)ParentViewModel;
            // Requires the parent's DbConfig to be non-null. Load tolerates a null DbConfig, but
            // this line does not.
            tsdb.DbConfig.WritableInterval = WritableInterval;
            tsdb.DbConfig.MaximumDaysToKeep = MaxDaysToKeep;
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;

            set
            {
                // Unlike the other properties, Title uses PropertyChangedNotifier.SetField, and
                // Update runs only when SetField reports a changed value.
                if (PropertyChangedNotifier.SetField(ref _title, value))
                {
                    Update();
                }
            }
        }
    }
}
