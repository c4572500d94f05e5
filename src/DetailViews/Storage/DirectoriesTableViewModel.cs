/*
 * Keeps the editable list of storage directories for a directories page. Load fills Items from the
 * given StorageDirectoryData and attaches disk information fetched over the connection. Commands
 * remove and reorder rows, and they build new local or shared entries that go to the parent's
 * editor instead of into Items. Every list change rebuilds the change-tracked _dirs snapshot and
 * queues revalidation of all rows through UpdateErrors. One validator is shared by all rows and
 * warns when cyber-security settings require directory encryption but a directory has no cipher.
 */
using System.Collections;
using System.ComponentModel;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Data.CyberSecurity;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Garvanex.Shell.Views.DetailViews.Storage;

public class DirectoriesTableViewModel : ChangeableViewModel, ISearchable, ISelectItems<DirectoriesTableItem>, ISelectItems, ICurrent, IDeleteItems
{
  public DirectoriesTableViewModel(DirectoriesPageViewModel parent)
  {
    Validation = ValidationType.Validatable;
    Parent = parent;

    // The rule passes when settings are missing, the list lacks StorageDirectoryEncryption, or the
    // directory has a cipher. A failure is reported on Path as a warning, not an error.
    _validator.AddRule(x => x.Path,
      x => !(Globals.CurrentCyberSecuritySettings?.Items?.Contains(CyberSecurityId.StorageDirectoryEncryption) ?? false) || x.Directory.EncryptionCipher != EncryptionCipher.None,
      x => Resources.CyberSecurity_ServerStorageEncryption_Message2,
      ValidationSeverity.Warning);

    DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
    MoveUpCommand = new HardCommand(ExecuteMoveUpCommand, CanExecuteMoveUpCommand);
    MoveDownCommand = new HardCommand(ExecuteMoveDownCommand, CanExecuteMoveDownCommand);
    CreateSharedDirectoryCommand = new HardCommand(ExecuteCreateSharedDirectoryCommand, CanExecuteCreateSharedDirectoryCommand);
    CreateLocalDirectoryCommand = new HardCommand(ExecuteCreateLocalDirectoryCommand, CanExecuteCreateLocalDirectoryCommand);

    // A storage change only resets the bindings of Items, which raises a list reset that
    // Items_ListChanged also handles; rows are not reloaded.
    Parent.Parent.StoragesChanged += Parent_StoragesChanged;
    Items.ListChanged += Items_ListChanged;
  }

  public ICommand CreateLocalDirectoryCommand { get; }

  public ICommand CreateSharedDirectoryCommand { get; }

  public DirectoriesTableItem Current
  {
    get => _current;
    set
    {
      // UpdateState and CurrentChanged run only when SetField reports that the value actually
      // changed.
      if (PropertyChangedNotifier.SetField(ref _current, value))
      {
        UpdateState();
        OnCurrentChanged();
      }
    }
  }

  public ICommand DeleteCommand { get; }

  public BindingList<DirectoriesTableItem> Items => _items;

  public ICommand MoveDownCommand { get; }

  public ICommand MoveUpCommand { get; }

  public DirectoriesPageViewModel Parent { get; }

  object ICurrent.Current
  {
    get => Current;
    set => Current = (DirectoriesTableItem)value;
  }


  /// <inheritdoc cref="ICurrent"/>
  public event EventHandler CurrentChanged;

  /// <inheritdoc cref="ISelectItems{T}.SelectedItemsChanged"/>
  public event EventHandler SelectedItemsChanged;

  /// <inheritdoc cref="IDeleteItems.Deleted"/>
  public event EventHandler<DeleteEventArgs> Deleted;


  public void Search(string criteria)
  {
  }

  /// <inheritdoc />
  void ISelectItems.SetSelectedItems(IList items)
  {
    // Any other list is copied into an array; a null list stays null, and SetSelectedItems turns
    // it into an empty selection.
    var typedItems = items as IList<DirectoriesTableItem> ??
                     items?.Cast<DirectoriesTableItem>().ToArray();
    SetSelectedItems(typedItems);
  }

  /// <inheritdoc />
  IList ISelectItems.GetSelectedItems()
  {
    return (IList)GetSelectedItems();
  }

  /// <inheritdoc />
  public IList<DirectoriesTableItem> GetSelectedItems()
  {
    return _selectedItems;
  }

  /// <inheritdoc />
  public void SetSelectedItems(IList<DirectoriesTableItem> items)
  {
    // A null argument means no selection, so GetSelectedItems never returns null.
    _selectedItems = items ?? Array.Empty<DirectoriesTableItem>();
    OnSelectedItemsChanged();
    Update();
  }

