/*
 * Shows a user as an object view whose constructor registers the Details page's title, icon and
 * builders, then attaches a UserViewModel.
 */
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.User
{
   public partial class UserView : CsObjectView
   {
      #region Constructors and initialization

      public UserView()
      {
         InitializeComponent();

         ViewInfos.Add(
            PageViewType.Details,
            new ViewInfo
            {
               Text = Properties.Resources.UserView_Text,
               Image = ImageHelper.GetImage16(ImageType.User),
               ViewGenerator = vm =>
               {
                  // The builder gets the page view model as vm and gives it to a zero-margin
                  // UserDetailView placed under the caption.
                  var viewWrapper = new ViewWrapper {Caption = Properties.Resources.UserView_Caption};

                  // Add view
                  viewWrapper.View = new UserDetailView { Margin = new Padding(0), ViewModel = vm };
                  return viewWrapper;
               },
               ViewModelGenerator = () => new UserDetailViewModel()
            });

         ViewModel = new UserViewModel();
      }

      #endregion
   }
}
