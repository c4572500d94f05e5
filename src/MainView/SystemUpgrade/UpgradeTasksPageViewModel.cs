/*
 * Page view model whose table works directly on the parent's shared task list. Load resets
 * changes, updates the page, asks the parent to refresh data and only then raises Loaded, so
 * handlers see the refreshed state. Save does nothing.
 */
#region Using Directives

using System;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    [View(typeof(UpgradeTasksPageView))]
    public class UpgradeTasksPageViewModel : PageViewModel
    {
        #region Properties

        public UpgradeType UpgradeType { get; private set; }
        public SystemUpgradeViewModel Parent { get; private set; }
        public UpgradeTasksTableViewModel TableViewModel { get; private set; }

        #endregion

        #region Constructors

        public UpgradeTasksPageViewModel(SystemUpgradeViewModel parent, UpgradeType upgradeType)
        {
            this.Parent = parent;
            this.UpgradeType = upgradeType;
            // The table gets the parent's UpgradeTasks list itself, so rows the parent refreshes
            // appear in this table.
            this.TableViewModel = new UpgradeTasksTableViewModel(this, parent.UpgradeTasks);
        }

        #endregion Constructors

        #region Methods

        public override void Load()
        {
            this.ResetChanges();
            this.Update();

            this.Parent.RefreshData();

            this.OnLoaded();
        }

        public event EventHandler Loaded;

        public override void Save()
        {
        }

        protected virtual void OnLoaded()
        {
            // Copying the handler first keeps an unsubscribe between the check and the call from
            // causing a null call.
            var handler = this.Loaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Methods
    }
}
