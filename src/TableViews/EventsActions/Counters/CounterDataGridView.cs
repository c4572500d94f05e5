/*
 * Column layout for the counter table: an image-type column, the title, the server and channel
 * ids, and the operation state shown through the enum display-name formatter. The channel id comes
 * through as null when the counter's channel is 0.
 */
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    public class CounterDataGridView : BaseTableView<CounterDataGridItem>
    {
        public CounterDataGridView()
        {
            this.GridViewBinder.AddImageTypeColumn(x => x.ImageType, i => i.ImageType)
                    .AddTitleColumn(x => x.Title).
                    AddColumn(c => c.NewTextColumn(Properties.Resources.Table_ServerColumn_Caption, 200, x => x.ServerId).FormatAsHtmlResource()).
                    AddColumn(c => c.NewTextColumn(Properties.Resources.TableColumn_Channel, 200, x => x.ChannelId).FormatAsHtmlResource())
                    .AddColumn(
                        c => c.NewTextColumn(Properties.Resources.TableColumn_Status, 100, x => x.State).FormatAsText().
                            FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                        );

        }

    }
}
