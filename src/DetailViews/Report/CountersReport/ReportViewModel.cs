/*
 * Edits a periodic counter report configuration. Load copies a ReportConfig and its decoded
 * CounterReportConfig into bindable properties and builds the counter list; BeginSave writes the
 * properties and the selected counters back into the resource. Counters are matched by channel and
 * device counter, so the list merges the server's counters with the saved selection and marks
 * which were selected. The aggregation kinds on offer depend on the chart type and are rebuilt on
 * every state change, and the current kind is reset when it is no longer offered. Validation
 * requires a title and, for automatic reports, a valid recipient list and a mail server.
 */
#region

using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Annotations;
#endregion

namespace Garvanex.Shell.Views.DetailViews.Report.CountersReport
{
    public class ReportViewModel : ResourceViewModel<ReportConfig>, ITitleProvider
    {
        /// <summary>
        /// Filled once in the constructor with every value of its enum and never changed
        /// afterwards.
        /// </summary>
        public readonly BindingList<ReportOutputFileType> FileTypes;
        public readonly BindingList<ReportDateRanges> ReportDateRanges;
        public readonly BindingList<ReportValueTypes> ValueTypes;

        /// <summary>
        /// Rebuilt from the current chart type by UpdateAggregationKinds; it is exposed read-only
        /// through AggregationKinds.
        /// </summary>
        private readonly BindingList<AggregationKind> _aggregationKinds;
        /// <summary>
        /// Holds the server's counters plus any saved counters the server no longer reports;
        /// IsSelected on each entry is the user's selection.
        /// </summary>
        private readonly BindingList<Counter> _counters;

        /// <summary>
        /// Holds the selection as loaded, sorted by channel and then device counter with every
        /// entry selected. It is the baseline for the filter page's change check.
        /// </summary>
        private readonly List<Counter> _originalCounters;
        private AggregationKind _aggregationKind;
        private ReportChartTypes _chartType;
        private ReportDateRanges _dateRange;
        private ReportOutputFileType _fileType;
        private bool _isAutomatic;
        /// <summary>
        /// Holds the resource passed to the most recent Load.
        /// </summary>
        private ReportConfig _resource;
        private string _sendTo;
        private bool _showLabels;
        private bool _sumCounters;
        private TimeSpan _timeFrom;
        private TimeSpan _timeTo;
        private string _title;
        private ReportValueTypes _valueType;
        private WeekDays _weekDays;

