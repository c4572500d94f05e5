/*
 * Per-user table layout settings that are serialized as XML. TableSettings keeps a list of Table
 * entries in user scope. Each Table holds its Id, an ordered list of Column entries and the ids of
 * hidden columns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.TableViews {
  [Serializable]
  public class Table {

    /// <summary>
    /// Both lists start empty and have private setters, so they are filled in place rather than
    /// replaced.
    /// </summary>
    public Table() {
      Columns = new List<Column>();
      HiddenColumns = new List<string>();
    }

    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public List<Column> Columns { get; private set; }
    public string Id { get; set; }
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public List<string> HiddenColumns { get; private set; }
  }

  [Serializable]
  public class Column {

    public bool Fixed { get; set; }
    public string Id { get; set; }
    public int? Width { get; set; }

    /// <summary>
    /// XmlSerializer finds this method by its name pattern, so Fixed is written only when it is
    /// true.
    /// </summary>
    [UsedImplicitly]
    public bool ShouldSerializeFixed() {
      return Fixed;
    }

    /// <summary>
    /// Width is written only when it holds a value; a null width leaves the element out.
    /// </summary>
    [UsedImplicitly]
    public bool ShouldSerializeWidth() {
      return Width.HasValue;
    }
  }

  public sealed class TableSettings : ApplicationSettingsBase {

    [UserScopedSetting]
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public List<Table> Tables {
      get => ((List<Table>)this["Tables"]);
      set => this["Tables"] = value;
    }

    /// <summary>
    /// Starts as true through the default value until something sets it.
    /// </summary>
    [UserScopedSetting]
    [DefaultSettingValue("True")]
    [UsedImplicitly]
    public bool UpgradeRequired {
      get => ((bool)(this["UpgradeRequired"]));
      set => this["UpgradeRequired"] = value;
    }
  }
}
