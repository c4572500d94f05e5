/*
 * Shows a generic status in a dialog by wrapping it in a detail view model that carries the
 * caption, wrapping that in a dialog view model, and handing the bound view to DialogUtils.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Common
{
    public static class GenericStatusDialogUtils
    {
        public static void ShowGenericStatusDialog(string caption, GenericStatus status)
        {
            var dialogViewModel = new StatusProblemDetailDialogViewModel(
                new StatusProblemDetailViewModel(status)
                {
                    Caption = caption
                }
            );

            var dialogView = new StatusProblemDetailView { ViewModel = dialogViewModel };
            DialogUtils.ShowDialogView(dialogView);
        }
    }
}
