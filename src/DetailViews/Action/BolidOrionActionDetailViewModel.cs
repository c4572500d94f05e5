/*
 * Backs the detail view for an action of the BolidOrion type, where the user picks one
 * OrionCameraActionCodes value. Load unpacks the code from the action's encoded BolidOrionData,
 * and Save writes it back as a new BolidOrionData holding only that code. A validation rule
 * reports an error when the chosen code is not among the offered values. Load must run before the
 * view is shown so that Code and the change tracking start from the stored state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Data.Localization;
using Action = CentralServer.Action;


namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class BolidOrionActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Every enum value except Undefined, so the view never offers Undefined and validation
        /// rejects it.
        /// </summary>
        public readonly BindingList<OrionCameraActionCodes> Codes;

        /// <summary>
        /// Конструктор.
        /// </summary>
        public BolidOrionActionDetailViewModel()
            : base(ActionTypes.BolidOrion, UseOption.Default)
        {
            var codes = Enum.GetValues(typeof(OrionCameraActionCodes))
                .Cast<OrionCameraActionCodes>()
                .Where(x => x != OrionCameraActionCodes.Undefined);

            Codes = new BindingList<OrionCameraActionCodes>(codes.ToList());

            // The check uses the same Codes list as the view, so any value outside that list,
            // Undefined included, is flagged as an error.
            AddValidationRule(() => Code,
                () => this,
                x => Codes.Contains(x.Code),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
                ValidationSeverity.Error);
        }

        private OrionCameraActionCodes _code;

        /// <summary>
        /// Код.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public OrionCameraActionCodes Code
        {
            get => _code;
            set => SetField2(ref _code, value);
        }

        /// <summary>
        /// внутренние данные.
        /// </summary>
        private BolidOrionData _data;


        /// <summary>
        /// Загрузка.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var item = (CentralServer.Action)resource;

            // Примечание: Может возникнуть ситуация, что сервер еще не был обновлен,
            // и вернет текущую сущность в старой версии. Соответственно, тип действия
            // не совпадет. В этом случае, не обновляем вид.
            // В остальных же случаях обновление проходит как обычно.
            if (resource.IsNew() == false && item.ActionType != MyActionType)
            {
                // Returning before base.Load leaves the whole view, including Code and _data, as
                // it was.
                return;
            }

            base.Load(resource, response);

            // A new action of another type has no data of this kind to decode, so it starts from
            // empty data instead.
            _data = (item.ActionType == MyActionType) ? item.DecodeAsBolidOrionData() : new BolidOrionData();
            Code = (OrionCameraActionCodes)_data.Code;

            // The loaded Code then counts as the starting state rather than as a pending user
            // change.
            ResetChanges();

            UpdateState();
        }

        /// <summary>
        /// Сохранение.
        /// </summary>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // The common action fields are written first, then the Orion parameters are encoded
            // into the same item.
            base.Save(resource, request);

            var item = (CentralServer.Action)resource;

            ParameterHelper.Encode(new BolidOrionData
            {
                Code = (int)Code
            }, item);
        }

        /// <summary>
        /// Формирование заголовка.
        /// </summary>
        protected override string GenerateTitle()
        {
            // With no target the name is null, and string.Format puts an empty string in its
            // place.
            string targetName = GetTarget()?.Title;
            string actionType = MyActionType.GetDisplayName();

            return string.Format(Resources.BolidOrionActionDetailViewModel_GenerateTitle_Format, targetName,
                actionType);
        }
    }
}
