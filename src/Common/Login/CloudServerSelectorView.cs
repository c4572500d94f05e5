/*
 * Builds a single-select grid of RegisteredServer rows for choosing a cloud server. The
 * constructor registers four text columns on the inherited GridViewBinder and then styles the
 * inherited _gridView, so both must already be set up by the GridSelectorViewBase constructor,
 * which runs first.
 */
using System;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Represents the UI for a dialog that can be used to select a cloud server.
    /// </summary>
    internal class CloudServerSelectorView : GridSelectorViewBase
    {
        /// <summary>
        /// Initializes a new instance of <see cref="CloudServerSelectorView"/>.
        /// </summary>
        public CloudServerSelectorView()
        {
            // The ServerId column is hidden and uses the same Server caption as the visible
            // ServerName column; LastSeen is a nullable date formatted as text.
            GridViewBinder
                .AddColumn((c) =>
                    c.NewTextColumn<RegisteredServer, object>(Garvanex.Shell.Properties.Resources.TableColumn_Server, 200, x => x.ServerId)
                        .FormatAsText()
                        .Do(x => x.GridColumn.Visible = false))
                .AddColumn((c) =>
                    c.NewTextColumn<RegisteredServer, string>(Garvanex.Shell.Properties.Resources.TableColumn_Server, 200, x => x.ServerName)
                        .FormatAsText())
                .AddColumn((c) =>
                    c.NewTextColumn<RegisteredServer, string>(Garvanex.Shell.Properties.Resources.TableColumn_Status, 200, x => x.StatusMessage)
                        .FormatAsText())
                .AddColumn((c) =>
                    c.NewTextColumn<RegisteredServer, DateTime?>(Garvanex.Shell.Properties.Resources.TableColumn_Last_seen, 200, x => x.LastSeen)
                        .FormatAsText());
            
            // Captions are capitalized, and only one row can be selected.
            _gridView
                .CapitalizeColumnCaptions()
                .SingleSelect();
        }
    }
}
