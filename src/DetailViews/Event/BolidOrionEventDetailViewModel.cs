/*
 * Edits the Bolid Orion event code of a central-server event. Load decodes the code from the
 * event's stored data into Code, a validation rule keeps Code within Codes, and Save writes it
 * back after the base class has saved its own fields. GenerateTitle builds the display title from
 * the source title and the event type's display name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    ///     Модель деталей для события типа Bolid Orion.
    /// </summary>
    public class BolidOrionEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        ///     Список возможных кодов событий Орион.
        /// </summary>
        public readonly BindingList<OrionEventCodes> Codes = new BindingList<OrionEventCodes>(
            Enum.GetValues(typeof (OrionEventCodes))
                .Cast<OrionEventCodes>()
                .Where(x => x != OrionEventCodes.Undefined)
                .ToList());

        private OrionEventCodes _code;
        private BolidOrionData _data;

        /// <summary>
        ///     Инициализируется новый экземпляр класса <c>BolidOrionEventDetailViewModel</c>.
        /// </summary>
        public BolidOrionEventDetailViewModel()
            : base(EventTypes.BolidOrion, UseOption.None)
        {
            // Codes leaves out Undefined, so that value fails this rule. So does any integer from
            // stored data that has no named member, because the enum cast in Load does not throw.
            AddValidationRule(() => Code, () => this, x => Codes.Contains(x.Code), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        /// <summary>
        ///     Код события типа Bolid Orion.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public OrionEventCodes Code
        {
            get { return _code; }
            set { SetField2(ref _code, value); }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var vms = (CentralServer.Event)resource;
            // An existing event of another type is left untouched. A new resource of any type
            // falls through and is loaded with empty data.
            if ((!resource.IsNew()) && (vms.EventType != MyEventType))
                return;
            
            base.Load(resource, response);
            _data = (vms.EventType == MyEventType) ? vms.DecodeAsBolidOrionData() : new BolidOrionData();

            // The stored integer is cast straight to the enum. For example, a number with no
            // matching member loads, and validation then rejects it.
            Code = (OrionEventCodes)_data.Code;

            // This is called after Code is assigned, so the loaded code is the baseline for change
            // tracking.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var vms = (CentralServer.Event)resource;
            // Only Code is set on the encoded data. Other fields of the loaded _data are not
            // carried over.
            ParameterHelper.Encode(new BolidOrionData
            {
                Code = (Int32)Code
            }, vms);
        }

        protected override string GenerateTitle()
        {
            // If GetSource() returns null, the title is null, and string.Format renders it as
            // empty text.
            var mySourceName = GetSource()?.Title;
            var myEventType = MyEventType.GetDisplayName();
            return string.Format(Properties.Resources.BolidOrionEventDetailViewModel_GenerateTitle_Format, mySourceName, myEventType);
        }
    }
}
