/*
 * Shows a ChannelsGridViewModel's items in a DevExpress grid. The parameterless constructor only
 * builds the designer layout. The view-model constructor also defines the columns, row visibility
 * and read-only multi-select behaviour. Wiring to the view model's events and handing over its
 * data source are deferred to OnLoad. Key presses and search text are forwarded to the grid and to
 * the view model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids
{
   public partial class ChannelsGridView : CscXtraUserControl, IView, ISearchable, IInputEventPerformer
   {
      private readonly GridViewBinder _gridViewBinder;
      private readonly GridViewHandler _gridViewHandler;

      public ChannelsGridView()
      {
         InitializeComponent();

         _gridView.DefaultUi();
      }

      public ChannelsGridView(ChannelsGridViewModel viewModel) : this()
      {
         ViewModel = viewModel;

         _gridViewBinder = new GridViewBinder(_gridView);
         _gridViewHandler = new GridViewHandler(_gridView);

         // A row at data-source index i is shown only when both its device is selected and the
         // view model reports index i as visible. A channel whose device is unchecked therefore
         // stays hidden even if it matches a search.
         _gridViewBinder.SetRowVisibilityByDataSourceRowIndex(i => ViewModel.Items[i].Device.IsSelected && ViewModel.GetIsItemVisible(i))
                        .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                        .AddColumn(c => c.NewColumn<ChannelsGridItem, Image>(Resources.ChannelsGridView_ImageColumn_Caption, 16, x => x.Image))
                        .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_ChannelNameColumn_Caption, 200, x => x.ChannelName).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                        .AddColumn(c =>
                                      c.NewColumn<ChannelsGridItem, int>(GridColumnType.Text, Resources.ChannelsGridView_RecordingConfigIdColumn_Caption, 200,
                                                                         x => x.RecordingConfigId)
                                       .AlignText(HorzAlignment.Near)
                                       .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                                       .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                        .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Resources.ChannelsGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                        .AddColumn(c => c.NewCheckedColumn<ChannelsGridItem, bool>(x => x.IsSelected));

         // These settings are applied after the columns are added, so they cover every column.
         _gridView.MultiSelect()
                  .Readonly()
                  .CapitalizeColumnCaptions();
      }

      public ChannelsGridViewModel ViewModel { get; set; }

      public void PerformOnKeyDown(KeyEventArgs e)
      {
         _grid.PerformKeyDown(e);
         // The key is marked handled after being forwarded, whether or not the grid acted on it.
         e.Handled = true;
      }

      public bool CanPerformOnKeyDown(KeyEventArgs e)
      {
         return _grid.CanPerformKeyDown(e);
      }

      public void Search(string criteria)
      {
         ViewModel.Search(criteria);
      }

      #region IView Protocol

      object IView.ViewModel
      {
         get => ViewModel;
         // Assignments through the interface are ignored; only the typed ViewModel property
         // changes the model.
         set { }
      }

      #endregion

      #region Overridden WinForms Methods

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Binding happens here, so ViewModel must be assigned before the control loads.
         BindViewModel();
      }

      #endregion

      #region Binding

      private void BindViewModel()
      {
         ViewModel.Refreshed += ViewModel_Refreshed;
         ViewModel.GridError += ViewModel_GridError;
         ViewModel.Searching += ViewModel_Searching;
         // The grid rows are ViewModel.Items, so the row indices used by the visibility rule above
         // refer to this list.
         _grid.DataSource = ViewModel.Items;
         _gridViewHandler.DataSource = ViewModel;
      }

      private void ViewModel_Searching(object sender, SearchableEventArgs e)
      {
         _gridView.FillSearchableEventArgs(e);
      }

      private void ViewModel_Refreshed(object sender, EventArgs e)
      {
         _grid.SafeInvoke(() => _grid.RefreshDataSource());
      }

      private void ViewModel_GridError(object sender, EventArgs e)
      {
         // When the view model reports a grid error, focus moves to the first cell with a critical
         // error.
         _gridView.FocusOnFirstError(ErrorType.Critical);
      }

      #endregion
   }
}
