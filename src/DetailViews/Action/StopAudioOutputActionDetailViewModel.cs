using System;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Represents a view-model for <see cref="CentralServer.Action"/>
    /// configured as <see cref="MyActionType"/>.
    /// </summary>
    public class StopAudioOutputActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StopAudioOutputActionDetailViewModel"/> class.
        /// </summary>
        public StopAudioOutputActionDetailViewModel()
            : this(ActionTypes.StopAudioOutput)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StopAudioOutputActionDetailViewModel"/> class.
        /// </summary>
        protected StopAudioOutputActionDetailViewModel(ActionTypes actionTypes)
            : base(actionTypes, UseOption.Required)
        {
        }


        /// <inheritdoc />
        public override void Load(ICSObject resource, ObjectResult response)
        {
            // Throws InvalidCastException if the resource is not an Action.
            var data = (CentralServer.Action)resource;

            // If the action is new, or we deal with the same type, continue with loading.
            if (!resource.IsNew() && data.ActionType != MyActionType)
                return;

            // Load the action.
            base.Load(resource, response);
            // Marks the loaded values as the unchanged baseline before the state is refreshed.
            ResetChanges();
            UpdateState();
        }

        /// <inheritdoc />
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // Only the base fields are written, because this action type carries no parameters of
            // its own.
            base.Save(resource, request);
            var data = (CentralServer.Action)resource;
        }

        /// <inheritdoc />
        protected override string GenerateTitle()
        {
            var targetLogic = GetTarget();
            var actionType = MyActionType.GetDisplayName();

            // With no target the title argument is null, which string.Format renders as an empty
            // string.
            return string.Format(Resources.StopAudioOutputActionDetailViewModel_GenerateTitle_Format, targetLogic?.Title, actionType);
        }
    }
}
