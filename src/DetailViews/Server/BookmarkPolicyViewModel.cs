/*
 * Holds the editable bookmark retention settings of a server page: a day limit, a record limit and
 * the per-severity colors kept by a child SeverityPageViewModel. Load reads these from the
 * Policies object found among the parent view model's objects. Save writes them back into that
 * same object and queues it on the update request. The upper bound for the record limit comes from
 * the loaded policy, so the MaxRecords rule depends on Load having run.
 */
using System;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Server = CentralServer.Server;

    public class BookmarkPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private int _maxDays;
        private int _maxRecords;
        private Policies _policies;
        private Server _resource;
        /// <summary>
        /// This is the upper bound for MaxRecords, read from the policy in Load. It stays 0 if no
        /// Policies object was found.
        /// </summary>
        private int _limitMaxRecordsToHold;
        public BookmarkPolicyViewModel()
        {
            SeverityPageViewModel = new SeverityPageViewModel();
            RegisterSubModel(() => SeverityPageViewModel);

            #region Validation Rules
            // MaxDays only needs to be non-negative, so any value from 0 to int.MaxValue passes.
            AddValidationRule(() => MaxDays, () => this, x => ValidationHelpers.IsInRange(x.MaxDays, 0, int.MaxValue), x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, int.MaxValue));
            // For example, if the loaded policy's limit is 1000, MaxRecords passes only within the
            // range from LimitMinRecordsToHold to 1000.
            AddValidationRule(() => MaxRecords, () => this, x => x.MaxRecords.IsInRange(ServerBookmarkPolicy.LimitMinRecordsToHold, _limitMaxRecordsToHold), x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, ServerBookmarkPolicy.LimitMinRecordsToHold, _limitMaxRecordsToHold));
            #endregion
        }

        [TrackChanges]
        public int MaxDays
        {
            get { return _maxDays; }
            set { SetProperty2(ref _maxDays, value); }
        }

        [TrackChanges]
        public int MaxRecords
        {
            get { return _maxRecords; }
            set { SetProperty2(ref _maxRecords, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (Server) ((ICloneable) resource).Clone();
            // SingleOrDefault returns null when no Policies object exists and throws if there is
            // more than one, so at most one is expected.
            _policies = (Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CSObjectTypes.Policies);
            if (_policies != null)
            {
                ServerBookmarkPolicy bookmarkPolicy = _policies.GetBookmarkPolicy();

                _limitMaxRecordsToHold = bookmarkPolicy.LimitMaxRecordsToHold;
                MaxDays = bookmarkPolicy.MaxDaysToHold;
                MaxRecords = bookmarkPolicy.MaxRecordsToHold;
                SeverityPageViewModel.Severities = bookmarkPolicy.SeverityColors;
                SeverityPageViewModel.Load();
            }
            // The loaded values become the unchanged baseline, so the page does not start out
            // marked as modified.
            ResetChanges();
            UpdateState();
        }

        [TrackChanges(TrackChangesDetectionOptions.DataOnly)]
        public SeverityPageViewModel SeverityPageViewModel { get; }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Nothing is written when the caller passes the very instance that Load stored as its
            // clone.
            if (resource == _resource)
            {
                return;
            }

            if (_policies != null)
            {
                ServerBookmarkPolicy bookmarkPolicy = _policies.GetBookmarkPolicy();

                bookmarkPolicy.MaxDaysToHold = MaxDays;
                bookmarkPolicy.MaxRecordsToHold = MaxRecords;
                // The child saves first so that its Severities reflect the user's edits before
                // they are copied into the policy.
                SeverityPageViewModel.Save();
                bookmarkPolicy.SeverityColors = SeverityPageViewModel.Severities;

                _policies.SetBookmarkPolicy(bookmarkPolicy);
                // Another page may already have added this Policies object to the request, so it
                // is added only when no entry refers to it yet.
                if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == _policies) == null)
                {
                    request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
                }
            }
        }
    }
}
