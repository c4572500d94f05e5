/*
 * Builds the access control configuration screen from four page tabs and one shared
 * AccessControlConfigViewModel. Each ViewInfo pairs a factory for the WinForms page control with a
 * factory for that page's view model. The Details tab wraps the shared model under the "Details"
 * category. The Actions, Definitions and Items tabs each build a fresh page view model. The root
 * view model is assigned only after all tabs are registered.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
  /// <summary>
  /// The access control configuration view.
  /// </summary>
  public partial class AccessControlConfigView : CsObjectView
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="AccessControlConfigView"/> class.
    /// </summary>
    public AccessControlConfigView()
    {
      this.InitializeComponent();

      // Define models
      var accvm = new AccessControlConfigViewModel();

      // Define page views
      this.ViewInfos.Add(
        PageViewType.Details,
        new ViewInfo
          {
              Text = Properties.Resources.AccessControlConfigView_Text,
              Image = Helpers.ImageHelper.GetImage16(ImageType.Details),
              ViewGenerator = vm =>
              {
                // A new page control is built on each call, with zero margin, and bound to the
                // view model passed in by the framework.
                var view = new AccessControlConfigDetailPageView();
                view.Margin = new System.Windows.Forms.Padding(0);
                view.ViewModel = vm;
                return view;
              },
              ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(accvm, "Details")
          });

      // The view model's registration makes this tab loadable and visible only for a saved
      // Gallagher configuration.
      this.ViewInfos.Add(
        PageViewType.AccessControlGallaherActions,
        new ViewInfo
          {
              Text = Resources.ViewType_Actions,
              Image = ImageHelper.GetImage16(ImageType.Actions),
              ViewGenerator = vm => new ActionsPageView
                                      {
                                          Margin = new System.Windows.Forms.Padding(0),
                                          ViewModel = vm,
                                      },
              ViewModelGenerator = () => new ActionsPageViewModel()
          });

      // The page model built here is what AccessControlConfigViewModel.DefinitionsPageViewModel
      // later returns when it checks for unsaved configuration on close.
      this.ViewInfos.Add(
        PageViewType.AccessControlDefinitions,
        new ViewInfo
          {
              Text = Properties.Resources.Caption_Configuration,
              Image = Helpers.ImageHelper.GetImage16(ImageType.TwoLinesVerticalConnector),
              ViewGenerator = vm =>
              {
                var view = new DefinitionsPageView();
                view.Margin = new System.Windows.Forms.Padding(0);
                view.ViewModel = vm;
                return view;
              },
              ViewModelGenerator = () => new DefinitionsPageViewModel()
          });

      this.ViewInfos.Add(
        PageViewType.AccessControlItems,
        new ViewInfo
          {
              Text = Properties.Resources.Caption_Items,
              Image = Helpers.ImageHelper.GetImage16(ImageType.AccessControlItems),
              ViewGenerator = vm =>
              {
                var view = new AccessControlItemsPageView();
                view.Margin = new System.Windows.Forms.Padding(0);
                view.ViewModel = vm;
                return view;
              },
              ViewModelGenerator = () => new AccessControlItemsPageViewModel()
          });

      // Assigned last, so that every page type the view model registers already has a generator
      // here when binding begins.
      this.ViewModel = accvm;
    }
  }
}
