/*
 * Assembles a storage settings dialog with one navigation group and three pages: directories,
 * duration quota and retention quota. Each nav item is added just before its page with Value set
 * to the page count at that moment, so the item's Value equals its page's index and the page can
 * take the last item. The pages are then registered as sub-models keyed by that index, and
 * StoragesChanged is raised once all properties are set.
 */
using System;
using System.Collections.Generic;
using Garvanex.Controls.NavBar;
using Csc.Data;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public class StorageViewModel : MultiPageViewModel
    {
        public StorageViewModel(CscConnection connection, ResourceContext resourceContext, CentralServer.Server server, IList<StorageDirectoryData> directories)
        {
            Connection = connection;
            Server = server;
            Directories = directories;

            // All three items reference Groups[0], the only group added.
            Groups.Add(new NavBarGroupViewModel {Image = ImageHelper.GetImage16(ImageType.Storage), Text = Resources.StorageDialogViewModel_Text});

            // Pages.Count is 0 here, then 1 and 2 for the following items; only this item has
            // IsNotificationVisible set.
            Items.Add(new
                NavBarItemViewModel
                {
                    Text = Resources.DirectoriesPageViewModel_Text,
                    Image = ImageHelper.GetImage16(ImageType.Folder),
                    Group = Groups[0],
                    Value = Pages.Count,
                    IsNotificationVisible = true
                });
            // Receives the whole view model rather than just the server, and ResourceContext is
            // not yet assigned at this point.
            Pages.Add(new DirectoriesPageViewModel(this)
            {
                NavBarItem = Items[Items.Count - 1],
            });

            Items.Add(new
                NavBarItemViewModel
                {
                    Text = Resources.DurationQuotaPageViewModel_DurationQuotaPageViewModel_Text,
                    Image = ImageHelper.GetImage16(ImageType.Time),
                    Group = Groups[0],
                    Value = Pages.Count,
                });
            Pages.Add(new DurationQuotaPageViewModel(server)
            {
                NavBarItem = Items[Items.Count - 1]
            });

            Items.Add(new
                NavBarItemViewModel
                {
                    Text = Resources.RetentionPageViewModel_Text,
                    Image = ImageHelper.GetImage16(ImageType.HourGlass),
                    Group = Groups[0],
                    Value = Pages.Count,
                });
            Pages.Add(new RetentionQuotaPageViewModel(server)
            {
                NavBarItem = Items[Items.Count - 1]
            });

            foreach (var viewPage in Pages)
            {
                // Keys are "0", "1" and "2", the string form of each item's Value.
                RegisterSubModel(viewPage.NavBarItem.Value.ToString(), viewPage);
            }

            ResourceContext = resourceContext;
            // Raised last, after every property including ResourceContext is assigned.
            RaiseStoragesChanged();
        }

        #region Properties

        public CscConnection Connection { get; }

        public IList<StorageDirectoryData> Directories { get; }

        public ResourceContext ResourceContext { get; }

        public CentralServer.Server Server { get; }

        #endregion

        #region StoragesChanged

        public event EventHandler StoragesChanged;

        public void RaiseStoragesChanged()
        {
            OnStoragesChanged();
        }

        protected virtual void OnStoragesChanged()
        {
            // Does nothing when no handler is subscribed.
            StoragesChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
