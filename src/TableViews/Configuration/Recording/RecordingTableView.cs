/*
 * Lays out the recording grid: the shared resource columns, a type column formatted by the
 * object-type formatter, and a controlled-by column that renders ControllerId as an HTML resource.
 */
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Configuration.Recording
{
    public class RecordingTableView : TableView<RecordingTableItem, RecordingTableViewModel>
    {
        public RecordingTableView()
        {
            GridViewBinder
                .AddResourceColumns()
                .AddColumn(c => c
                    .NewTextColumn(Resources.RecordingTableView_TypeColumn_Caption, 200, x => x.ItemType)
                    .FormatWith(Globals.Formatters.CsObjectTypeFormatter))
                .AddColumn(c => c
                    .NewTextColumn(Resources.RecordingTableView_ControlledByColumn_Caption, 200, x => x.ControllerId)
                    .FormatAsHtmlResource());
        }
    }
}
