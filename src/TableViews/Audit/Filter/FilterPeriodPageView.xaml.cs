/*
 * Period page of the audit filter: it edits the From and To bounds, two open-ended flags and the
 * sort direction. Load reads Parent.AuditQuery.Filter, whose OA dates are in server time, converts
 * them to UI time and then resets change tracking. Save writes the values back in the reverse
 * direction. ApplyPeriodCommand fills in preset ranges. Parent must be set before Load, Save or
 * FirstEventDateTimeUtc are used, because each of them dereferences it.
 */
using System;
using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data.AuditRecords;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter {
    [View(typeof (FilterPeriodPageView))]
    public class FilterPeriodPageViewModel : PageViewModel {
        public FilterPeriodPageViewModel() {
            From = new DateTimeProperty();
            To = new DateTimeProperty();

            RegisterSubModel(() => From);
            RegisterSubModel(() => To);

            // The rule passes when either bound is open-ended; otherwise To must be strictly
            // later, so From 10:00 with To 09:00 and both flags off fails validation on To.Time.
            To.AddValidationRule(() => To.Time, () => this,
                x => IsFromBeginning || IsTillNow || To.Value > From.Value,
                x => Resources.FilterPeriodPageViewModel_ToMustBeGreaterThanFrom);

            // The can-execute predicate is always true, so every preset is always offered.
            ApplyPeriodCommand = new HardCommand<Period>(ExecuteApplyPeriodCommand, x => true);
        }

        /// <summary>
        /// Passes through the parent's value and throws if Parent is still null.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public DateTime? FirstEventDateTimeUtc => Parent.FirstEventDateTimeUtc;

        public ICommand ApplyPeriodCommand { get; }

        [TrackChanges(TrackChangesDetectionOptions.HasChanged)] 
        public DateTimeProperty From { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsFromBeginning {
            get { return _isFromBeginning; }
            set { SetField2(ref _isFromBeginning, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsTillNow {
            get { return _isTillNow; }
            set { SetField2(ref _isTillNow, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool SortAsc {
            get => _sortAsc;
            [UsedImplicitly]
            set => SetField2(ref _sortAsc, value);
        }

        public FilterViewModel Parent { get; set; }

        [TrackChanges(TrackChangesDetectionOptions.HasChanged)] 
        public DateTimeProperty To { get; private set; }


        #region PrivateMethods
        public override void Load() {
            var f = Parent.AuditQuery.Filter;

            // A zero or invalid stored date means no lower bound: From shows a default three
            // months back only for display, while IsFromBeginning makes Save write ZeroTime.
            if (f.DateFrom.FromAODate() == ConversionHelpers.ZeroTime || f.DateFrom.FromAODate() == ConversionHelpers.InvalidTime)
            {
                From.Value = InitFromDate();
                IsFromBeginning = true;
            }
            else {
                From.Value = f.DateFrom.FromAODate().FromServerToUiTime();
                IsFromBeginning = false;
            }

            // The same rule applies to the upper bound, which shows the current local time and
            // sets IsTillNow.
            if (f.DateTo.FromAODate() == ConversionHelpers.ZeroTime || f.DateTo.FromAODate() == ConversionHelpers.InvalidTime) {
                To.Value = DateTime.Now;
                IsTillNow = true;
            } else {
                To.Value = f.DateTo.FromAODate().FromServerToUiTime();
                IsTillNow = false;
            }

            // Any OrderBy other than DateAsc loads as descending.
            SortAsc = f.OrderBy == AuditRecordsOrder.DateAsc;

            // Resetting after the assignments keeps the values just loaded from counting as user
            // changes.
            ResetChanges();
        }

        public override void Save()
        {
            var f = Parent.AuditQuery.Filter;

            // An open-ended bound is stored as ZeroTime, not InvalidTime; otherwise From goes
            // through Floor and To through Ceil before being converted to server time and OA date.
            f.DateFrom = IsFromBeginning
               ? ConversionHelpers.ZeroTime.ToOADate()
               : ConversionHelpers.Floor(From.Value).FromUiToServerTime().ToOADate();

            f.DateTo = IsTillNow
                ? ConversionHelpers.ZeroTime.ToOADate()
                : ConversionHelpers.Ceil(To.Value).FromUiToServerTime().ToOADate();

            // This writes to the same filter object held in f.
            Parent.AuditQuery.Filter.OrderBy = SortAsc
                ? AuditRecordsOrder.DateAsc
                : AuditRecordsOrder.DateDesc;
        }

        /// <summary>
        /// Every preset sets IsTillNow, so To only fills the editor and Save stores an open upper
        /// bound. LastMonth is a fixed 31 days. For example, LastWeek run on Friday at 12:00 sets
        /// From to the previous Friday at 12:00. An undefined Period value throws.
        /// </summary>
        private void ExecuteApplyPeriodCommand(Period period) {
            switch (period) {
                case Period.AllTime:
                    To.Value = DateTime.Now;
                    From.Value = InitFromDate();
                    IsFromBeginning = true;
                    IsTillNow = true;
                    break;
                case Period.LastDay: 
                    To.Value = DateTime.Now;
                    From.Value = To.Value.Subtract(TimeSpan.FromDays(1));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                case Period.LastWeek:
                    To.Value = DateTime.Now;
                    From.Value = To.Value.Subtract(TimeSpan.FromDays(7));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                case Period.LastMonth: 
                    To.Value = DateTime.Now;
                    From.Value = To.Value.Subtract(TimeSpan.FromDays(31));
                    IsFromBeginning = false;
                    IsTillNow = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(period));
            }
        }

        /// <summary>
        /// AddMonths clamps the day to the target month, so 31 May gives 28 or 29 February.
        /// </summary>
        private DateTime InitFromDate() {
            return DateTime.Now.AddMonths(-3);
        }
        #endregion

        #region Private Fields
        private bool _isFromBeginning;
        private bool _isTillNow;
        private bool _sortAsc;
        #endregion
    }
}