  /// <summary>
  /// Returns each disk whose Path equals no row's directory path, or an empty list when Load got no
  /// disk information.
  /// </summary>
  public IList<RecordingDiskInformation> GetAvailableLocalDirectories()
  {
    var result = new List<RecordingDiskInformation>();
    if (_infos == null)
    {
      return result;
    }

    foreach (var item in _infos)
    {
      // Plain string equality, so paths differing only in case or a trailing separator count as
      // different disks.
      var dir = Items.FirstOrDefault(x => x.Directory.Path == item.Path);
      if (dir == null)
      {
        result.Add(item);
      }
    }

    return result;
  }

  public void Load(CscConnection connection, CentralServer.Server server, IList<StorageDirectoryData> dirs)
  {
    _server = server;
    _dirs = dirs;

    // Per-row change notifications are suppressed while the list is rebuilt.
    using (Items.SuspendListChangedEvents(true))
    {
      Items.Clear();

      foreach (var item in dirs)
      {
        var tableItem = new DirectoriesTableItem(item, _validator)
        {
          DirectoryData = item,
        };
        Items.Add(tableItem);
      }

      UpdateRecordingInfo(connection);
    }

    // Clearing changes after the load makes the freshly loaded list the baseline, so it is not
    // reported as a user edit.
    ResetChanges();
    UpdateState();
  }

  public override bool Validate()
  {
    return IsValid;
  }

  protected virtual void OnCurrentChanged()
  {
    CurrentChanged?.Invoke(this, EventArgs.Empty);
  }

  protected virtual void OnDeleted(DeleteEventArgs e)
  {
    Deleted?.Invoke(this, e);
  }

  protected virtual void OnSelectedItemsChanged()
  {
    SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
  }

  private bool CanExecuteCreateLocalDirectoryCommand()
  {
    return GetAvailableLocalDirectories().Any();
  }

  private bool CanExecuteCreateSharedDirectoryCommand()
  {
    return true;
  }

  private bool CanExecuteDeleteCommand()
  {
    return _current != null;
  }

  private bool CanExecuteMoveDownCommand()
  {
    // Compares references; the last row cannot move further down.
    return _current != null && Items.LastOrDefault() != _current;
  }

  private bool CanExecuteMoveUpCommand()
  {
    return Current != null && Items.FirstOrDefault() != Current;
  }

  private void ExecuteCreateLocalDirectoryCommand()
  {
    var directories = GetAvailableLocalDirectories();
    // The last available disk is the default; it is used directly when it is the only option, and
    // otherwise it is preselected in the dialog.
    var info = directories.LastOrDefault();

    if (info == null)
    {
      return;
    }

    //Select directory if more than 1 option
    if (directories.Count > 1)
    {
      var directoryInformationDialogView1 = new List<LocalDirectoryInfo>(directories.Select(x => new LocalDirectoryInfo(x)));
      var dirSelectorModel = new SingleItemSelectorViewModel<LocalDirectoryInfo>(directoryInformationDialogView1)
      {
        Current = directoryInformationDialogView1.FirstOrDefault(x => x.Path == info.Path)
      };

      var availableLocalDirectorySelectorView = new LocalDirectorySelectorView
      {
        ViewModel = dirSelectorModel,
        TableCaption = Garvanex.Shell.Properties.Resources.DirectoryEditorViewModel_Available_directories
      };

      var host = new ViewWrapper
      {
        View = availableLocalDirectorySelectorView,
        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.AddRecord
      };

      // A cancelled dialog or an empty choice aborts without creating anything.
      if (DialogUtils.ShowDialogView(host) != true || dirSelectorModel.Current == null)
      {
        return;
      }
      info = dirSelectorModel.Current.RecordingDiskInformation;
    }

    var dir = new StorageDirectory
    {
      Path = info.Path,
      StorageId = 0,
      QuotaSpace = (int)(info.TotalSpaceMB * 0.9)
    };
    dir.Id = Globals.CurrentSession.IdGenerator.GetNextId();
    // The priority is one past the current count, which places the entry last; with 3 rows it gets
    // 4.
    dir.PriorityIndex = Items.Count + 1;

    var item = new DirectoriesTableItem(null, _validator)
    {
      DirectoryData = StorageDirectoryData.CreateNew(StorageDriveType.Local, dir),
      IsNew = true,
      RecordingDiskInfo = info
    };

    // The new row is not added to Items here; the parent's editor receives it and owns any
    // insertion.
    Parent.EditorViewModel.TableItem = item;
  }