        public ReportViewModel()
            : base( DatabaseType.Report )
        {
            FileTypes = new BindingList<ReportOutputFileType>( Enum.GetValues( typeof( ReportOutputFileType ) ).Cast<ReportOutputFileType>().ToList() );
            ReportDateRanges = new BindingList<ReportDateRanges>( Enum.GetValues( typeof( ReportDateRanges ) ).Cast<ReportDateRanges>().ToList() );
            ValueTypes = new BindingList<ReportValueTypes>( Enum.GetValues( typeof( ReportValueTypes ) ).Cast<ReportValueTypes>().ToList() );

            _aggregationKinds = new BindingList<AggregationKind>();
            _counters = new BindingList<Counter>();
            _originalCounters = new List<Counter>();

            Validation = ValidationType.InitialValidation | ValidationType.WarnOnUpdatables;

            // These are the same two pages that ReportView registers view infos for.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.CounterFilter));

            SelectServerIdCommand = new HardCommand( ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand );

            // Title is always required, and whitespace-only text counts as empty.
            AddValidationRule( () => Title, () => this, x => !string.IsNullOrWhiteSpace( x.Title ), x => string.Format( Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat ) );
            // Recipient addresses are checked only for automatic reports; a manual report may
            // leave SendTo empty or invalid.
            AddValidationRule( () => SendTo, () => this, x => ( !x.IsAutomatic ) || ( ValidationHelpers.IsValidEmailList( x.SendTo ) ), x => string.Format( Properties.Resources.GenericValidation_Field_NotValidEmail_ErrorFormat ) );
            // An automatic report needs a mail server, where zero means none has been chosen.
            AddValidationRule( () => MailServerId, () => this, x => !IsAutomatic || (MailServerId != 0), x => string.Format( Properties.Resources.GenericValidation_FieldMustContainValue_ErrorFormat ) );
            // The filter page counts as changed when the selected counters, taken in list order,
            // differ from the loaded selection. SequenceEqual compares position by position using
            // Counter.Equals, so both the membership and the order of selected entries matter.
            RegisterGetIsChangedDelegate(() => ! _counters.Where( x => x.IsSelected).SequenceEqual( _originalCounters ), PageViewType.CounterFilter.ToString());

            // Every state change rebuilds the aggregation choices for the current chart type.
            StateChanged += ReportViewModel_StateChanged;
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public AggregationKind AggregationKind
        {
            get { return _aggregationKind; }
            set { SetProperty( ref _aggregationKind, value ); }
        }

        public BindingList<AggregationKind> AggregationKinds
        {
            get { return _aggregationKinds; }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public ReportChartTypes ChartType
        {
            get { return _chartType; }
            set { SetProperty( ref _chartType, value ); }
        }

        public BindingList<Counter> Counters
        {
            get { return _counters; }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public ReportDateRanges DateRange
        {
            get { return _dateRange; }
            set { SetProperty( ref _dateRange, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public ReportOutputFileType FileType
        {
            get { return _fileType; }
            set { SetProperty( ref _fileType, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public bool IsAutomatic
        {
            get { return _isAutomatic; }
            set { SetProperty( ref _isAutomatic, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        [NotifyPropertyChanged( false )]
        public int MailServerId { get; private set; }

        public ICommand SelectServerIdCommand { get; private set; }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public string SendTo
        {
            get { return _sendTo; }
            set { SetProperty( ref _sendTo, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public bool ShowLabels
        {
            get { return _showLabels; }
            set { SetProperty( ref _showLabels, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public bool SumCounters
        {
            get { return _sumCounters; }
            set { SetProperty( ref _sumCounters, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public TimeSpan TimeFrom
        {
            get { return _timeFrom; }
            set { SetProperty( ref _timeFrom, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public TimeSpan TimeTo
        {
            get { return _timeTo; }
            set { SetProperty( ref _timeTo, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public ReportValueTypes ValueType
        {
            get { return _valueType; }
            set { SetProperty( ref _valueType, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public WeekDays WeekDays
        {
            get { return _weekDays; }
            set { SetProperty( ref _weekDays, value ); }
        }

        [TrackChanges, Page( nameof( PageViewType.Details ) )]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty( ref _title, value ); }
        }


        public bool CanExecuteSelectServerIdCommand()
        {
            return true;
        }

        /// <summary>
        /// The current id is passed by reference as the starting choice. Only a result of true
        /// applies the chosen id and then calls Update; any other result leaves MailServerId
        /// unchanged.
        /// </summary>
        public void ExecuteSelectServerIdCommand()
        {
            var mailServerId = MailServerId;
            var result = Utils.SelectMailServerId( ref mailServerId, true );
            if ( result == true )
            {
                MailServerId = mailServerId;
                Update();
            }
        }

        protected override void BeginSave( ReportConfig resource, UpdateRequest request )
        {

            resource.Title = Title;
            resource.MailServerId = MailServerId;
            resource.DateRange = DateRange;
            resource.Auto = true;
            // The execution interval reuses the selected date range.
            resource.ExecutionInterval = DateRange;
            // A recipient list is stored, trimmed, when the report is automatic or when the list
            // is valid; otherwise it is cleared. Example: a manual report with an invalid SendTo
            // is saved with an empty Email.
            resource.Email = IsAutomatic || ValidationHelpers.IsValidEmailList( SendTo ) ? ValidationHelpers.TrimValueList( SendTo ) : string.Empty;
            resource.Auto = IsAutomatic;

            var reportConfig = new CounterReportConfig
            {
                ChartType = ChartType,
                ValueType = ValueType,
                GroupingInterval = GetReportGroupingInterval( AggregationKind ),
                PieGroupType = AggregationKind == AggregationKind.Counters ? ReportPieGroupTypes.Counter : ReportPieGroupTypes.Interval,
                FilterToTime = TimeTo,
                FilterFromTime = TimeFrom,
                FilterWeekDays = new HashSet<DayOfWeek>( WeekDayEditor.ToDaysOfWeek( WeekDays ) ),
                SumCounters = SumCounters,
                FileType = FileType,
                ShowLabels = ShowLabels
            };

            // Only selected counters are written, in their order in the list, carrying channel,
            // device counter and name; Id and IsSelected are not saved.
            foreach ( var counter in Counters.Where( x => x.IsSelected ) )
                reportConfig.Counters.Add( new CounterReportConfig.Counter { ChannelId = counter.ChannelId, DeviceCounterId = counter.DeviceCounterId, Name = counter.Name } );

            // The counter settings are written into the resource through ParameterHelper.Encode,
            // and Load reads them back through DecodeAsCounterReportConfig.
            ParameterHelper.Encode( reportConfig, resource );
        }

        protected override ReportConfig GetNewItem()
        {
            var item = base.GetNewItem();

            // Every new report from this editor starts as a periodic counter report.
            item.ReportType = ReportTypes.PeriodicCounter;

            return item;
        }

        protected override void Load( ReportConfig resource, ObjectResult response )
        {
            _resource = resource;
            Title = _resource.Title;
            DateRange = _resource.DateRange;
            MailServerId = _resource.MailServerId;
            SendTo = _resource.Email;
            IsAutomatic = _resource.Auto;
            
            var reportConfig = ParameterHelper.DecodeAsCounterReportConfig( _resource );

            ChartType = reportConfig.ChartType;
            ValueType = reportConfig.ValueType;
            TimeFrom = reportConfig.FilterFromTime;
            TimeTo = reportConfig.FilterToTime;
            WeekDays = Controls.UserControls.WeekDayEditor.ToWeekDays( reportConfig.FilterWeekDays );

            // The stored grouping interval and pie grouping are mapped back to one aggregation
            // kind, the reverse of the mapping done in BeginSave.
            AggregationKind = GetAggregationKind( reportConfig.GroupingInterval, reportConfig.PieGroupType );

            SumCounters = reportConfig.SumCounters;
            FileType = reportConfig.FileType;
            ShowLabels = reportConfig.ShowLabels;
            // A single Id sequence runs across the saved counters and the server counters, so Ids
            // stay unique across both lists.
            var counterId = 0;

            // The saved selection is sorted by channel and then device counter, and every entry is
            // marked selected.
            _originalCounters.Clear();
            foreach ( var counter in reportConfig.Counters.OrderBy( x => x.ChannelId ).ThenBy( x => x.DeviceCounterId ) )
                _originalCounters.Add( new Counter { ChannelId = counter.ChannelId, DeviceCounterId = counter.DeviceCounterId, Name = counter.Name, IsSelected = true, Id = counterId++ } );
            // The comparer matches server counters on channel and device counter only, the same
            // key that Counter.Equals uses.
            var equalityComparer = new EqualityComparer();
            equalityComparer.Clear<CentralServer.Counter>();
            equalityComparer.AddProperty<CentralServer.Counter, int>( x => x.ChannelId );
            equalityComparer.AddProperty<CentralServer.Counter, int>( x => x.DeviceCounterId );
            // The counters are read through the current session's data manager.
            var cscCounters = Globals.CurrentSession.DataManager.Do( x => x.GetCounters() );
            using ( _counters.SuspendListChangedEvents() )
            {
                _counters.Clear();
                // Duplicate server entries with the same channel and device counter collapse to
                // one, keeping the first, and the result is sorted like the saved selection.
                foreach ( var counter in cscCounters.Distinct( equalityComparer.GetComparer<CentralServer.Counter>() ).OrderBy( x => x.ChannelId ).ThenBy( x => x.DeviceCounterId ) )
                {
                    var newCounter = new Counter { Id = counterId++, ChannelId = counter.ChannelId, DeviceCounterId = counter.DeviceCounterId, Name = counter.Name };
                    // Contains uses Counter.Equals, so a server counter is preselected when a
                    // saved counter has the same channel and device counter, even if its name
                    // differs.
                    newCounter.IsSelected = _originalCounters.Contains( newCounter );
                    _counters.Add( newCounter );
                }

                // Saved counters that the server no longer reports are appended at the end, still
                // selected, so they stay part of the report.
                foreach ( var counter in _originalCounters.Except( _counters ).ToList() )
                    _counters.Add( counter );
            }

            // Everything loaded so far becomes the unchanged baseline.
            ResetChanges();

            // A column chart is never offered Minute grouping, so a loaded Column chart with
            // Minute grouping is switched to Line, which does offer it. This runs after
            // ResetChanges, so the switch is not part of the loaded baseline.
            if ( reportConfig.ChartType == ReportChartTypes.Column && reportConfig.GroupingInterval == ReportGroupingIntervals.Minute )
                ChartType = ReportChartTypes.Line;

            UpdateState();
        }

        private AggregationKind GetAggregationKind( ReportGroupingIntervals groupingInterval, ReportPieGroupTypes pieGroupType )
        {
            switch ( groupingInterval )
            {
                // AccumulatedCounter and Counters map to each other in both directions, as
                // GetReportGroupingInterval does.
                case ReportGroupingIntervals.AccumulatedCounter:
                    return AggregationKind.Counters;
                case ReportGroupingIntervals.Minute:
                    return AggregationKind.Minute;
                case ReportGroupingIntervals.Hour:
                    return AggregationKind.Hour;
                case ReportGroupingIntervals.Day:
                    return AggregationKind.Day;
                case ReportGroupingIntervals.Week:
                    return AggregationKind.Week;
                case ReportGroupingIntervals.Month:
                    return AggregationKind.Month;
                default:

                    // Any other grouping interval falls back to Counters when the pie is grouped
                    // by counter, and otherwise to Day.
                    if ( pieGroupType == ReportPieGroupTypes.Counter )
                        return AggregationKind.Counters;
                    return AggregationKind.Day;
            }
        }

        /// <summary>
        /// Counters is offered only for pie charts, and Minute for every chart type except column;
        /// Hour through Month are always offered. Example: Pie yields Counters, Minute, Hour, Day,
        /// Week, Month; Column yields Hour, Day, Week, Month.
        /// </summary>
        private IEnumerable<AggregationKind> GetAggregationKinds( ReportChartTypes chartType )
        {
            if ( chartType == ReportChartTypes.Pie )
                yield return AggregationKind.Counters;

            if ( chartType != ReportChartTypes.Column )
                yield return AggregationKind.Minute;

            yield return AggregationKind.Hour;
            yield return AggregationKind.Day;
            yield return AggregationKind.Week;
            yield return AggregationKind.Month;
        }

        /// <summary>
        /// This is the inverse of GetAggregationKind for the six known kinds; any other value
        /// throws ArgumentOutOfRangeException instead of guessing.
        /// </summary>
        private ReportGroupingIntervals GetReportGroupingInterval( AggregationKind aggregationKind )
        {
            switch ( aggregationKind )
            {
                case AggregationKind.Counters:
                    return ReportGroupingIntervals.AccumulatedCounter;
                case AggregationKind.Minute:
                    return ReportGroupingIntervals.Minute;
                case AggregationKind.Hour:
                    return ReportGroupingIntervals.Hour;
                case AggregationKind.Day:
                    return ReportGroupingIntervals.Day;
                case AggregationKind.Week:
                    return ReportGroupingIntervals.Week;
                case AggregationKind.Month:
                    return ReportGroupingIntervals.Month;
                default:
                    throw new ArgumentOutOfRangeException( "aggregationKind", aggregationKind, null );
            }
        }

        private void ReportViewModel_StateChanged( object sender, EventArgs e )
        {
            UpdateAggregationKinds();
        }

        /// <summary>
        /// The choices are rebuilt for the current chart type. If the current kind is no longer
        /// offered, it is replaced by the first entry; for example, switching from Pie with
        /// Counters to Line selects Minute. The list is never empty, because Hour through Month are
        /// always yielded.
        /// </summary>
        private void UpdateAggregationKinds()
        {
            using ( _aggregationKinds.SuspendListChangedEvents() )
            {
                _aggregationKinds.Clear();
                foreach ( var kind in GetAggregationKinds( ChartType ) )
                    _aggregationKinds.Add( kind );
                if ( !_aggregationKinds.Contains( _aggregationKind ) )
                    AggregationKind = _aggregationKinds.FirstOrDefault();
            }
        }
    }
}
