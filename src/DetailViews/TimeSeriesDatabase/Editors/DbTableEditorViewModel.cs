/*
 * Edits one table entry of the parent schema. Assigning Item copies its DbTableViewModel's name,
 * alias, display name and flags into this editor and takes a fresh change baseline. Apply is
 * enabled only while something has changed. It validates the alias and, on success, writes the
 * alias and trimmed display name back to the table object, clears its IsNew flag, raises Saved and
 * reloads from the object. Cancel only raises Cancelled and leaves the table object untouched.
 */
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using Csc.Views;
using System;
using System.Linq;
using ValidationType = Csc.Infrastructure.Bindings.ValidatableViewModel.ValidationType;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
  [View(typeof(DbTableEditorView), Cache = true)]
  public class DbTableEditorViewModel : ChangeableViewModel, IItemEditorViewModel
  {
    private string _displayTitle;
    private Item _item;
    private string _tableAlias;
    private string _tableName;

    public DbTableEditorViewModel(DbSchemaViewModel parent)
    {
      Validation = ValidationType.Properties;
      Parent = parent;

      ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
      CancelCommand = new HardCommand(ExecuteCancelCommand);

      AddValidationRule(() => TableAlias, () => this,
        x => !string.IsNullOrWhiteSpace(x.TableAlias),
        x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
        ValidationSeverity.Error);

      AddValidationRule(() => TableAlias, () => this,
        x => x.TableAlias.IsValidDataPropertyName(),
        x => string.Format(Properties.Resources.GenericValidation_FieldDataField_ErrorFormat),
        ValidationSeverity.Error);

      // The item being edited is excluded so its own alias never counts as a clash, and the
      // comparison ignores case, so "Temp" fails if another table is aliased "TEMP".
      AddValidationRule(() => TableAlias, () => this,
        x => !parent.ItemsTable.Items.Except(new[] { _item }).Select(i => i.Object).OfType<DbTableViewModel>().Any(f => string.Equals(f.TableAlias, x.TableAlias, StringComparison.OrdinalIgnoreCase)),
        x => string.Format(Properties.Resources.GenericValidation_FieldNotUnique_ErrorFormat),
        ValidationSeverity.Error);
    }

    public ICommand ApplyCommand { get; }
    public ICommand CancelCommand { get; }

    [NotifyPropertyChanged(false), TrackChanges]
    public bool IsNew { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsPersisted { get; private set; }

    // read-only because this is passed at construction
    public DbSchemaViewModel Parent { get; }

    [NotifyPropertyChanged(false), TrackChanges]
    public string TableAlias
    {
      get { return _tableAlias; }
      set { SetField2(ref _tableAlias, value); }
    }

    [NotifyPropertyChanged(false), TrackChanges]
    public string TableName
    {
      get { return _tableName; }
      set { SetField2(ref _tableName, value); }
    }

    [NotifyPropertyChanged(false), TrackChanges]
    public string DisplayName
    {
      get { return _displayTitle; }
      set { SetField2(ref _displayTitle, value); }
    }

    [UsedImplicitly]
    public Item Item
    {
      get { return _item; }
      set
      {
        // Null is rejected with an exception, and any other item immediately refreshes all editor
        // fields through Read.
        _item = value ?? throw new InvalidOperationException();
        Read();
      }
    }

    public event EventHandler Cancelled;
    public event EventHandler Saved;

    protected virtual void OnCancelled()
    {
      Cancelled?.Invoke(this, EventArgs.Empty);
    }

    protected virtual void OnSaved()
    {
      Saved?.Invoke(this, EventArgs.Empty);
    }

    private bool CanExecuteApplyCommand()
    {
      return IsChanged;
    }

    private void ExecuteApplyCommand()
    {
      // Validate runs the three TableAlias rules from the constructor, and a failure raises the
      // validation error instead of saving.
      if (Validate())
      {
        Save();
      }
      else
      {
        RaiseValidationError();
      }
    }

    private void ExecuteCancelCommand()
    {
      OnCancelled();
    }

    private void Read()
    {
      // The cast throws if the item wraps anything other than a DbTableViewModel.
      var obj = (DbTableViewModel)_item.Object;

      TableName = obj.TableName;
      DisplayName = obj.DisplayName;
      TableAlias = obj.TableAlias;
      IsPersisted = obj.IsPersisted;
      // IsNew is cleared before ResetChanges and set to the object's value only afterwards, so
      // that assignment happens after the baseline is taken.
      IsNew = false;

      ResetChanges();

      IsNew = obj.IsNew;

      UpdateState();
      NotifyProperties(true);
    }

    private void Save()
    {
        var obj = (DbTableViewModel)_item.Object;
        obj.TableAlias = TableAlias;
        // TableName is not written back, and the display name is trimmed while a null one stays
        // null.
        obj.DisplayName = DisplayName?.Trim();
        obj.IsNew = false;

        OnSaved();

        // Re-reading takes a new baseline, so IsChanged reflects only edits made after this save.
        Read();
    }
  }
}