  private void ExecuteCreateSharedDirectoryCommand()
  {
    var dir = new StorageDirectory
    {
      Path = System.IO.Path.GetFullPath(@"\\Server\Share\" + Parent.DefaultPath),
      StorageId = 0,
      QuotaSpace = 20480
    };
    dir.Id = Globals.CurrentSession.IdGenerator.GetNextId();
    dir.PriorityIndex = Items.Count + 1;

    var item = new DirectoriesTableItem(null, _validator)
    {
      DirectoryData = StorageDirectoryData.CreateNew(StorageDriveType.Shared, dir),
      IsNew = true,
    };

    Parent.EditorViewModel.TableItem = item;
  }

  private void ExecuteDeleteCommand()
  {
    // Only a directory with a saved original that has encryption enabled asks for confirmation; a
    // new row is removed at once.
    if (_current.DirectoryData.OriginalDirectory!=null)
    {
      if (_current.DirectoryData.OriginalDirectory.IsEncryptionEnabled)
      {
        // we need to ask the user to confirm deleting an encrypted directory
        if (DialogUtils.ShowConfirmation(Resources.DirectoriesTableViewModel_DeleteEncryptedDirectoryQuestion,
              Resources.DirectoriesTableViewModel_DeleteEncryptedDirectoryDescription,
              Resources.Dialog_Caption_Confirmation,
              MessageBoxIcon.Question)!= DialogResult.Yes)
        {
          return;
        }
      }
    }
    // Removal raises ListChanged, which rebuilds _dirs and revalidates the remaining rows.
    Items.Remove(_current);
  }

  private void ExecuteMoveDownCommand()
  {
    MoveItem(+1);
  }

  private void ExecuteMoveUpCommand()
  {
    MoveItem(-1);
  }

  private void Items_ListChanged(object sender, ListChangedEventArgs e)
  {
    // A new array is assigned on each change so the tracked field can be compared with its
    // baseline; rows lacking data or a directory are left out.
    _dirs = Items.Select(x => x.DirectoryData).Where(x => x?.Directory != null).ToArray();
    // The task is discarded, so validation finishes after this handler returns.
    _ = UpdateErrors();
  }

  private void MoveItem(int delta)
  {
    // The CanExecute checks guarantee that the current row is present and not at the edge in the
    // direction of the move; otherwise index 0 with delta -1 would insert out of range.
    var i = Items.IndexOf(_current);
    var item = Items[i];

    using (Items.SuspendListChangedEvents(false))
    {
      Items.RemoveAt(i);
      Items.Insert(i + delta, item);
    }

    // The moved rows are refreshed explicitly because events were suppressed during the remove and
    // insert.
    Items.ResetItem(i);
    Items.ResetItem(i + delta);

    UpdateState();
  }

  private void Parent_StoragesChanged(object sender, EventArgs e)
  {
    Items.ResetBindings();
  }

  private async Task UpdateErrors()
  {
    // Yielding returns control to the caller first, so validation runs after the current list
    // change has been fully handled.
    await Task.Yield();

    var errors = new List<ValidationError>();
    // A snapshot protects the loop if Items changes while rows are validated.
    foreach (var item in Items.ToArray())
    {
      item.Validate();
      var result = item.ValidationResult;
      if (result != null)
      {
        errors.AddRange(result.ValidationErrors);
      }
    }

    // The errors of all rows, merged, become this view model's validation result.
    LastValidationResult = new ValidationResult(errors);
    Update();
  }

  private void UpdateRecordingInfo(CscConnection connection)
  {
    _infos = connection.DataManager.Do(x => x.GetRecordingDiskInformation());
    if (_infos == null)
    {
      return;
    }

    using (Items.SuspendListChangedEvents(true))
    {
      foreach (var item in _infos)
      {
        // Rows are matched by path root, not by full path, so only the first row on a drive gets
        // that disk's information. For example, with C:\a and C:\b, only C:\a receives the C:\
        // disk.
        var it = Items.FirstOrDefault(x => System.IO.Path.GetPathRoot(x.Directory.Path) == System.IO.Path.GetPathRoot(item.Path));
        if (it != null)
        {
          it.RecordingDiskInfo = item;
        }
      }
    }
  }


  private readonly UiBindingList<DirectoriesTableItem> _items = new UiBindingList<DirectoriesTableItem>();
  /// <summary>
  /// All rows share this validator, so the encryption rule is applied to each of them.
  /// </summary>
  private readonly Validator<DirectoriesTableItem> _validator = new Validator<DirectoriesTableItem>();
  private DirectoriesTableItem _current;
  private List<RecordingDiskInformation> _infos;
  private IList<DirectoriesTableItem> _selectedItems = Array.Empty<DirectoriesTableItem>();
  private CentralServer.Server _server;

  /// <summary>
  /// The _dirs.
  /// </summary>
  [TrackChanges(typeof(EqualityComparer))]
  private IList<StorageDirectoryData> _dirs;
}
