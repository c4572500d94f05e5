/*
 * Dialog model that carries a table's columns in and out of the column page. SetColumns splits a
 * flat list into shown columns ordered by VisibleIndex and hidden columns ordered by Index.
 * GetColumns rebuilds a flat list of clones from the two grids. The reset command clones the list
 * stored by SetDefaultColumns back into the grids. Setting TableName rebuilds the caption and runs
 * an update.
 */
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace Garvanex.Shell.Views.TableViews {

  public class TableSettingsDialogViewModel : MultiPageDialogViewModel {

    private IList<TableColumnsGridItem> _defaultColumns;
    private string _tableName;

    public TableSettingsDialogViewModel() {
      // _tableName is still null at this point, so the caption is formatted with a null argument
      // until TableName is set.
      Caption = string.Format(Resources.TableSettingsViewModel_CaptionFormat, _tableName);
      MultiPageViewModel = new TableSettingsViewModel();
      ResetCommand = new HardCommand(ExecuteResetCommand);
    }

    public override Bitmap IconBitmap => Images.icon_16_table_settings;

    public new TableSettingsViewModel MultiPageViewModel {
      get => (TableSettingsViewModel)base.MultiPageViewModel;
      set => base.MultiPageViewModel = value;
    }

    public ICommand ResetCommand { get; }
    
    [NotifyPropertyChanged(false)]
    public string TableName {
      get => _tableName;
      set {
        // When SetField reports no change, the caption rebuild and update are skipped.
        if (!SetField(ref _tableName, value))
          return;
        Caption = string.Format(Resources.TableSettingsViewModel_CaptionFormat, _tableName);
        Update();
      }
    }

    /// <summary>
    /// Shown columns come first, with VisibleIndex set to their grid position (0, 1, 2 and so on).
    /// Hidden columns follow with VisibleIndex -1 and the frozen flag cleared.
    /// </summary>
    public IList<TableColumnsGridItem> GetColumns() {
      var result = new List<TableColumnsGridItem>();
      for (var i = 0; i < MultiPageViewModel.TableColumnsPageViewModel.SelectedColumns.Items.Count; i++) {
        var item = MultiPageViewModel.TableColumnsPageViewModel.SelectedColumns.Items[i].Clone();
        item.Visible = true;
        item.VisibleIndex = i;
        result.Add(item);
      }
      foreach (var item in MultiPageViewModel.TableColumnsPageViewModel.AvailableColumns.Items) {
        var clone = item.Clone();
        clone.Visible = false;
        clone.VisibleIndex = -1;
        clone.IsFrozen = false;
        result.Add(clone);
      }
      return result;
    }

    /// <summary>
    /// Items are added as given rather than cloned, so the grids hold the caller's own objects.
    /// </summary>
    public void SetColumns(IList<TableColumnsGridItem> columns) {
      MultiPageViewModel.TableColumnsPageViewModel.SelectedColumns.Items.Clear();
      MultiPageViewModel.TableColumnsPageViewModel.AvailableColumns.Items.Clear();
      foreach (var item in columns.Where(x => x.Visible).OrderBy(x=>x.VisibleIndex)) {
        MultiPageViewModel.TableColumnsPageViewModel.SelectedColumns.Items.Add(item);
      }
      foreach (var item in columns.Where(x => x.Visible == false).OrderBy(x => x.Index)) {
        MultiPageViewModel.TableColumnsPageViewModel.AvailableColumns.Items.Add(item);
      }
    }

    public void SetDefaultColumns(IList<TableColumnsGridItem> columns) {
      _defaultColumns = columns;
    }

    private void ExecuteResetCommand() {
      // The defaults are cloned so that later edits in the grids do not change the stored default
      // list.
      SetColumns(_defaultColumns?.Select(x => x.Clone()).ToList());
    }
  }

}
