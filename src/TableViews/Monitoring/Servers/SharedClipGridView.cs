/*
 * Builds the column layout for the shared-clip grid. It has title and id columns, then parent,
 * start, end and expiration times, description, email, clip guid, user and creation time. Date
 * columns use the general date-time formatter, and the text-like columns use the default string
 * comparer. Unlike the notifications grid, no default sort order is set here.
 */
using Garvanex.Controls.Grids;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class SharedClipGridView : BaseTableView<SharedClipGridItem>
    {
        public SharedClipGridView()
        {
            // ParentId and UserId are ints, yet both use the resource display-name formatter and
            // the default string comparer instead of a numeric comparison. ClipGuid is bound as a
            // text column with the same comparer. The four date columns use untyped NewColumn
            // calls with the date-time formatter.
            GridViewBinder
                .AddTitleColumn(x => x.Title)
                .AddIdColumn(x => x.Id)
                .AddColumn(c => c.NewTextColumn<SharedClipGridItem, int>(
                        Properties.Resources.Table_ParentIdColumn_Caption, 200,
                        x => x.ParentId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(
                        Properties.Resources.Caption_StartTime, 200,
                        x => x.StartTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn(
                        Properties.Resources.Caption_EndTime, 200,
                        x => x.EndTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewColumn(
                        Properties.Resources.Caption_ExpirationTime, 200,
                        x => x.ExpirationTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                .AddColumn(c => c.NewTextColumn(
                        Properties.Resources.Caption_Description, 200,
                        x => x.Description)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewTextColumn(
                        Properties.Resources.UserTableView_EmailColumn_Caption, 200,
                        x => x.Email)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewTextColumn(
                        Properties.Resources.Caption_Uid, 200,
                        x => x.ClipGuid)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewTextColumn(
                        Properties.Resources.Caption_User, 200,
                        x => x.UserId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn(
                        Properties.Resources.Caption_Created, 200,
                        x => x.CreatedTime)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter))
                ;
        }
    }
}
