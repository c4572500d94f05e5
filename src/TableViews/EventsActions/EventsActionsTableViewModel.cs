using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.EventsActions
{
    /// <summary>
    /// Abstract class for common logic in all Events and Actions table views
    /// </summary>
    public abstract class EventsActionsTableViewModel<T> : ConfigurationResourceTableViewModel<T>
        where T : class, IResourceTableItem
    {
        #region Public Methods (override)

        /// <summary>
        /// Events and actions rows open no type-specific view.
        /// </summary>
        protected override ViewType GetViewTypeForItem(T item)
        {
            return ViewType.None;
        }

        #endregion
        /// <summary>
        /// The whole view is disabled without the scripting feature license, so every derived
        /// events and actions table shares that gate.
        /// </summary>
        protected EventsActionsTableViewModel(bool isFolderFilterAvailable = true) : base(isFolderFilterAvailable, true) {
            IsEnabled = new FeatureRestriction(Feature.Scripting).CheckAccess();
        }

    }
}
