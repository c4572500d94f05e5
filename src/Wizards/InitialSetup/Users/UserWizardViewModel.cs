/*
 * Drives the user wizard. It owns a data set, either the one passed in or a new one, and a
 * BindingList of user table items that a synchronizer keeps matched to the data set's user rows.
 * It then builds one navigation group and four pages: general details, relations, resources and
 * administration profile. Each page is paired with a nav item.
 */
using System.ComponentModel;
using Garvanex.Controls.NavBar;
using Csc.Data.Local;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    public class UserWizardViewModel : MultiPageViewModel {
        public UserWizardViewModel(CsObjectDataSet dataSet = null) {
            // A null argument gives a new empty data set. A passed set is kept by reference, so
            // the caller and the wizard share it.
            DataSet = dataSet ?? new CsObjectDataSet();
            Users = new BindingList<UserTableItem>();

            // DataSet and Users are assigned before any page is built, because each page
            // constructor receives this object.
            var filler = new ObservableCollectionBindingListSynchronizer<ICsObjectRow<CentralServer.User>, UserTableItem>(DataSet.Users, Users);
            filler.Start();

            Groups.Add(new NavBarGroupViewModel {Image = ImageHelper.GetImage16(ImageType.Users), Text = Resources.UserWizardViewModel_Caption});

            // [ General ]
            Items.Add(new NavBarItemViewModel {Text = Resources.UserDetailPageViewModel_Text, Image = Controls.UiGlobals.ImageStore16[ImageType.User], Group = Groups[0], Value = 0});
            // Each item's Value and its index in Items match the position of its page in Pages,
            // from 0 to 3. Adding or reordering a page must keep all three in step.
            Pages.Add(new UserDetailPageViewModel(this) {NavBarItem = Items[0]});

            // [ Relations ]
            Items.Add(new NavBarItemViewModel {Text = Resources.UserRelationsPageViewModel_Text, Image = Controls.UiGlobals.ImageStore16[ImageType.Group], Group = Groups[0], Value = 1});
            Pages.Add(new UserRelationsPageViewModel(this) {NavBarItem = Items[1]});

            // [ Resources ]
            Items.Add(new NavBarItemViewModel {Text = Resources.UserResourcesPageViewModel_Text, Image = Controls.UiGlobals.ImageStore16[ImageType.PermissionResource], Group = Groups[0], Value = 2});
            Pages.Add(new UserResourcesPageViewModel(this) {NavBarItem = Items[2]});

            // [ Administration profile ]
            Items.Add(new NavBarItemViewModel {Text = Resources.GarvanexObjectView_GetDefaultViewInfo_AdministrationProfile, Image = Controls.UiGlobals.ImageStore16[ImageType.SoloSchroedingerCat], Group = Groups[0], Value = 3});
            Pages.Add(new UserAdminPermissionsPageViewModel(this) {NavBarItem = Items[3]});

            // The registered delegate returns true on every call, so any query for changes reports
            // that something has changed.
            RegisterGetIsChangedDelegate(() => true);
        }

        public CsObjectDataSet DataSet { get; private set; }
        public BindingList<UserTableItem> Users { get; private set; }
    }
}
