/*
 * Edits a Bolid Orion camera event, which consists of a selected Bolid Orion resource id and a
 * camera event code. Load reads the id from the event's ResourceParameterId and the code from its
 * decoded parameters, and Save writes both back. Validation requires a non-zero id and a code from
 * Codes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class BolidOrionCameraEventDetailViewModel : EventDetailViewModel
    {
        CentralServer.OrionCameraEventCodes _code;
        CentralServer.BolidOrionData _data;
        public readonly BindingList<OrionCameraEventCodes> Codes;

        public BolidOrionCameraEventDetailViewModel() :
            base(EventTypes.BolidOrionCameraEvent, UseOption.Mandatory)
        {
            // Codes lists every OrionCameraEventCodes value except Unknown. The validation rule
            // below checks against this list, so Unknown, or an integer that is not a defined
            // value, fails.
            Codes = new BindingList<OrionCameraEventCodes>(Enum.GetValues(typeof(OrionCameraEventCodes)).Cast<OrionCameraEventCodes>().Where(x => x != OrionCameraEventCodes.Unknown).ToList());

            SelectBolidOrionIdCommand = new HardCommand(ExecuteSelectBolidOrionIdCommand, CanExecuteSelectBolidOrionIdCommand);

            AddValidationRule(() => Code,
                () => this,
                x => Codes.Contains(x.Code),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            // The default int, 0, means no resource is chosen and fails validation.
            AddValidationRule(() => BolidOrionId, () => BolidOrionId,
                x => x != default(int),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int BolidOrionId { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public OrionCameraEventCodes Code
        {
            get { return _code; }
            set { SetField2(ref _code, value); }
        }

        public ICommand SelectBolidOrionIdCommand { get; private set; }
        public bool CanExecuteSelectBolidOrionIdCommand()
        {
            return true;
        }

        public void ExecuteSelectBolidOrionIdCommand()
        {
            // The current id is passed in through a temporary Resource, so the selector can start
            // from it.
            IResource resource = new Resource { Id = BolidOrionId };
            // The id is taken only when the selector returns true. Otherwise BolidOrionId stays as
            // it was.
            if (Utils.SelectBolidOrion(ref resource))
            {
                BolidOrionId = resource.Id;
                Update();
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var e = (CentralServer.Event)resource;
            // An existing event of a different type is skipped entirely. A new event is loaded
            // with default data instead.
            if (!resource.IsNew() && e.EventType != MyEventType)
                return;

            base.Load(resource, response);
            BolidOrionId = e.ResourceParameterId;
            _data = e.EventType == MyEventType ? ParameterHelper.DecodeAsBolidOrionData(e) : new CentralServer.BolidOrionData();
            // The stored integer is cast straight to the enum, so a value outside Codes is caught
            // by validation rather than here.
            Code = (OrionCameraEventCodes)_data.Code;
            // Resets tracking after the loaded values are assigned, so they are not treated as
            // edits.
            ResetChanges();
            Update();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var e = (CentralServer.Event)resource;
            // The resource id goes into ResourceParameterId, and only the code is encoded into the
            // event's parameters.
            e.ResourceParameterId = BolidOrionId;
            CentralServer.ParameterHelper.Encode(new CentralServer.BolidOrionData
            {
                Code = (int)Code,
            }, e);
        }

        protected override string GenerateTitle()
        {
            // Title is the source title, or null when there is no source, combined with the
            // localized display name of this event type.
            var source = GetSource()?.Title;
            CentralServer.EventTypes eventType = MyEventType;
            return string.Format(Resources.BolidOrionCameraEventDetailViewModel_GenerateTitle_Format, source, Csc.Data.Localization.Utils.GetDisplayName(eventType));
        }
    }
}
