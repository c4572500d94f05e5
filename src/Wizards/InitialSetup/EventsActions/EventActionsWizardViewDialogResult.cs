using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
    /// <summary>
    /// Defines the <see cref="EventActionsWizardViewDialogResult" />  type.
    /// </summary>
    public class EventActionsWizardViewDialogResult : ViewDialogResult
    {
        #region Construction and destruction

        /// <summary>
        /// Initializes a new instance of the <see cref="EventActionsWizardViewDialogResult"/> class.
        /// </summary>
        public EventActionsWizardViewDialogResult()
            : base(false)
        {
        }

        #endregion

        #region Override

        /// <summary>
        /// Resets this instance.
        /// </summary>
        protected override void OnReset()
        {
            // The base reset runs first, then this flag is cleared, so a reused result never
            // carries over an earlier request to open the configurator.
            base.OnReset();
            // False is the default: the configurator is not opened unless this is set again.
            IsOpenConfigurator = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets whether it exits the configurator
        /// </summary>
        public bool IsOpenConfigurator { get; set; }

        #endregion
    }
}
