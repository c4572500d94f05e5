/*
 * Edits the general settings of an audit report: title, automatic sending, mail server, recipient
 * list and the two report intervals. Load copies values from a cloned report resource and from the
 * parent's shared ReportConfiguration into change-tracked properties. It resets tracking, then
 * applies defaults when the resource is new, so those defaults count as pending edits. Save writes
 * the properties back to the resource it is given and to the parent's ReportConfiguration, which
 * AuditReportViewModel serializes in FinalizeSave. Validation rules tie SendTo and MailServerId to
 * IsAutomatic, and EmptyReportInterval to IsEmptyReportEnabled.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Csc.Data;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Private clone of the loaded resource, read here only for IsNew; Save writes to the
        /// resource passed to it, not to this copy.
        /// </summary>
        private CentralServer.ReportConfig _resource;

        private string _sendTo;

        private bool _isAutomatic;

        private bool _isEmptyReportEnabled;

        private TimeSpan _minimumReportInterval;

        private TimeSpan _emptyReportInterval;

        private string _title;

        public AuditReportDetailViewModel()
        {
            SelectMailServerIdCommand = new Csc.Infrastructure.Bindings.Commands.HardCommand(ExecuteSelectMailServerIdCommand, CanExecuteSelectMailServerIdCommand);

            // Title must contain at least one non-whitespace character, so null, empty and
            // all-space titles fail.
            AddValidationRule(() => Title, () => this, x => !String.IsNullOrWhiteSpace(x.Title), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // The recipient list is checked only while IsAutomatic is true; with automatic sending
            // off, any text passes, including an empty one.
            AddValidationRule(() => SendTo, () => this, x => !x.IsAutomatic || Csc.Infrastructure.Validation.ValidationHelpers.IsValidEmailList(x.SendTo), x => string.Format(Properties.Resources.GenericValidation_Field_NotValidEmail_ErrorFormat));

            // This is used to detect the case where someone removes mail server and still enables automatic reports.
            AddValidationRule(() => MailServerId, () => this, x => (!IsAutomatic || MailServerId != 0), x => string.Format(Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // The interval must lie between 5 minutes and 100 days, and the error message shows
            // both bounds through the minutes formatter.
            AddValidationRule(() => MinimumReportInterval, () => this, x => Csc.Infrastructure.Validation.ValidationHelpers.IsInRange(x.MinimumReportInterval, TimeSpan.FromMinutes(5), TimeSpan.FromDays(100)), x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(5).FormatWith(Globals.Formatters.MinutesTimespanFormatter), TimeSpan.FromDays(100).FormatWith(Globals.Formatters.MinutesTimespanFormatter)));
            // Uses the same range as the minimum interval, but is skipped while empty reports are
            // disabled, so an out-of-range value is accepted while the feature is off.
            AddValidationRule(() => EmptyReportInterval, () => this, x => !IsEmptyReportEnabled || Csc.Infrastructure.Validation.ValidationHelpers.IsInRange(x.EmptyReportInterval, TimeSpan.FromMinutes(5), TimeSpan.FromDays(100)), x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(5).FormatWith(Globals.Formatters.MinutesTimespanFormatter), TimeSpan.FromDays(100).FormatWith(Globals.Formatters.MinutesTimespanFormatter)));
        }

        /// <summary>
        /// Always enabled; runs the mail server picker in ExecuteSelectMailServerIdCommand.
        /// </summary>
        public Csc.Infrastructure.Bindings.Commands.ICommand SelectMailServerIdCommand { get; }

        /// <summary>
        /// Zero means no mail server chosen, which the validation rule rejects while IsAutomatic is
        /// true; the private setter leaves Load and the picker command as the only writers.
        /// </summary>
        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public int MailServerId { get; private set; }

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public string SendTo
        {
            get => _sendTo;
            set => SetField2(ref _sendTo, value);
        }

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public bool IsAutomatic
        {
            get => _isAutomatic;
            set => SetField2(ref _isAutomatic, value);
        }

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public bool IsEmptyReportEnabled
        {
            get => _isEmptyReportEnabled;
            set => SetField2(ref _isEmptyReportEnabled, value);
        }

        /// <summary>
        /// Computed from the cloned resource on each read, with no backing field and no change
        /// tracking.
        /// </summary>
        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        public bool IsNew => _resource.IsNew();

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public TimeSpan MinimumReportInterval
        {
            get => _minimumReportInterval;
            set => SetField2(ref _minimumReportInterval, value);
        }

        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Bindings.TrackChanges]
        public TimeSpan EmptyReportInterval
        {
            get => _emptyReportInterval;
            set => SetField2(ref _emptyReportInterval, value);
        }

        /// <summary>
        /// Assumes the parent is an AuditReportViewModel; any other parent throws
        /// InvalidCastException on first use.
        /// </summary>
        private AuditReportViewModel Parent => (AuditReportViewModel)ParentViewModel;

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Cloning keeps this page's copy separate from the caller's resource object.
            _resource = (CentralServer.ReportConfig)resource.Clone();

            Title = _resource.Title;
            IsAutomatic = _resource.Auto;
            MailServerId = _resource.MailServerId;
            SendTo = _resource.Email;

            // ReportConfiguration stores intervals as whole minutes, so a stored 60 becomes a
            // one-hour TimeSpan.
            MinimumReportInterval = TimeSpan.FromMinutes(Parent.ReportConfiguration.MinimumReportInterval);
            IsEmptyReportEnabled = Parent.ReportConfiguration.IsEmptyReportEnabled;
            EmptyReportInterval = TimeSpan.FromMinutes(Parent.ReportConfiguration.EmptyReportInterval);

            // Makes the loaded values the change-tracking baseline; anything assigned after this
            // line counts as an edit.
            ResetChanges();
            UpdateState();

            // Defaults are set after the reset so a new report starts with visible pending
            // changes. They replace the intervals just read from the parent: its default
            // configuration holds 10080 minutes (7 days) for the empty-report interval, but the
            // page shows 1 day.
            if (IsNew)
            {
                // try default mail server
                if (Shell.Views.Common.Utils.SelectDefaultResource(CentralServer.ResourceType.MailServer, out var defaultResource))
                {
                    // When no default mail server is found, MailServerId keeps its loaded value;
                    // if that is 0, the mail server rule fails because IsAutomatic is set to true
                    // below.
                    MailServerId = defaultResource.Id;
                }

                IsAutomatic = true;
                MinimumReportInterval = TimeSpan.FromHours(1);
                EmptyReportInterval = TimeSpan.FromDays(1);
            }
        }

        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // The resource must be a ReportConfig, or the cast throws.
            var r = (CentralServer.ReportConfig)resource;
            r.Title = Title;
            r.Auto = IsAutomatic;
            r.MailServerId = MailServerId;
            // The recipient list is normalized through TrimValueList before it is stored.
            r.Email = Csc.Infrastructure.Validation.ValidationHelpers.TrimValueList(SendTo);
            // The cast truncates fractional minutes, e.g. 90.5 minutes is stored as 90.
            Parent.ReportConfiguration.MinimumReportInterval = (int)MinimumReportInterval.TotalMinutes;
            Parent.ReportConfiguration.IsEmptyReportEnabled = IsEmptyReportEnabled;
            Parent.ReportConfiguration.EmptyReportInterval = (int)EmptyReportInterval.TotalMinutes;
        }

        [Csc.Infrastructure.Bindings.TrackChanges]
        [Csc.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        private bool CanExecuteSelectMailServerIdCommand()
        {
            return true;
        }

        private void ExecuteSelectMailServerIdCommand()
        {
            // A local copy is needed because a property cannot be passed by ref; MailServerId
            // changes only when the picker returns true.
            var id = MailServerId;
            if (Shell.Views.Common.Utils.SelectMailServerId(ref id, true))
            {
                MailServerId = id;
                Update();
            }
        }
    }
}
