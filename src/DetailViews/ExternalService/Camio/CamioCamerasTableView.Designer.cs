using System;
using System.Collections.Generic;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
   public partial class CamioCamerasTableView : CscXtraView
   {
      public CamioCamerasTableView()
      {
         InitializeComponent();
         
         _gridView.DefaultUi();
         _gridView.GridViewBinder
            .SetRowVisibility(x => ((CamioCameraTableItem) x).IsVisible)
            .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
            .AddColumn(c => c.NewTextColumn<CamioCameraTableItem, int?>(Resources.TableColumn_Channel, 200, x => x.ChannelId).FormatAsHtmlResource())
            .AddColumn(c => c.NewTextColumn<CamioCameraTableItem, string>(Resources.TableColumn_CamioBox, 200, x => x.BoxDisplayName).FormatAsText());
         _gridView.MultiSelect().Readonly().AutoSelectFocused().CapitalizeColumnCaptions();
         _gridView.RowStyle += _gridView_RowStyle;
         ViewModelBinding += CamioCamerasTableView_ViewModelBinding;
         ViewModelUnbinding += CamioCamerasTableView_ViewModelUnbinding;
      }

      private void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
      {
         _gridView.GetRow(e.RowHandle);
      }

      private void CamioCamerasTableView_ViewModelBinding(object sender, EventArgs e)
      {
         var viewModel = (CamioCamerasTableViewModel) ViewModel;
         _gridView.GridViewHandler.DataSource = viewModel;
         ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand, BindingOptions.AsOnlyControlChanges);
         var items = new List<UserAction>
                      {
                         new UserAction(viewModel.CreateCommand){Text="New", BindingOption = BindingOptions.AlsoTwoWay | BindingOptions.AllowZeroMatches}
                      };
         var group = new UserActionGroupHandler(ControlBindings, _new, items)
                       {
                          DefaultText = "New"
                       };
         ControlBindings.Register(group);
         _grid.DataSource = viewModel.Items;
      }

      private void CamioCamerasTableView_ViewModelUnbinding(object sender, EventArgs e)
      {
         _gridView.GridViewHandler.DataSource = null;
         _grid.DataSource = null;
         ControlBindings.Clear();
      }
   }
}
