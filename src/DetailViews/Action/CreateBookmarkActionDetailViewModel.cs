using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Detail page of the action that creates a bookmark on its target: the bookmark's title,
    /// description, severity and alert flag, stored as CreateBookmarkData in the action's
    /// parameters; when a user description is requested, the user or group asked for it (the
    /// action's resource parameter) and how long the request waits.
    /// </summary>
    public class CreateBookmarkActionDetailViewModel : ActionDetailViewModel
    {
        private string _bookmarkTitle;
        private string _description;
        private bool _requestUserDescription;
        private uint _requestTimeoutSeconds;
        private Severity _severity;
        private bool _alert;
        private int _resourceParameterId;

        public CreateBookmarkActionDetailViewModel()
            : base(ActionTypes.CreateBookmark, UseOption.Required)
        {
            Severities = Enum.GetValues(typeof(Severity)).Cast<Severity>().ToList();
            SeverityColors = new Dictionary<Severity, Color>();
            // The view builds its severity list from these colours when it binds, before Load.
            var policies = Globals.CurrentSession?.DataReader.GetCache<Policies>().Values.FirstOrDefault();
            if (policies != null)
            {
                foreach (var kv in policies.GetBookmarkPolicy().SeverityColors)
                {
                    SeverityColors[kv.Key] = kv.Value;
                }
            }

            SelectSendToCommand = new HardCommand(ExecuteSelectSendToCommand, CanExecuteSelectSendToCommand);

            // A bookmark needs a title; whitespace alone counts as none.
            AddValidationRule(() => BookmarkTitle, () => this, x => !string.IsNullOrWhiteSpace(x.BookmarkTitle),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            // Asking a user for a description needs time to answer.
            AddValidationRule(() => RequestTimeoutSeconds, () => this, x => !x.RequestUserDescription || x.RequestTimeoutSeconds > 0,
                x => Resources.GenericValidation_FieldOutOfRange_ErrorFormat, ValidationSeverity.Error);

            AddValidationRule(() => Severity, () => this, x => x.Severities.Contains(x.Severity),
                x => Resources.GenericValidation_FieldValueNotInList_ErrorFormat, ValidationSeverity.Error);
        }

        /// <summary>
        /// The severities offered, in enum order.
        /// </summary>
        public IList<Severity> Severities { get; }

        /// <summary>
        /// The colour the server's bookmark policy gives each severity.
        /// </summary>
        public IDictionary<Severity, Color> SeverityColors { get; }

        public ICommand SelectSendToCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string BookmarkTitle
        {
            get { return _bookmarkTitle; }
            set { SetField2(ref _bookmarkTitle, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Description
        {
            get { return _description; }
            set { SetField2(ref _description, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool RequestUserDescription
        {
            get { return _requestUserDescription; }
            set { SetField2(ref _requestUserDescription, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public uint RequestTimeoutSeconds
        {
            get { return _requestTimeoutSeconds; }
            set { SetField2(ref _requestTimeoutSeconds, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Severity Severity
        {
            get { return _severity; }
            set { SetField2(ref _severity, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool Alert
        {
            get { return _alert; }
            set { SetField2(ref _alert, value); }
        }

        /// <summary>
        /// The user or user group asked for the description; 0 for none.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int ResourceParameterId
        {
            get { return _resourceParameterId; }
            set { SetField2(ref _resourceParameterId, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;

            // An existing action of another type is left unloaded. A new action is always loaded.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            // A new action of another type starts from empty data instead of decoding.
            var isMine = action.ActionType == MyActionType;
            var data = isMine ? action.DecodeAsCreateBookmarkData() : new CreateBookmarkData();

            BookmarkTitle = data.Title;
            Description = data.Description;
            RequestUserDescription = data.RequestUserDescription;
            RequestTimeoutSeconds = data.RequestTimeoutSeconds;
            Severity = data.Severity;
            Alert = data.Alert;
            ResourceParameterId = isMine ? action.ResourceParameterId : 0;

            // Cleared after loading so that loaded values do not count as user changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;
            // Nobody is asked when no description is requested.
            action.ResourceParameterId = RequestUserDescription ? ResourceParameterId : 0;
            ParameterHelper.Encode(new CreateBookmarkData
            {
                Title = BookmarkTitle,
                Description = Description,
                RequestUserDescription = RequestUserDescription,
                RequestTimeoutSeconds = RequestTimeoutSeconds,
                Severity = Severity,
                Alert = Alert
            }, action);
        }

        protected override string GenerateTitle()
        {
            // "<target> - <action type>", the same shape as the other action titles.
            string target = GetTarget()?.Title;
            string actionType = Csc.Data.Localization.Utils.GetDisplayName(MyActionType);

            return string.IsNullOrEmpty(target) ? actionType : string.Format("{0} - {1}", target, actionType);
        }

        private bool CanExecuteSelectSendToCommand()
        {
            return RequestUserDescription;
        }

        private void ExecuteSelectSendToCommand()
        {
            IResource resource = ResourceParameterId != 0
                ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(ResourceParameterId)
                : null;

            if (Utils.SelectUserOrUserGroup(ref resource, true))
            {
                ResourceParameterId = resource?.Id ?? 0;
            }
        }
    }
}
