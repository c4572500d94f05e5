/*
 * Edits an external-services report definition: Load copies a ReportConfig and its encoded
 * ExternalServiceReportConfig into bindable properties, and BeginSave writes them back. Load also
 * builds the channel tree from the session caches and restores age, temperature, gender, sentiment
 * and tag filters from the JSON in AdditionalData. StateChanged keeps the allowed aggregation
 * kinds in step with ChartType and recomputes the tag list. Toggled channels are recorded in
 * _changedChannels, which feeds change detection and refreshes the services that tag lookups use.
 * Load must run before saving, since Load sets _resource and the tree that BeginSave reads.
 */
using CentralServer;
using Clt.Serialization.ExternalServices;
using Clt.Serialization.ExternalServices.FaceRecognition;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Report;
using Ralsavel.Diagnostics;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    using Tag = Clt.Serialization.ExternalServices.Tag;
    using ExternalService = CentralServer.ExternalService;
    using ExternalServiceGroup = CentralServer.ExternalServiceGroup;

    /// <summary>
    /// View model behind the external-services report editor, with three registered pages: details,
    /// targets and filter.
    /// </summary>
    public class ReportViewModel : ResourceViewModel<ReportConfig>, ITitleProvider
    {
        /// <summary>
        /// Offers every value of ReportOutputFileType.
        /// </summary>
        public readonly BindingList<ReportOutputFileType> FileTypes;
        /// <summary>
        /// Each entry's key is one of the CustomRequestData names that GroupBy stores. Its label is
        /// the localized resource text.
        /// </summary>
        public readonly BindingList<LookupEntry<string>> GroupByTypes;
        public readonly BindingList<ReportDateRanges> ReportDateRanges;
        private readonly BindingList<AggregationKind> _aggregationKinds;
        /// <summary>
        /// Channels whose selection differs from the state after Load.
        /// treeListGridItem_SelectedChanged adds an item on one toggle and removes it on the next,
        /// so a channel toggled back drops out.
        /// </summary>
        private readonly HashSet<TreeListGridItem> _changedChannels;
        /// <summary>
        /// Knows only the Tag criterion. UpdateTags fills its service list from the selected
        /// channels, and tag tokens are looked up against those services.
        /// </summary>
        private readonly ServicesCriteriaManager _servicesCriteriaManager;
        private AggregationKind _aggregationKind;
        private ReportChartTypes _chartType;
        private ReportDateRanges _dateRange;
        private ReportOutputFileType _fileType;
        private string _groupBy;
        /// <summary>
        /// Set by CreateTreeListGridItems when a saved group or channel name no longer matches the
        /// current cache. It makes the targets count as changed.
        /// </summary>
        private bool _hasNameChanges;
        private bool _isAutomatic;
        /// <summary>
        /// The resource passed to the last Load. Its IsNew state drives defaults and change
        /// detection.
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
            : base(DatabaseType.Default)
        {
            FileTypes = new BindingList<ReportOutputFileType>(Enum.GetValues(typeof(ReportOutputFileType)).Cast<ReportOutputFileType>().ToList());
            GroupByTypes = new BindingList<LookupEntry<string>>
                           {
                               new LookupEntry<string>(CustomRequestData.TagName, Resources.ExternalServiceReport_GroupByTypes_Tag),
                               new LookupEntry<string>(CustomRequestData.GenderName, Resources.ExternalServiceReport_GroupByTypes_Gender),
                               new LookupEntry<string>(CustomRequestData.SentimentName, Resources.ExternalServiceReport_GroupByTypes_Sentiment),
                               new LookupEntry<string>(CustomRequestData.TemperatureName, Resources.ExternalServiceReport_GroupByTypes_Temperature),
                               new LookupEntry<string>(CustomRequestData.AgeName, Resources.ExternalServiceReport_GroupByTypes_Age)
                           };

            ReportDateRanges = new BindingList<ReportDateRanges>(Enum.GetValues(typeof(ReportDateRanges)).Cast<ReportDateRanges>().ToList());
            _aggregationKinds = new BindingList<AggregationKind>();
            // Items are keyed by instance, so each tree row is tracked on its own, whatever
            // equality TreeListGridItem defines.
            _changedChannels = new HashSet<TreeListGridItem>(new ReferenceEqualityComparer<TreeListGridItem>());
            // Tag is the only criterion name the manager is built with. GetTags, GetTag,
            // ProcessTags and SetAutomatedReportRequestData all query it under
            // CustomRequestData.TagName.
            _servicesCriteriaManager = new ServicesCriteriaManager(new[] { CustomRequestData.TagName });

            Validation = ValidationType.Local | ValidationType.Global;

            // The Page attributes on the properties below name these registered page types.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalServicesTargets));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ExternalServicesFilter));

            ExternalServicesTargets = new TreeListGridViewModel(new BindingList<TreeListGridItem>());
            ExternalServicesFilterViewModel = new ExternalServicesFilterViewModel(_servicesCriteriaManager);

            RegisterSubModel(() => ExternalServicesTargets);
            RegisterSubModel(() => ExternalServicesFilterViewModel);

            SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);
            // Title must contain a non-whitespace character. The remaining rules only apply when
            // IsAutomatic is set, except the channel rule.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // A manual report may leave SendTo invalid; BeginSave then stores an empty email.
            AddValidationRule(() => SendTo, () => this, x => !x.IsAutomatic || ValidationHelpers.IsValidEmailList(x.SendTo), x => string.Format(Resources.GenericValidation_Field_NotValidEmail_ErrorFormat));
            AddValidationRule(() => MailServerId, () => this, x => !IsAutomatic || MailServerId != 0, x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));
            // At least one channel row must be selected. Selected group rows alone do not satisfy
            // this.
            AddValidationRule(() => ExternalServicesTargets.Items, () => this, x => x.ExternalServicesTargets.Items.Any(i => i.Kind == TreeListGridItem.TreeListGridItemKind.Channel && i.IsSelected), x => String.Format(Resources.ReportViewModel_No_channels_selected));

            // The targets count as changed when a saved name differs from the cache or any channel
            // is toggled. The second delegate reports a change for a new resource or whenever
            // validation fails.
            RegisterGetIsChangedDelegate(GetIsExternalServiceTargetsChanged, "ExternalServiceTargets");
            RegisterGetIsChangedDelegate(() => _resource?.IsNew() == true || !IsValid);

            // Each state change rebuilds AggregationKinds from ChartType and recomputes the tag
            // selection.
            StateChanged += ReportViewModel_StateChanged;
        }

        /// <summary>
        /// Must be one of AggregationKinds. UpdateAggregationKinds resets it to the first allowed
        /// kind when ChartType rules it out.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public AggregationKind AggregationKind
        {
            get { return _aggregationKind; }
            set { SetProperty2(ref _aggregationKind, value, nameof(AggregationKind)); }
        }

        public BindingList<AggregationKind> AggregationKinds
        {
            get { return _aggregationKinds; }
        }

        /// <summary>
        /// Drives which AggregationKinds are offered. Line drops Minute, and only Pie adds
        /// Counters.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public ReportChartTypes ChartType
        {
            get { return _chartType; }
            set { SetProperty2(ref _chartType, value, nameof(ChartType)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public ReportDateRanges DateRange
        {
            get { return _dateRange; }
            set { SetProperty2(ref _dateRange, value, nameof(DateRange)); }
        }

        /// <summary>
        /// Tracked for changes, but without raising state-change notifications.
        /// </summary>
        [TrackChanges(DetectionOptions = TrackChangesDetectionOptions.SuppressStateChangeNotification)]
        [Page(nameof(PageViewType.ExternalServicesFilter))]
        public ExternalServicesFilterViewModel ExternalServicesFilterViewModel { get; private set; }

        /// <summary>
        /// Holds a flat list of group and channel rows. It has no TrackChanges attribute; its
        /// changes are reported by GetIsExternalServiceTargetsChanged instead.
        /// </summary>
        public TreeListGridViewModel ExternalServicesTargets { get; private set; }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public ReportOutputFileType FileType
        {
            get { return _fileType; }
            set { SetProperty2(ref _fileType, value, nameof(FileType)); }
        }

        /// <summary>
        /// Holds one of the CustomRequestData names. Load sets it to TagName before saved request
        /// data may replace it.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public string GroupBy
        {
            get { return _groupBy; }
            set { SetProperty2(ref _groupBy, value, nameof(GroupBy)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public bool IsAutomatic
        {
            get { return _isAutomatic; }
            set { SetProperty2(ref _isAutomatic, value, nameof(IsAutomatic)); }
        }

        /// <summary>
        /// Has no change notification and a private setter, so ExecuteSelectServerIdCommand calls
        /// Update after assigning it.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public int MailServerId { get; private set; }

        public ICommand SelectServerIdCommand { get; private set; }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public string SendTo
        {
            get { return _sendTo; }
            set { SetProperty2(ref _sendTo, value, nameof(SendTo)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public bool ShowLabels
        {
            get { return _showLabels; }
            set { SetProperty2(ref _showLabels, value, nameof(ShowLabels)); }
        }

        /// <summary>
        /// With GroupBy set to Tag, this decides whether known tags and other tags may be mixed.
        /// See GetTag and ProcessTags.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public bool SumCounters
        {
            get { return _sumCounters; }
            set { SetProperty2(ref _sumCounters, value, nameof(SumCounters)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.ExternalServicesFilter))]
        public TimeSpan TimeFrom
        {
            get { return _timeFrom; }
            set { SetProperty2(ref _timeFrom, value, nameof(TimeFrom)); }
        }


        [TrackChanges]
        [Page(nameof(PageViewType.ExternalServicesFilter))]
        public TimeSpan TimeTo
        {
            get { return _timeTo; }
            set { SetProperty2(ref _timeTo, value, nameof(TimeTo)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public ReportValueTypes ValueType
        {
            get { return _valueType; }
            set { SetProperty2(ref _valueType, value, nameof(ValueType)); }
        }

        /// <summary>
        /// Stored as WeekDays flags here, and converted to and from a set of DayOfWeek by
        /// WeekDayEditor when saving and loading.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.ExternalServicesFilter))]
        public WeekDays WeekDays
        {
            get { return _weekDays; }
            set { SetProperty2(ref _weekDays, value, nameof(WeekDays)); }
        }

        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        /// <summary>
        /// Load sets this after ResetChanges. It becomes true when the stored request JSON of an
        /// existing report differs from what the current state regenerates.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.ExternalServicesFilter))]
        private bool IsReportDataChanged { get; set; }

        public bool CanExecuteSelectServerIdCommand()
        {
            return true;
        }

        /// <summary>
        /// The property is copied into a local because a property cannot be passed by ref. It is
        /// assigned only when the selection dialog returns true.
        /// </summary>
        public void ExecuteSelectServerIdCommand()
        {
            int srvId = MailServerId;
            if (Garvanex.Shell.Views.Common.Utils.SelectMailServerId(ref srvId, true))
            {
                MailServerId = srvId;
                Update();
            }
        }

        /// <summary>
        /// Copies the editor state into the resource. The extended settings are packed into it by
        /// ParameterHelper.Encode, which DecodeAsExternalServiceReportConfig in Load reverses.
        /// </summary>
        protected override void BeginSave(ReportConfig resource, UpdateRequest request)
        {
            ReportConfig reportConfig = resource;
            reportConfig.Title = Title;
            reportConfig.MailServerId = MailServerId;
            reportConfig.DateRange = DateRange;
            reportConfig.Auto = true;
            reportConfig.ExecutionInterval = DateRange;
            // An automatic report has already passed email validation, so its list is trimmed. A
            // manual report keeps the list only if it is valid; for example, "abc" is saved as an
            // empty string.
            reportConfig.Email = IsAutomatic || ValidationHelpers.IsValidEmailList(SendTo)
                ? ValidationHelpers.TrimValueList(SendTo)
                : string.Empty;
            reportConfig.Auto = IsAutomatic;

            ExternalServiceReportConfig reportConfigExt = new ExternalServiceReportConfig();
            reportConfigExt.ChartType = ChartType;
            reportConfigExt.ValueType = ValueType;
            // Counters maps to the Custom interval and Custom pie grouping. Every other kind maps
            // to its matching interval with Change grouping.
            reportConfigExt.GroupingInterval = GetReportGroupingInterval(AggregationKind);
            reportConfigExt.PieGroupType = AggregationKind == AggregationKind.Counters
                ? ReportPieGroupTypes.Custom
                : ReportPieGroupTypes.Change;
            reportConfigExt.FilterToTime = TimeTo;
            reportConfigExt.FilterFromTime = TimeFrom;
            reportConfigExt.FilterWeekDays = new HashSet<DayOfWeek>(WeekDayEditor.ToDaysOfWeek(WeekDays));
            reportConfigExt.SumCounters = SumCounters;
            reportConfigExt.FileType = FileType;
            reportConfigExt.ShowLabels = ShowLabels;
            // Only selected channel rows are saved, grouped under their parent group.
            reportConfigExt.ServiceTargets = CreateExternalServiceTargets(ExternalServicesTargets.Items);
            // Filters and tags are saved as JSON text. Load deserializes it and compares it with a
            // fresh copy to set IsReportDataChanged.
            reportConfigExt.AdditionalData = JsonConvert.SerializeObject(CreateAutomatedReportRequestData(), Formatting.Indented);

            ParameterHelper.Encode(reportConfigExt, reportConfig);
        }

        /// <summary>
        /// Builds the request data that is saved in AdditionalData and also compared during Load.
        /// An unknown GroupBy key gets an empty group list.
        /// </summary>
        private AutomatedReportRequestData CreateAutomatedReportRequestData()
        {
            List<ReportRequestCriterion> groups = CustomRequestDataGrouping.Groups.GetValueOrDefault(GroupBy) ?? new List<ReportRequestCriterion>();
            return new AutomatedReportRequestData
            {
                ReportRequestData = new ReportRequestData
                {
                    Grouping = { GroupBy = GroupBy, Groups = groups },
                    Filters = new List<ReportRequestCriterion>(GetFilters()),
                },
                Tags = new List<Tag>(GetTags()),
            };
        }

        /// <summary>
        /// Runs lazily. Each selected token is resolved to its source for colour and title, and a
        /// token with no source is left out. SetAutomatedReportRequestData maps tags back by the
        /// same title and colour.
        /// </summary>
        private IEnumerable<Tag> GetTags()
        {
            if (ExternalServicesFilterViewModel.SelectedTag == null)
                yield break;

            foreach (TokenItem item in ExternalServicesFilterViewModel.SelectedTag)
            {
                TokenSource tokenSource = _servicesCriteriaManager.GetTokenSource(CustomRequestData.TagName, item.Id);
                if (tokenSource != null)
                {
                    var tag = new Tag { Color = tokenSource.Color, Title = tokenSource.Title };
                    yield return tag;
                }
            }
        }

        /// <summary>
        /// Emits criteria in a fixed order: age, temperature, gender, sentiment. A range is emitted
        /// only when both bounds are set, and a list only when it has at least one entry.
        /// </summary>
        private IEnumerable<ReportRequestCriterion> GetFilters()
        {
            if (ExternalServicesFilterViewModel.MinAge != null && ExternalServicesFilterViewModel.MaxAge != null)
            {
                ReportRequestCriterion criterion = GetReportRequestCriterion(CustomRequestData.AgeName, ExternalServicesFilterViewModel.MinAge, ExternalServicesFilterViewModel.MaxAge);
                if (criterion != null)
                    yield return criterion;
            }

            if (ExternalServicesFilterViewModel.MinTemperature != null && ExternalServicesFilterViewModel.MaxTemperature != null)
            {
                ReportRequestCriterion criterion = GetReportRequestCriterion(CustomRequestData.TemperatureName, ExternalServicesFilterViewModel.MinTemperature, ExternalServicesFilterViewModel.MaxTemperature);
                if (criterion != null)
                    yield return criterion;
            }

            if (ExternalServicesFilterViewModel.Gender?.Any() == true)
            {
                ReportRequestCriterion criterion = GetReportRequestCriterion(CustomRequestData.GenderName, ExternalServicesFilterViewModel.Gender.Select(x => (object)x.Id));
                if (criterion != null)
                    yield return criterion;
            }

            if (ExternalServicesFilterViewModel.Sentiment?.Any() == true)
            {
                ReportRequestCriterion criterion = GetReportRequestCriterion(CustomRequestData.SentimentName, ExternalServicesFilterViewModel.Sentiment.Select(x => (object)x.Id));
                if (criterion != null)
                    yield return criterion;
            }
        }

        /// <summary>
        /// Returns null only when both bounds are null. Bounds are stored as text; for example,
        /// ages 18 and 30 become From "18" and To "30".
        /// </summary>
        private ReportRequestCriterion GetReportRequestCriterion<T>(string name, T from, T to)
        {
            if (from == null && to == null)
            {
                return null;
            }

            return new ReportRequestCriterion { Name = name, From = @from?.ToString(), To = to?.ToString() };
        }

        /// <summary>
        /// Returns null for a null or empty sequence. Otherwise each value is turned into its
        /// string form, with null kept as null, inside an object list.
        /// </summary>
        private ReportRequestCriterion GetReportRequestCriterion<T>(string name, IEnumerable<T> values)
        {
            if (values == null)
            {
                return null;
            }

            if (!values.Any())
            {
                return null;
            }

            return new ReportRequestCriterion { Name = name, Values = values.Select(x => x?.ToString()).Cast<object>().ToList() };
        }

        /// <summary>
        /// New items are tagged as external-services reports, so they decode as
        /// ExternalServiceReportConfig in Load.
        /// </summary>
        protected override ReportConfig GetNewItem()
        {
            var newItem = base.GetNewItem();
            newItem.ReportType = ReportTypes.ExternalServices;

            return newItem;
        }

        /// <summary>
        /// The order matters. Scalar settings come first, then the tree, then UpdateTags so the
        /// criteria manager has the selected services before saved tags are resolved, then the
        /// saved filters. The change baseline is reset only after that.
        /// </summary>
        protected override void Load(ReportConfig resource, ObjectResult response)
        {
            _resource = resource;

            Title = resource.Title;
            DateRange = resource.DateRange;
            MailServerId = resource.MailServerId;
            SendTo = resource.Email;
            IsAutomatic = resource.Auto;

            ExternalServiceReportConfig reportConfigExt = ParameterHelper.DecodeAsExternalServiceReportConfig(resource);
            ChartType = reportConfigExt.ChartType;
            ValueType = reportConfigExt.ValueType;
            TimeFrom = reportConfigExt.FilterFromTime;
            TimeTo = reportConfigExt.FilterToTime;
            WeekDays = WeekDayEditor.ToWeekDays(reportConfigExt.FilterWeekDays);
            AggregationKind = GetAggregationKind(reportConfigExt.GroupingInterval, reportConfigExt.PieGroupType);
            SumCounters = reportConfigExt.SumCounters;
            FileType = reportConfigExt.FileType;
            ShowLabels = reportConfigExt.ShowLabels;

            // This is the default grouping. Saved request data may replace it below.
            GroupBy = CustomRequestData.TagName;

            // Saved targets missing from the cache come back as removed rows, still selected.
            IList<TreeListGridItem> treeListGridItems = CreateTreeListGridItems(reportConfigExt.ServiceTargets, out _hasNameChanges);
            Csc.Infrastructure.Bindings.Helpers.Reset(ExternalServicesTargets.Items, treeListGridItems);

            UpdateTags();

            AutomatedReportRequestData automatedReportRequestData;
            // Any deserialization failure, including a missing string, is treated as having no
            // saved request data.
            try
            {
                automatedReportRequestData = JsonConvert.DeserializeObject<AutomatedReportRequestData>(reportConfigExt.AdditionalData);
            }
            catch (Exception)
            {
                automatedReportRequestData = null;
            }

            // Saved data wins. A new report with no data starts with every gender and sentiment
            // selected. An existing report with no data keeps the filter view model's own values.
            if (automatedReportRequestData != null)
            {
                SetAutomatedReportRequestData(automatedReportRequestData);
            }
            else if (_resource.IsNew())
            {
                // For new report
                ExternalServicesFilterViewModel.Gender = ExternalServicesFilterViewModel.Genders.ToArray();
                ExternalServicesFilterViewModel.Sentiment = ExternalServicesFilterViewModel.Sentiments.ToArray();
            }

            // The baseline covers the loaded state. Selection handlers are attached only
            // afterwards, so the IsSelected values set while building the tree are never recorded
            // as toggles.
            _changedChannels.Clear();
            ResetChanges();

            foreach (TreeListGridItem item in treeListGridItems)
            {
                item.SelectedChanged += treeListGridItem_SelectedChanged;
            }

            // GetAggregationKinds offers no Minute for Line charts. A saved Line/Minute pair is
            // therefore shown as Bar, and this happens after ResetChanges.
            if (reportConfigExt.ChartType == ReportChartTypes.Line && reportConfigExt.GroupingInterval == ReportGroupingIntervals.Minute)
            {
                ChartType = ReportChartTypes.Bar;
            }

            // Rebuilds the request data from the restored state. It can differ from the stored
            // copy when, for example, a saved tag no longer resolves and GetTags leaves it out.
            AutomatedReportRequestData automatedReportData = CreateAutomatedReportRequestData();
            EqualityComparer comparer = new EqualityComparer();

            // A new report never counts its request data as changed. An unreadable stored copy
            // (null) counts as changed for an existing one.
            IsReportDataChanged = !_resource.IsNew() && !comparer.Compare(automatedReportRequestData, automatedReportData);
            Update();
        }

        /// <summary>
        /// Restores filters by criterion name, skipping null levels and unknown names. A later
        /// criterion with the same name overwrites an earlier one.
        /// </summary>
        private void SetAutomatedReportRequestData(AutomatedReportRequestData reportRequestData)
        {
            ReportRequestData requestData = reportRequestData.ReportRequestData;
            if (requestData != null)
            {
                ReportRequestGrouping reportRequestGrouping = requestData.Grouping;
                if (reportRequestGrouping != null)
                {
                    GroupBy = reportRequestGrouping.GroupBy;
                }

                List<ReportRequestCriterion> filters = requestData.Filters;
                if (filters != null)
                {
                    foreach (ReportRequestCriterion filter in filters)
                    {
                        if (filter != null)
                        {
                            if (filter.Name == CustomRequestData.AgeName)
                            {
                                // Text that does not parse falls back to null, which clears that
                                // bound.
                                ExternalServicesFilterViewModel.MinAge = Csc.Infrastructure.Bindings.Helpers.ParseInt(filter.From, null);
                                ExternalServicesFilterViewModel.MaxAge = Csc.Infrastructure.Bindings.Helpers.ParseInt(filter.To, null);
                            }
                            else if (filter.Name == CustomRequestData.TemperatureName)
                            {
                                ExternalServicesFilterViewModel.MinTemperature = Csc.Infrastructure.Bindings.Helpers.ParseDouble(filter.From, null);
                                ExternalServicesFilterViewModel.MaxTemperature = Csc.Infrastructure.Bindings.Helpers.ParseDouble(filter.To, null);
                            }
                            else if (filter.Name == CustomRequestData.GenderName)
                            {
                                // Values were written as strings by GetReportRequestCriterion. An
                                // id with no matching entry in Genders is dropped.
                                ExternalServicesFilterViewModel.Gender = ((List<object>)filter.Values).Cast<string>()
                                    .Select(v => ExternalServicesFilterViewModel.Genders.FirstOrDefault(x => Equals(x.Id, v)))
                                    .Where(x => x != null)
                                    .ToArray();
                            }
                            else if (filter.Name == CustomRequestData.SentimentName)
                            {
                                // Same as gender: string ids are matched against Sentiments, and
                                // unmatched ids are dropped.
                                ExternalServicesFilterViewModel.Sentiment = ((List<object>)filter.Values).Cast<string>()
                                    .Select(v => ExternalServicesFilterViewModel.Sentiments.FirstOrDefault(x => Equals(x.Id, v)))
                                    .Where(x => x != null)
                                    .ToArray();
                            }
                        }
                    }
                }
            }

            List<Tag> tags = reportRequestData.Tags;
            if (tags != null)
            {
                // Tags are matched by title and colour against the current services. Tags that no
                // longer exist are dropped.
                TokenItem[] selectedSourceTags = tags.Select(tag => _servicesCriteriaManager.GetTokenItem(CustomRequestData.TagName, tag.Title, tag.Color))
                    .Where(item => item != null)
                    .ToArray();

                ExternalServicesFilterViewModel.SelectedTag = selectedSourceTags;
            }

            // Runs even when no tags were saved, so Tag reflects the restored GroupBy.
            UpdateTag();
        }

        /// <summary>
        /// Recomputes the filter's Tag list from UserTag, GroupBy and SumCounters.
        /// </summary>
        private void UpdateTag()
        {
            ExternalServicesFilterViewModel.Tag = GetTag();
        }

        /// <summary>
        /// Derives the tag tokens to offer from UserTag. With Tag grouping and summed counters,
        /// known tags are hidden when UserTag contains any other tag. For example, UserTag {K, A}
        /// with K known gives {A}, while {K} alone gives {K}.
        /// </summary>
        private TokenItem[] GetTag()
        {
            HashSet<TokenItem> knownTokens = new HashSet<TokenItem>(_servicesCriteriaManager.FindTokens(CustomRequestData.TagName, CustomRequestData.KnownTagIdentifier));
            HashSet<TokenItem> unknownTokens = new HashSet<TokenItem>(_servicesCriteriaManager.FindTokens(CustomRequestData.TagName, CustomRequestData.UnknownTagIdentifier));

            // Without summed counters, Tag grouping keeps every user tag. With summed counters and
            // only known tags, control reaches the final return.
            if (GroupBy == CustomRequestData.TagName)
            {
                if (SumCounters)
                {
                    if (ExternalServicesFilterViewModel.UserTag.Any(x => !knownTokens.Contains(x)))
                    {
                        return ExternalServicesFilterViewModel.UserTag.Where(x => !knownTokens.Contains(x)).ToArray();
                    }
                }
                else
                {
                    return ExternalServicesFilterViewModel.UserTag.ToArray();
                }
            }
            else
            {
                // For other groupings, known tags are removed when the tag list contains a known
                // token and some selectable, non-unknown tag is missing from UserTag. Otherwise
                // UserTag is returned whole.
                if (ExternalServicesFilterViewModel.Tags.Any(x => knownTokens.Contains(x))
                    && ExternalServicesFilterViewModel.Tags.Where(x => x.IsSelectable && !unknownTokens.Contains(x)).Any(x => !ExternalServicesFilterViewModel.UserTag.Contains(x)))
                {
                    // When switch to group by unknown tag - all knonw tags should be included
                    return ExternalServicesFilterViewModel.UserTag.Except(knownTokens).ToArray();
                }

                return ExternalServicesFilterViewModel.UserTag.ToArray();
            }
            return ExternalServicesFilterViewModel.UserTag.ToArray();
        }

        /// <summary>
        /// Adjusts a tag selection after the item at sourceIndex was toggled, and returns the
        /// indexes to keep. Every index in selectedItems and sourceIndex must be valid for items,
        /// or the indexer throws.
        /// </summary>
        public ICollection<int> ProcessTags(IList<TokenItem> items, ICollection<int> selectedItems, int sourceIndex)
        {
            HashSet<TokenItem> knownTokens = new HashSet<TokenItem>(_servicesCriteriaManager.FindTokens(CustomRequestData.TagName, CustomRequestData.KnownTagIdentifier));
            HashSet<TokenItem> unknownTokens = new HashSet<TokenItem>(_servicesCriteriaManager.FindTokens(CustomRequestData.TagName, CustomRequestData.UnknownTagIdentifier));

            TokenItem source = items[sourceIndex];

            if (unknownTokens.Contains(source))
            {
                // User try to select unknown tag - already checked by (item.IsSelectable = false)
                return selectedItems;
            }

            // selected tells whether the toggled item ended up in the selection, which means it
            // was just chosen.
            bool isKnown = knownTokens.Contains(source);
            bool selected = selectedItems.Contains(sourceIndex);

            // Under Tag grouping with summed counters, known tags and other tags exclude each
            // other. With Tag grouping and no summing, the selection is left as it is.
            if (GroupBy == CustomRequestData.TagName)
            {
                if (SumCounters)
                {
                    // Choosing a known tag keeps only known and unknown tags. For example, {K1, A,
                    // U} after choosing K1 becomes {K1, U}.
                    if (isKnown && selected)
                    {
                        List<int> remainItems = new List<int>();
                        foreach (int sourceItemIndex in selectedItems)
                        {
                            TokenItem item = items[sourceItemIndex];
                            if (knownTokens.Contains(item) || unknownTokens.Contains(item))
                            {
                                remainItems.Add(sourceItemIndex);
                            }
                        }

                        return remainItems;
                    }
                    
                    // Choosing any other tag drops every known tag from the selection.
                    if (!isKnown && selected)
                    {
                        List<int> remainItems = new List<int>();
                        foreach (int sourceItemIndex in selectedItems)
                        {
                            TokenItem item = items[sourceItemIndex];
                            if (!knownTokens.Contains(item))
                            {
                                remainItems.Add(sourceItemIndex);
                            }
                        }

                        return remainItems;
                    }
                }
            }
            else
            {
                // For other groupings, choosing a known tag selects every item except unknown ones
                // not already selected. For example, items [K, U, A] with {0} selected give {0,
                // 2}.
                if (isKnown && selected)
                {
                    List<int> remainItems = new List<int>();
                    for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
                    {
                        TokenItem item = items[itemIndex];
                        if (selectedItems.Contains(itemIndex) || !unknownTokens.Contains(item))
                        {
                            remainItems.Add(itemIndex);
                        }
                    }
                    return remainItems;
                }

                // Deselecting a tag that is not known also drops every known tag from the
                // selection.
                if (!isKnown && !selected)
                {
                    List<int> remainItems = new List<int>();
                    foreach (int sourceItemIndex in selectedItems)
                    {
                        TokenItem item = items[sourceItemIndex];
                        if (!knownTokens.Contains(item))
                        {
                            remainItems.Add(sourceItemIndex);
                        }
                    }

                    return remainItems;
                }
            }

            return selectedItems;
        }

        /// <summary>
        /// Turns the selected channel rows into saved targets. Each entry takes its group's
        /// SourceId and text, and both groups and channels are ordered by SourceId regardless of
        /// tree order. For example, (5,9), (2,3), (5,1) become [2:[3]], [5:[1,9]].
        /// </summary>
        private static List<ExternalServiceReportConfig.ExternalServiceTargets> CreateExternalServiceTargets(IList<TreeListGridItem> treeListGridItems)
        {
            var selectedChannels = treeListGridItems.Where(x => x.Kind == TreeListGridItem.TreeListGridItemKind.Channel && x.IsSelected);
            var groupedChannels = selectedChannels.ToLookup(x => x.Parent);

            List<ExternalServiceReportConfig.ExternalServiceTargets> result = new List<ExternalServiceReportConfig.ExternalServiceTargets>();
            IOrderedEnumerable<IGrouping<TreeListGridItem, TreeListGridItem>> orderedSelectedChannels = groupedChannels.OrderBy(x => x.Key.SourceId);
            foreach (IGrouping<TreeListGridItem, TreeListGridItem> source in orderedSelectedChannels)
            {
                ExternalServiceReportConfig.ExternalServiceTargets item = new ExternalServiceReportConfig.ExternalServiceTargets
                {
                    ServiceId = source.Key.SourceId,
                    Name = source.Key.Text,
                };

                IOrderedEnumerable<TreeListGridItem> sourceTargets = source.OrderBy(x => x.SourceId);
                foreach (TreeListGridItem sourceTarget in sourceTargets)
                {
                    item.Targets.Add(new IdTitlePair
                                     {
                                         Id = sourceTarget.SourceId,
                                         Title = sourceTarget.Text
                                     });
                }

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Builds a flat list of group and channel rows, in which each channel's Parent is its
        /// group row. Groups, services and channels come from the session caches, and
        /// service-to-channel links from a Relation query. Saved targets are then merged in, and
        /// groups with no channel rows are removed.
        /// </summary>
        private static IList<TreeListGridItem> CreateTreeListGridItems(IEnumerable<ExternalServiceReportConfig.ExternalServiceTargets> targets, out bool hasNameChanges)
        {
            hasNameChanges = false;
            List<TreeListGridItem> result = new List<TreeListGridItem>();
            IReadOnlyEntityMap<ExternalServiceGroup> groups = Globals.CurrentSession.DataReader.GetCache<ExternalServiceGroup>();
            IReadOnlyEntityMap<ExternalService> externalServices = Globals.CurrentSession.DataReader.GetCache<ExternalService>();
            IReadOnlyEntityMap<DeviceChannel> channels = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>();
            ObjectRequestEx request = new ObjectRequestEx
                                      {
                                          ObjectTypes =
                                          {
                                              CSObjectTypes.Relation
                                          }
                                      };
            // Relations are requested for every cached service. Unsupported services are only
            // filtered out when rows are built.
            request.Resources.AddRange(externalServices.Values);
            ObjectResult queryTargets = Globals.CurrentSession.DataManager.GetObjects(request);
            IEnumerable<Relation> relations = queryTargets.GetCsObjects<Relation>();

            // Services are keyed by their parent group id. Relations are keyed by their parent
            // service id, and each relation's ChildId is looked up as a channel.
            Dictionary<int, IGrouping<int, ExternalService>> externalServicesByParent = externalServices.Values.ToLookup(x => x.ParentId).ToDictionary(x => x.Key);

            Dictionary<int, IGrouping<int, Relation>> relationsByParent = relations.ToLookup(x => x.ParentId).ToDictionary(x => x.Key);

            Dictionary<int, TreeListGridItem> groupsById = new Dictionary<int, TreeListGridItem>();
            Dictionary<Tuple<int, int>, TreeListGridItem> channelsById = new Dictionary<Tuple<int, int>, TreeListGridItem>();
            foreach (ExternalServiceGroup group in groups.Values)
            {
                TreeListGridItem groupItem = new TreeListGridItem(TreeListGridItem.TreeListGridItemKind.ExternalServiceGroup, group.Id, null, group, group.Id, group.Title, group.GetImageType());
                // A duplicate group id reuses the first row, so its services still attach to that
                // row.
                if (groupsById.TryAdd(group.Id, groupItem))
                    result.Add(groupItem);
                else
                    groupItem = groupsById[group.Id];

                // A group without services keeps its row for now. The final pass removes it unless
                // a saved target gives it channels.
                IGrouping<int, ExternalService> services = externalServicesByParent.GetValueOrDefault(group.Id);
                if (services == null)
                    continue;

                foreach (ExternalService service in services)
                {
                    if (!IsSupported(service))
                        continue;

                    IGrouping<int, Relation> serviceRelations = relationsByParent.GetValueOrDefault(service.Id);
                    if (serviceRelations == null)
                        continue;

                    foreach (Relation serviceRelation in serviceRelations)
                    {
                        DeviceChannel channel = channels.GetValueOrDefault(serviceRelation.ChildId);
                        if (channel == null)
                            continue;

                        // The key is (group, channel). A channel reached through several services
                        // of one group becomes one row, and its AdditionalInfo set collects all
                        // those services.
                        Tuple<int, int> id = new Tuple<int, int>(group.Id, channel.Id);
                        TreeListGridItem channelItem = new TreeListGridItem(TreeListGridItem.TreeListGridItemKind.Channel, id, groupItem, channel, channel.Id, channel.Title, channel.GetImageType())
                                                       {
                                                           AdditionalInfo = new HashSet<ExternalService> { service }
                                                       };

                        if (channelsById.TryAdd(id, channelItem))
                            result.Add(channelItem);
                        else
                        {
                            if (channelsById.TryGetValue(id, out TreeListGridItem item))
                            {
                                // AdditionalInfo is always a HashSet here for cache-built rows.
                                // Duplicates are merged into it.
                                ISet<ExternalService> externalServicesSet = (ISet<ExternalService>)item.AdditionalInfo;
                                externalServicesSet?.Add(service);
                            }
                        }
                    }
                }
            }

            // ServiceId holds the group id, matching what CreateExternalServiceTargets writes.
            foreach (ExternalServiceReportConfig.ExternalServiceTargets target in targets)
            {
                if (!groupsById.TryGetValue(target.ServiceId, out TreeListGridItem groupItem))
                {
                    // A saved group that is no longer in the cache is shown with its saved name
                    // and marked removed.
                    groupItem = new TreeListGridItem(TreeListGridItem.TreeListGridItemKind.ExternalServiceGroup, target.ServiceId, null, target, target.ServiceId, target.Name, ImageType.ExternalServiceGroup) { IsRemoved = true };
                    groupsById[target.ServiceId] = groupItem;
                    result.Add(groupItem);
                }
                else
                {
                    if (groupItem.Text != target.Name)
                        hasNameChanges = true;
                }

                foreach (IdTitlePair targetTarget in target.Targets)
                {
                    Tuple<int, int> id = new Tuple<int, int>(target.ServiceId, targetTarget.Id);
                    if (!channelsById.TryGetValue(id, out TreeListGridItem channelItem))
                    {
                        // A saved channel with no current relation is shown with its saved title,
                        // marked removed, and has no AdditionalInfo, so UpdateTags ignores it.
                        channelItem = new TreeListGridItem(TreeListGridItem.TreeListGridItemKind.Channel, id, groupItem, targetTarget, targetTarget.Id, targetTarget.Title, ImageType.Channel) { IsRemoved = true };
                        result.Add(channelItem);
                        channelsById[id] = channelItem;
                    }
                    else
                    {
                        if (channelItem.Text != targetTarget.Title)
                            hasNameChanges = true;
                    }

                    // Every saved channel is selected before any SelectedChanged handler is
                    // attached.
                    channelItem.IsSelected = true;
                }
            }

            // The ToArray snapshot allows rows to be removed from result while it is being looped
            // over.
            foreach (TreeListGridItem item in result.Where(x => x.Kind == TreeListGridItem.TreeListGridItemKind.ExternalServiceGroup).ToArray())
            {
                // remove components which hasnt any items

                if (!result.Any(x => x.Kind == TreeListGridItem.TreeListGridItemKind.Channel && x.Parent == item))
                {
                    result.Remove(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Inverse of GetReportGroupingInterval. Any other interval falls back to Counters for a
        /// Custom pie grouping, and to Day otherwise.
        /// </summary>
        private static AggregationKind GetAggregationKind(ReportGroupingIntervals groupingInterval, ReportPieGroupTypes pieGroupType)
        {
            switch (groupingInterval)
            {
                case ReportGroupingIntervals.Custom:   return AggregationKind.Counters;
                case ReportGroupingIntervals.Minute:   return AggregationKind.Minute;
                case ReportGroupingIntervals.Hour:     return AggregationKind.Hour;
                case ReportGroupingIntervals.Day:      return AggregationKind.Day;
                case ReportGroupingIntervals.Week:     return AggregationKind.Week;
                case ReportGroupingIntervals.Month:    return AggregationKind.Month;
            }

            return pieGroupType == ReportPieGroupTypes.Custom ? AggregationKind.Counters : AggregationKind.Day;
        }

        /// <summary>
        /// Pie gives six kinds (Counters, Minute, Hour, Day, Week, Month), Line gives four (Hour to
        /// Month), and any other chart type gives five (Minute to Month).
        /// </summary>
        private static IEnumerable<AggregationKind> GetAggregationKinds(ReportChartTypes chartType)
        {
            if (chartType == ReportChartTypes.Pie)
                yield return AggregationKind.Counters;

            if (chartType != ReportChartTypes.Line)
                yield return AggregationKind.Minute;

            yield return AggregationKind.Hour;
            yield return AggregationKind.Day;
            yield return AggregationKind.Week;
            yield return AggregationKind.Month;
        }

        private bool GetIsExternalServiceTargetsChanged()
        {
            if (_hasNameChanges || _changedChannels.Any())
                return true;

            return false;
        }

        /// <summary>
        /// Any AggregationKind outside the six handled values throws.
        /// </summary>
        private static ReportGroupingIntervals GetReportGroupingInterval(AggregationKind aggregationKind)
        {
            switch (aggregationKind)
            {
                case AggregationKind.Counters:
                    return ReportGroupingIntervals.Custom;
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
                    throw new ArgumentOutOfRangeException(nameof(aggregationKind), aggregationKind, null);
            }
        }

        private void ReportViewModel_StateChanged(object sender, EventArgs e)
        {
            UpdateAggregationKinds();
            UpdateTag();
        }

        /// <summary>
        /// Only channel rows are tracked. A second toggle of the same row removes it from the set,
        /// so an unchanged selection is no longer counted as a change.
        /// </summary>
        private void treeListGridItem_SelectedChanged(object sender, EventArgs e)
        {
            TreeListGridItem item = (TreeListGridItem)sender;
            if (item.Kind != TreeListGridItem.TreeListGridItemKind.Channel)
                return;

            if (!_changedChannels.Add(item))
                _changedChannels.Remove(item);

            // The services and their tags follow the selected channels, so they are refreshed on
            // every toggle.
            UpdateTags();
            Update();
        }

        /// <summary>
        /// List events are suspended while the list is rebuilt. If the current kind is no longer
        /// offered, the first allowed kind is chosen; for example, switching to Line while on
        /// Minute gives Hour.
        /// </summary>
        private void UpdateAggregationKinds()
        {
            using (_aggregationKinds.SuspendListChangedEvents())
            {
                _aggregationKinds.Clear();
                foreach (AggregationKind newItem in GetAggregationKinds(ChartType))
                    _aggregationKinds.Add(newItem);

                if (!_aggregationKinds.Contains(_aggregationKind))
                    AggregationKind = _aggregationKinds.FirstOrDefault();
            }
        }

        /// <summary>
        /// Collects the distinct supported services behind the selected rows, ordered by id. The
        /// manager's list is reset only when that ordered sequence differs, so unchanged selections
        /// leave its tokens alone.
        /// </summary>
        private void UpdateTags()
        {
            ExternalService[] services = ExternalServicesTargets.Items.Where(x => x.IsSelected).Select(x => x.AdditionalInfo).OfType<ISet<ExternalService>>().SelectMany(x => x).Distinct().Where(IsSupported).OrderBy(x => x.Id).ToArray(); // Exact same external services through targets
            if (!_servicesCriteriaManager.Services.OrderBy(x => x.Id).ToList().SequenceEqual(services))
            {
                Csc.Infrastructure.Bindings.Helpers.Reset(_servicesCriteriaManager.Services, services);
            }
        }

        /// <summary>
        /// A configuration that throws while being checked is traced and treated as unsupported.
        /// Only a true result from the capability check counts as supported.
        /// </summary>
        private static bool IsSupported(ExternalService externalService)
        {
            try
            {
                return FaceRecognitionReportCapability.IsAvailable(externalService.Configuration);
            }
            catch (Exception e)
            {
                Trace.Write("An exception ({0}) has been caught while parsing external service {1} configuration", e.Message, externalService.Id);
            }

            return false;
        }
    }
}
