/*
 * Defines four grid columns for external database rows. There is a narrow icon column drawn as
 * HTML, the database type shown by its display name, the object id, and an enabled flag shown as a
 * check box. The icon and id columns cannot be moved by the user.
 */
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Utils;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases
{
    // ReSharper disable once UnusedMember.Global
    /// <summary>
    /// Displays a table of <see cref="ExternalDatabasesTableItem"/>.
    /// </summary>
    public class ExternalDatabasesTableView : TableView<ExternalDatabasesTableItem, ExternalDatabasesTableViewModel>
    {
        public ExternalDatabasesTableView() : base()
        {
            // The icon column has a fixed width of 30, no caption and is excluded from search.
            // Sorting and grouping on it use the ObjectType field instead of the image value, so
            // clicking it orders rows by object type.
            GridViewBinder
                // Make a smaller, non-moveable column displaying icons
                .AddColumn((c) => c.NewColumn<ExternalDatabasesTableItem, ImageType>(GridColumnType.RepositoryItemPictureEdit, Resources.IconColumn_Caption, 30, x => x.ImageType)
                                                                                 .HideCaption()
                                                                                 .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                                                                 .AllowHtmlDraw()
                                                                                 .SetFixedWidth()
                                                                                 .Search(false)
                                                                                 .Do(x => { x.GridColumn.FieldNameSortGroup = "ObjectType"; })
                                                                                 .Do(x => { x.GridColumn.OptionsColumn.AllowMove = false; }))

                .AddColumn(c => c.NewTextColumn<ExternalDatabasesTableItem, ExternalDatabase.ExternalDatabaseType>(Resources.SharedChannelsTableView_StreamTypeColumn_Caption, 100, x => x.ExternalDatabaseType)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))

                .AddColumn(c => c.NewColumn<BaseCsObjectTableItem, int>(Resources.SharedChannelsTableView_IdColumn_Caption, 75, x => x.Id)
                                 .FormatWith(Globals.Formatters.IdFormatter)
                                 .SetAllowed(Settings.Default.ShowIds)
                                 .Do(x => { x.GridColumn.OptionsColumn.AllowMove = false; }))
                                                                
                .AddColumn(c => c.NewColumn<ExternalDatabasesTableItem, bool>(GridColumnType.RepositoryItemCheckEdit, Resources.ChannelsTableView_IsEnabledColumn_Caption, 75, x => x.IsEnabled)
                                 .AlignText(HorzAlignment.Near)
                                 .FormatWith(Globals.Formatters.EnabledDisabledFormatter));

        }
    }
}
