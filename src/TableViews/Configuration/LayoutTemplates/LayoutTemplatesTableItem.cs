/*
 * Grid row for a layout template, adding a matrix text built from rows and columns and a screen
 * count to the base resource row.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates;

using System;
using Garvanex.Shell.Properties;
using CentralServer;

public class LayoutTemplatesTableItem : ResourceTableItem
{
    public LayoutTemplatesTableItem(LayoutTemplate template)
        : base(template)
    {
        // Any exception while counting screens or formatting falls back to a count of 0 and the
        // default matrix format filled with 0 and 0.
        try
        {
            this.ViewPortCount = template.GetScreens().Count;
            this.Matrix = string.Format(Resources.LayoutTemplatesTableItem_Matrix_Format,
                                        template.RowCount,
                                        template.ColumnCount);
        }
        catch (Exception)
        {
            this.ViewPortCount = 0;
            this.Matrix = string.Format(Resources.LayoutTemplatesTableItem_Matrix_DefaultFormat, 0, 0);
        }
    }

    public string Matrix { get; private set; }

    public int ViewPortCount { get; private set; }
}
