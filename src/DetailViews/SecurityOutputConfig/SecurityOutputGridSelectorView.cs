/*
 * Grid dialog for picking the system of a security output: it lists security items in two 200-wide
 * text columns, system ID and title, and the view model copies the chosen row's SystemId and Title
 * once the dialog returns true.
 */
namespace Garvanex.Shell.Views.DetailViews.SecurityOutputConfig
{
    using Garvanex.Controls.Grids.Helpers;
    using Garvanex.Shell.Views.Common;

    /// <summary>
    /// <see cref="SecurityOutputGridSelectorView"/> class.
    /// </summary>
    public class SecurityOutputGridSelectorView : GridSelectorViewBase
    {
        #region | Constructors |

        /// <summary>
        /// <see cref="SecurityOutputGridSelectorView"/> constructor.
        /// </summary>
        public SecurityOutputGridSelectorView()
        {
            GridViewBinder.AddColumn(c => c.NewColumn<CentralServer.SecurityItemRaw, string>(GridColumnType.TextEdit,
                    Garvanex.Shell.Properties.Resources.Door_System_Id_ColumnCaption, 200, x => x.SystemId));
            GridViewBinder.AddColumn(c => c.NewColumn<CentralServer.SecurityItemRaw, string>(GridColumnType.TextEdit, 
                Garvanex.Shell.Properties.Resources.TitleColumn_Caption, 200, x => x.Title));

            // Allows only one row to be selected, since the caller reads a single Current item.
            _gridView.SingleSelect();
        }
        #endregion
    }
}
