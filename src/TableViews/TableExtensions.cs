/*
 * Extension methods that add DevExpress grid columns for resource tables to a GridViewBinder and
 * tune single columns through a GridColumnBinder. The resource-level builders chain the
 * single-column builders: icon, then title, then ID, plus two folder columns for the central
 * server database. Every builder returns the binder it was given so calls chain. The column
 * helpers compose too: FormatAsHtmlResource calls FormatAsHtml, which calls AllowHtmlDraw and
 * FormatAsText.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using CentralServer;


using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data;


namespace Garvanex.Shell.Views.TableViews
{
    public static partial class TableExtensions
    {

        /// <summary>
        /// Adds the same three shared columns as AddResourceColumns, in the same order, but never
        /// the folder columns, whatever the database.
        /// </summary>
        public static GridViewBinder AddBasicResourceColumns<T>(this GridViewBinder gridViewBinder) where T : ResourceTableItem
        {
            gridViewBinder
                .AddImageTypeColumn((T x) => x.ImageType, (T i) => i.ItemType)
                .AddTitleColumn((T x) => x.Title)
                .AddIdColumn((T x) => x.Id);

            return gridViewBinder;
        }

        /// <summary>
        /// The two folder columns are added only when databaseType is CentralServer, which is also
        /// the default, so any other value yields just icon, title and ID.
        /// </summary>
        public static GridViewBinder AddResourceColumns<T>(this GridViewBinder gridViewBinder, DatabaseType databaseType = DatabaseType.CentralServer) where T : ResourceTableItem
        {
            gridViewBinder
                .AddImageTypeColumn((T x) => x.ImageType, (T i) => i.ItemType)
                .AddTitleColumn((T x) => x.Title)
                .AddIdColumn((T x) => x.Id);

            if (databaseType == DatabaseType.CentralServer)
            {
                gridViewBinder.AddFolderIdColumn((T x) => x.FolderId);
            }

            if (databaseType == DatabaseType.CentralServer)
            {
                // The linked-folders column is keyed on the item Id rather than a folder property
                // and gets the explicit name "LinkedFolders".
                gridViewBinder.AddLinkedFoldersColumn((T x) => x.Id, "LinkedFolders");
            }

            return gridViewBinder;
        }

        /// <summary>
        /// Shows the value through the resource display-name formatters and is allowed only when
        /// the current session permits folders.
        /// </summary>
        public static GridViewBinder AddFolderIdColumn<T, TCol>(this GridViewBinder gridViewBinder, Expression<Func<T, TCol>> bindCol) where T : ResourceTableItem
        {
            gridViewBinder.AddColumn(c => c
                .NewTextColumn(Resources.TableColumn_Folder, 200, bindCol)
                .FormatAsHtmlResource()
                .SetAllowed(Globals.CurrentSession.IsFoldersAllowed)
            );

            return gridViewBinder;
        }
        /// <summary>
        /// ID column, 75 wide, using the shared ID formatter; it is allowed only when the ShowIds
        /// setting is on and cannot be moved.
        /// </summary>
        public static GridViewBinder AddIdColumn<T, TCol>(this GridViewBinder gridViewBinder, Expression<Func<T, TCol>> bindCol)
        {
            gridViewBinder.AddColumn(c => c.NewTextColumn(
                    Resources.IdColumn_Caption,
                    75,
                    bindCol
                )
                .FormatWith(Globals.Formatters.IdFormatter)
                .SetAllowed(Settings.Default.ShowIds)
                .Do(x => x.GridColumn.OptionsColumn.AllowMove = false)
            );

            return gridViewBinder;
        }

        /// <summary>
        /// Creates a 30-wide, fixed-width, captionless image column drawn as HTML, left out of
        /// printing and search and not movable. Sorting and grouping use the property named by
        /// sortCol, so rows order by that value (ItemType for resources) rather than by the image.
        /// </summary>
        public static GridViewBinder AddImageTypeColumn<T, TCol, TSortCol>(this GridViewBinder gridViewBinder, Expression<Func<T, TCol>> bindCol, Expression<Func<T, TSortCol>> sortCol)
        {
            gridViewBinder.AddColumn(
                c => c.NewColumn(
                    GridColumnType.Image,
                    Resources.IconColumn_Caption,
                    30,
                    bindCol)
                    .HideCaption()
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw()
                    .SetFixedWidth()
                    .Search(false)
                    .Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False)
                    .Do(x => x.GridColumn.FieldNameSortGroup = sortCol.GetPropertyName())
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false));


            return gridViewBinder;

        }

        /// <summary>
        /// Title column that sorts with the default string comparer instead of the grid's own
        /// comparison and cannot be moved.
        /// </summary>
        public static GridViewBinder AddTitleColumn<T, TCol>(this GridViewBinder gridViewBinder, Expression<Func<T, TCol>> bindCol)
        {
            gridViewBinder.AddColumn(
                c => c.NewTextColumn(
                        Resources.TitleColumn_Caption,
                        200,
                        bindCol
                    )
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                    .Do(x => x.GridColumn.OptionsColumn.AllowMove = false)
            );

            return gridViewBinder;
        }
        
        /// <summary>
        /// Unlike the other builders, this creates an unbound integer column: bindCol is compiled
        /// to a delegate that supplies each row's value. Display uses the HTML formatter while
        /// search and text export use a separate formatter. The column starts hidden but stays
        /// searchable, and is allowed only when the session permits folders.
        /// </summary>
        public static GridViewBinder AddLinkedFoldersColumn<T, TCol>(this GridViewBinder gridViewBinder, Expression<Func<T, TCol>> bindCol, string name = null) where T : ResourceTableItem
        {
            gridViewBinder.AddColumn(columnBinder =>
                    columnBinder
                        .NewTextColumn(
                            Resources.TableColumn_LinkedFolders,
                            200,
                            UnboundColumnType.Integer,
                            bindCol.Compile(),
                            name: name)
                        .FormatWith(Globals.Formatters.ResourceFolderRelationsHtmlFormatter)
                        .SearchWith(Globals.Formatters.ResourceFolderRelationsFormatter)
                        .TextExportWith(Globals.Formatters.ResourceFolderRelationsFormatter)
                        .FormatAsHtml()
                        .Hide()
                        .Search()
                        .SetAllowed(Globals.CurrentSession.IsFoldersAllowed)
            );

            return gridViewBinder;
        }

        #region Binder (Column)

        /// <summary>
        /// Sets string comparison and makes the editor export the displayed text instead of the raw
        /// value.
        /// </summary>
        public static GridColumnBinder FormatAsText(this GridColumnBinder binder)
        {
            binder.CompareWith(UiGlobals.Comparers.DefaultStringComparer)
                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText);

            return binder;
        }
        public static GridColumnBinder FormatAsEnum(this GridColumnBinder binder)
        {
            binder.FormatWith(UiGlobals.FormaterCollection.EnumDisplayNameFormatter)
                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText);

            return binder;
        }
        /// <summary>
        /// Aligns text to the far side and exports display text.
        /// </summary>
        public static GridColumnBinder FormatAsNumeric(this GridColumnBinder binder)
        {
            binder.AlignText(DevExpress.Utils.HorzAlignment.Far, true)
                .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText);

            return binder;
        }

        public static GridColumnBinder FormatAsHtml(this GridColumnBinder binder)
        {
            binder.AllowHtmlDraw()
                .FormatAsText();

            return binder;
        }

        /// <summary>
        /// Display uses the HTML display-name formatter while export and search use the plain one;
        /// FormatAsHtml then adds HTML drawing, string comparison and display-text export.
        /// </summary>
        public static GridColumnBinder FormatAsHtmlResource(this GridColumnBinder binder)
        {
            binder.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter)
                .TextExportWith(Globals.Formatters.ResourceDisplayNameFormatter)
                .SearchWith(Globals.Formatters.ResourceDisplayNameFormatter)                
                .FormatAsHtml();

            return binder;
        }

        public static GridColumnBinder AllowHtmlDraw(this GridColumnBinder binder)
        {
            // Calls the library overload that takes an image collection, passing
            // UiGlobals.ImageStore16's collection, then sets the default string image provider.
            binder.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection);
            binder.SetStringImageProvider(UiGlobals.DefaultStringImageProvider);

            return binder;
        }

        public static GridColumnBinder Hide(this GridColumnBinder binder)
        {
            // Only makes the column invisible; it stays in the grid.
            binder.Do(x => x.GridColumn.Visible = false);

            return binder;
        }

        public static GridColumnBinder SetStringImageProvider(this GridColumnBinder binder, DevExpress.Utils.Text.IStringImageProvider stringImageProvider)
        {
            // The provider is set only when the column's editor implements
            // IStringImageProviderService; otherwise the binder is returned unchanged.
            var edit = binder.GridColumn.ColumnEdit as IStringImageProviderService;
            if (edit != null)
            {
                edit.StringImageProvider = stringImageProvider;
            }

            return binder;
        }

        #endregion
    }
}
