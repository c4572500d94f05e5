/*
 * Wraps either a database field or a database table view model as one grid row, so a single grid
 * can list tables and their fields together. The constructor chosen sets the Id, icon kind, row
 * kind and wrapped object; the read-only properties then switch on the wrapped object's type and
 * return null where a member applies only to fields. A field links to its table through ParentId,
 * which matches the table row's Id because both come from the table name.
 */
using System;
using System.Drawing;
using System.Linq;
using Csc.Infrastructure.Utililities;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Csc.Infrastructure.Tools;
using Csc.Views.Grids;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
  public class Item : ValidatableGridItem
  {
    public Item(DbFieldViewModel field, DbFieldValidator validator = null) : base(validator)
    {
      // The field's Uid is the row key; ParentId, not Id, is what ties the field to its table row.
      Id = field.Uid;
      ImageType = ImageType.Field;
      ItemType = ItemType.Field;
      Object = field;
    }

    public Item(DbTableViewModel table, DbTableValidator validator = null) : base(validator)
    {
      // Table rows are keyed by table name, the same value field rows return as ParentId, so the
      // two must stay equal for parent lookups to find the table.
      Id = table.TableName;
      ImageType = ImageType.Table;
      ItemType = ItemType.Table;
      Object = table;
    }

    public string Id { get; set; }

    public ImageType ImageType { get; set; }
    public ItemType ItemType { get; set; }
    public object Object { get; set; }

    public string ParentId
    {
      get
      {
        if (Object is DbFieldViewModel @field)
          return @field.TableName;

        return null;
      }
    }

    /// <summary>
    /// Builds the display name, then a parenthesised alias and formatted data type (or formatted
    /// table name), passed through Italize and Color with DarkGray.
    /// </summary>
    public string HtmlDisplayName
    {
      get
      {
        switch (Object)
        {
          case DbFieldViewModel @field:
            return 
            @field.DisplayName + " " + DxHtmlTools.Color(DxHtmlTools.Italize(
              "(" + @field.ColumnAlias + ": " + 
              @field.DataType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter) + ")"), Color.DarkGray);

          case DbTableViewModel table:
            return 
            table.DisplayName + " " + DxHtmlTools.Color(DxHtmlTools.Italize(
              "(" + table.TableAlias + ": " + 
              table.TableName.FormatWith(TimerSeriesDatabaseHelpers.TableUidFormatter) + ")"), Color.DarkGray);

          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Null for table rows; ItemsTable reads null as true, so this check hides only fields whose
    /// IsMapping is false.
    /// </summary>
    public bool? IsMapping
    {
      get 
      {
        if (Object is DbFieldViewModel @field)
          return @field.IsMapping;

        return null;
      }
    }

    public bool? IsHidden
    {
      get
      {
        if (Object is DbFieldViewModel @field)
          return @field.IsHidden;

        return null;
      }
    }

    public string Alias
    {
      get
      {
        switch (Object)
        {
          case DbFieldViewModel @field:
            return @field.ColumnAlias;

          case DbTableViewModel table:
            return table.TableAlias;

          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Builds a dotted name from aliases: a table alias "T" gives "T", and a field alias "Price"
    /// under it gives "T.Price". The parent is the first row in items.Items whose Id equals
    /// ParentId; if none matches, the field's own alias is returned.
    /// </summary>
    public static string GetFullDisplayName(Item item, ItemsTable items)
    {
      switch (item.ItemType)
      {
        case ItemType.Table:
          return item.Alias;

        case ItemType.Field:
          var parent = items.Items.FirstOrDefault(x => x.Id == item.ParentId);
          if (parent == null)
            return item.Alias;

          return parent.Alias + "." + item.Alias;

        default: return null;
      }
    }

    /// <summary>
    /// Case-sensitive comparison with "RecordDetail" for both row kinds; a wrapped object of the
    /// other type yields false, and any other ItemType throws.
    /// </summary>
    public static bool GetIsDetails(Item item)
    {
      switch (item.ItemType)
      {
        case ItemType.Table:
          return (item.Object as DbTableViewModel)?.TableName == "RecordDetail";

        case ItemType.Field:
          return (item.Object as DbFieldViewModel)?.TableName == "RecordDetail";

        default:
          throw new ArgumentOutOfRangeException();
      }
    }
  }
}
