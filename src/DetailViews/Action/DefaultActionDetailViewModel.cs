using CentralServer;
using Csc.Data.Localization;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Fallback editor for actions of a type that has no editor of its own. It has no
    /// type-specific parameters.
    /// </summary>
    public class DefaultActionDetailViewModel : ActionDetailViewModel
    {
        public DefaultActionDetailViewModel() : base(ActionTypes.None, UseOption.None)
        {
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            base.Load(resource, response);

            // Loaded values become the baseline so they do not count as unsaved changes.
            ResetChanges();
            UpdateState();
        }

        protected override bool CanExecuteChangeTargetCommand()
        {
            // The target cannot be changed from this editor.
            return false;
        }

        protected override string GenerateTitle()
        {
            return string.Format(Garvanex.Shell.Properties.Resources.ActionDetailViewModel_GenerateTitle_Format, ActionType.GetDisplayName());
        }
    }
}
