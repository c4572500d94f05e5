using Garvanex.Shell.Helpers;
using CscViewInfo = Garvanex.Shell.Views.DetailViews.ViewInfo;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using System.Windows.Forms;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupView : CsObjectView
    {
        public LdapGroupView()
		{
			ViewInfos.Add(PageViewType.Details, new CscViewInfo
			{
                Text = Properties.Resources.GenericGroupView_Text,
                Image = ImageHelper.GetImage16(ImageType.ServerStorage),
				ViewGenerator = vm => new ViewWrapper
				{
				    View = new LdapGroupDetailView
				    {
				        ViewModel = vm
				    },
                    Caption = Properties.Resources.GenericGroupView_Caption,
				},
                ViewModelGenerator = () => new LdapGroupDetailViewModel(),
			});

            ViewInfos.Add(PageViewType.Members, new ViewInfo
            {
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new ResourceSelectorView
                    {
                        ViewModel = vm,
                        LeftHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedMembers,
                        RightHeadingText = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableMembers
                    },
                    Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
                },
                ViewModelGenerator = () => new Garvanex.Shell.Views.DetailViews.Shared.Groups.ReadonlyMembersViewModel(CentralServer.CSObjectTypes.LocalUserGroup),
                Image = ImageHelper.GetImage16(ImageType.User),
                Text = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
            });
			ViewModel = new LdapGroupViewModel();
		}
    }
}
