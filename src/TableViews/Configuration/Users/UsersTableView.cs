/*
 * Grid view for the users table. It binds the standard resource columns and then adds full name,
 * status, expiration date, activation date, email and user type columns, all backed by
 * UsersTableItem properties. It also hooks a cell-drawing handler into the grid.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;

namespace Garvanex.Shell.Views.TableViews.Configuration.Users
{
    public class UsersTableView : TableView<UsersTableItem, UsersTableViewModel>
    {
        public UsersTableView()
        {
            // The two string columns sort with the shared default string comparer. Status is an
            // Image-type column whose enum is shown through the enum display-name formatter. The
            // two date columns use the general date-time formatter and set ExportMode to
            // DisplayText, so exports write the formatted text. On group rows these properties are
            // null and the cells stay empty.
            GridViewBinder
                .AddResourceColumns()
                .AddColumn(c => c.NewColumn<UsersTableItem, string>(Resources.UsersTableView_FullNameColumn_Caption, 200, x => x.FullName)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<UsersTableItem, UserStatus?>(GridColumnType.Image, Resources.TableColumn_Status, 100, x => x.UserStatus)
                    .AlignText(HorzAlignment.Near)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<UsersTableItem, DateTime?>(Resources.TableColumn_AccountExpirationDate, 100, x => x.AccountExpirationDate)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewTextColumn<UsersTableItem, DateTime?>(Resources.TableColumn_AccountActivationDate, 100, x => x.AccountActivationDate)
                    .FormatWith(Globals.Formatters.GeneralDateTimeFormatter)
                    .Do(x => x.GridColumn.ColumnEdit.ExportMode = ExportMode.DisplayText))
                .AddColumn(c => c.NewColumn<UsersTableItem, string>(Resources.UsersTableView_EmailColumn_Caption, 100, x => x.Email)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<UsersTableItem, UserTypeManaged?>(Resources.TableColumn_UserType, 100, x => x.UserType)
                    .FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // The handler is subscribed once, in the constructor, after all columns exist.
            _gridView.CustomDrawCell += GridView_CustomDrawCell_ImageType;
        }
        
    }
}
