/*
 * Multi-page model with one navigation group, one navigation item, and the column page attached to
 * that item. A property change on any page refreshes this model's state.
 */
using Garvanex.Controls.NavBar;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using System.ComponentModel;
using Garvanex.Controls;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews {

  public class TableSettingsViewModel : MultiPageViewModel {

    /// <summary>
    /// Kept as a field so the dialog model can reach the column grids directly.
    /// </summary>
    public readonly TableColumnsPageViewModel TableColumnsPageViewModel;

    public TableSettingsViewModel() {
      Groups.Add(new NavBarGroupViewModel { Image = ImageHelper.GetImage16(ImageType.Settings),
                                              Text = Resources.SettingsViewModel_Caption });
      Items.Add(new NavBarItemViewModel {
        Text = Resources.SettingsPageViewModel_Text,
        Image = UiGlobals.ImageStore16[ImageType.Settings],
        Group = Groups[0],
        Value = 0
      });
      // The page is linked to the single item added above, whose Value is 0.
      Pages.Add(TableColumnsPageViewModel = new TableColumnsPageViewModel(this) { NavBarItem = Items[0] });
      foreach (var pageViewModel in Pages)
        pageViewModel.PropertyChanged += pageViewModel_PropertyChanged;
    }

    /// <summary>
    /// Apply always reports success and Cancel does nothing; the column lists stay in the page
    /// grids.
    /// </summary>
    public override bool Apply() {
      return true;
    }

    public override void Cancel() { }

    private void pageViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      UpdateState();
    }
  }

}
