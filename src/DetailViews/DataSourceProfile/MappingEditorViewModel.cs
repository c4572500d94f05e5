/*
 * Edits one mapping rule at a time through a set of buffered properties. Setting TableItem copies
 * the rule's RuleEditor values in through Read. ApplyCommand validates them, then Save writes them
 * back, raises Saved and re-reads the item; CancelCommand only raises Cancelled. The validation
 * rules check the required expression and name for the rule type, name uniqueness among sibling
 * rules of the same type, regex syntax and the chosen database field. ChangeDatabaseFieldCommand
 * opens a modal picker over the context's schema to choose that field.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using Csc.Views;
using Csc.Data;
using ItemsTable = Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items.ItemsTable;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
  public class MappingEditorViewModel : ChangeableViewModel
  {
    /// <summary>
    /// Passes the edited MappingsTableItem to Saved and Cancelled subscribers.
    /// </summary>
    public class EditItemEventArgs : EventArgs
    {
      public EditItemEventArgs(MappingsTableItem item)
      {
        Item = item;
      }

      public MappingsTableItem Item { get; }
    }

    private readonly DataSourceProfileEditDataContext              _context;
    private          string                                        _expression;
    private          bool                                          _isCaseSensitive;
    private          bool                                          _isDetailVariable;
    private          bool                                          _isRegExp;
    private          bool                                          _isWriteToDatabase;
    private          string                                        _name;
    private          MappingsTableItem                             _tableItem;

    /// <summary>
    /// Assigning TableItem = null inside the constructor creates a fresh item, so _tableItem is set
    /// before any validation rule, IsRequired or Save dereferences it.
    /// </summary>
    public MappingEditorViewModel([NotNull] MappingsViewModel parent, [NotNull] DataSourceProfileEditDataContext context)
    {
      using (UpdateManager.Default)
      {
        Validation = ValidationType.Auto;
        Parent = parent;
        _context = context;
        ChangeDatabaseFieldCommand = new HardCommand(ExecuteChangeDatabaseFieldCommand, CanExecuteChangeDatabaseFieldCommand);
        ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
        CancelCommand = new HardCommand(ExecuteCancelCommand);
        TableItem = null;
        // Expression may be empty unless the rule type is UnitName or PackageLabel.
        AddValidationRule(() => Expression, () => this, x => !string.IsNullOrEmpty(((MappingEditorViewModel)x).Expression) || !IsRequired(),
                          x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
        // Whitespace-only names count as empty. A name is required only for variable rules whose
        // type IsRequired accepts.
        AddValidationRule(() => Name, () => this, x => !string.IsNullOrWhiteSpace(((MappingEditorViewModel)x).Name?.Trim()) || !IsRequired() || !((MappingEditorViewModel)x).IsVariable,
                          x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat), ValidationSeverity.Error);
        // Compares the trimmed name with every other item of the same rule type, matching the
        // trimming in Save: " Qty " fails if another rule of that type is named "Qty". An empty
        // name skips this check and is left to the rule above.
        AddValidationRule(() => Name, () => this, x => string.IsNullOrWhiteSpace(((MappingEditorViewModel)x).Name?.Trim()) ||
                                                       !Parent.TableViewModel.Items.Where(i => i != _tableItem)
                                                             .Any(i => i.RuleEditor.Type == _tableItem.RuleEditor.Type && i.RuleEditor.Name == ((MappingEditorViewModel)x).Name?.Trim()),
                          x => string.Format(Resources.GenericValidation_FieldNotUnique_ErrorFormat), ValidationSeverity.Error);
        // Both lambdas below share this local, because the predicate stores the regex error that
        // the message lambda then formats.
        string regExpMessage = null;
        // Runs only while IsRegExp is on. A null expression is checked as an empty string.
        AddValidationRule(() => Expression, () => this, x => !IsRegExp || ValidateRegexp(((MappingEditorViewModel)x).Expression ?? string.Empty, IsCaseSensitive, out regExpMessage),
                          x => string.Format(regExpMessage), ValidationSeverity.Error);
        // A field is needed only for variable rules that write to the database.
        AddValidationRule(() => FieldDisplayName, () => this, x => !x.IsVariable || !x.IsWriteToDatabase || x.FieldId != null,
                          x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat), ValidationSeverity.Error);
        // Checks that the chosen field exists in the "RecordDetail" table for detail variables and
        // in "Record" otherwise.
        AddValidationRule(() => FieldDisplayName, () => this, x => !x.IsVariable || !x.IsWriteToDatabase || x.FieldId == null || ValidateDatabaseField(),
                          x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);
        // Any change on the shared context re-runs Update so that state depending on the database,
        // such as IsDatabaseSet, is refreshed.
        _context.PropertyChanged += (o, e) => Update();
      }
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Expression
    {
      get { return _expression; }
      set { SetField2(ref _expression, value); }
    }

    [NotifyPropertyChanged(false)]
    public string FieldDisplayName { get; private set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string FieldId { get; private set; }

    public ICommand ApplyCommand { get; }
    public ICommand CancelCommand { get; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsCaseSensitive
    {
      get { return _isCaseSensitive; }
      set { SetField2(ref _isCaseSensitive, value); }
    }

    [NotifyPropertyChanged(false)]
    public bool IsNew { get; private set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsRegExp
    {
      get { return _isRegExp; }
      set { SetField2(ref _isRegExp, value); }
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsDetailVariable
    {
      get { return _isDetailVariable; }
      set { SetField2(ref _isDetailVariable, value); }
    }

    [NotifyPropertyChanged(false)]
    public bool IsDatabaseSet
    {
      get { return _context?.DatabaseId != 0; }
    }

    public ICommand ChangeDatabaseFieldCommand { get; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public string Name
    {
      get { return _name; }
      set { SetField2(ref _name, value); }
    }

    public MappingsViewModel Parent { get; }

    [UsedImplicitly]
    public MappingsTableItem TableItem
    {
      get { return _tableItem; }
      // Null is replaced by a new UnitName rule marked IsNew. Read then overwrites every editor
      // property, discarding unsaved edits.
      set
      {
        _tableItem = value ?? new MappingsTableItem(new RuleViewModel(PosConfigRuleFlags.UnitName, true, false), _context) {IsNew = true};
        Read();
      }
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public PosConfigRuleFlags? Type { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsVariable { get; private set; }

    [NotifyPropertyChanged(false)]
    public bool IsRegExpFlagChangeAllowed { get; private set; }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool IsWriteToDatabase
    {
      get { return _isWriteToDatabase; }
      set { SetField2(ref _isWriteToDatabase, value); }
    }

    public event EventHandler<EditItemEventArgs> Cancelled;

    public event EventHandler<EditItemEventArgs> Saved;

    protected virtual void OnCancelled(EditItemEventArgs e)
    {
      Cancelled?.Invoke(this, e);
    }

    protected virtual void OnSaved(EditItemEventArgs e)
    {
      Saved?.Invoke(this, e);
    }

    /// <summary>
    /// Always enabled; ExecuteApplyCommand checks validity itself and reports errors instead of
    /// disabling the button.
    /// </summary>
    private bool CanExecuteApplyCommand()
    {
      return true;
    }

    /// <summary>
    /// The field picker needs a chosen database, which is marked by a nonzero DatabaseId.
    /// </summary>
    private bool CanExecuteChangeDatabaseFieldCommand()
    {
      return _context.DatabaseId != 0;
    }

    private void ExecuteApplyCommand()
    {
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
      OnCancelled(new EditItemEventArgs(_tableItem));
    }

    /// <summary>
    /// Builds an item table from the context schema, left empty when DbSchema is null, and shows it
    /// in a modal selector dialog. Only an accepted dialog changes FieldId, the display name and
    /// the detail flag.
    /// </summary>
    private void ExecuteChangeDatabaseFieldCommand()
    {
      var itemsTable = new ItemsTable();
      if (_context.DbSchema != null)
        DbSchemaViewModel.Load(itemsTable, _context.DbSchema, null, true, false);
      var viewModel = new SelectorBaseViewDialogViewModel(itemsTable)
                      {
                        Caption = string.Format(Resources.MappingEditorViewModel_Database_field_selector_format, (_context.Database)?.Title), IconBitmap = (Bitmap)ImageHelper.GetImage16(ImageType.TimeSeriesDatabaseVariable)
                      };
      var itemsTableView = new ItemsTreeListView {Dock = DockStyle.Fill, ViewModel = itemsTable};
      var dialogView = new SelectorBaseView
                       {
                         Control = itemsTableView,
                         ViewModel = viewModel,
                         Caption = Resources.MappingEditorViewModel_Database_fields,
                       };
      var wrapper = new ViewWrapper
                    {
                      Caption = (_context.Database)?.Title,
                      View = dialogView,
                      ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.ImageAndCaption
                    };
      // Keeps the dialog open on OK unless the current node is a field, so a non-field node or no
      // selection cannot be confirmed.
      viewModel.ExecutingOkCommand += (o, e) => { e.Cancel = itemsTable.Current?.ItemType != ItemType.Field; };
      // Preselects the node for the current field; with no match Current becomes null.
      itemsTable.Current = itemsTable.Items.FirstOrDefault(x => x.Id == FieldId);
      DialogUtils.ShowDialogView(wrapper);
      if (viewModel.Result)
      {
        FieldId = itemsTable.Current?.Id;
        // The detail flag comes from the chosen node, so the RecordDetail/Record check above
        // follows the selection.
        FieldDisplayName = Item.GetFullDisplayName(itemsTable.Current, itemsTable);
        IsDetailVariable = Item.GetIsDetails(itemsTable.Current);
        Update();
      }
    }

    /// <summary>
    /// Only UnitName and PackageLabel rules make Expression and Name mandatory.
    /// </summary>
    private bool IsRequired()
    {
      switch (_tableItem.RuleEditor.Type)
      {
        case PosConfigRuleFlags.UnitName:
        case PosConfigRuleFlags.PackageLabel:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Loads the rule into the editor properties inside an UpdateManager scope, then notifies all
    /// properties once after the scope closes.
    /// </summary>
    private void Read()
    {
      using (new UpdateManager(this))
      {
        Type = _tableItem.RuleEditor.Type;
        Name = _tableItem.RuleEditor.Name;
        IsVariable = _tableItem.RuleEditor.IsVariable;
        Expression = _tableItem.RuleEditor.Text;
        IsCaseSensitive = _tableItem.RuleEditor.IsCaseSensitive;
        IsRegExp = _tableItem.RuleEditor.IsRegExp;
        IsRegExpFlagChangeAllowed = _tableItem.RuleEditor.IsRegExpFlagChangeAllowed;
        IsDetailVariable = _tableItem.RuleEditor.IsDetailVariable;
        FieldId = _tableItem.RuleEditor.DbField?.Id;
        FieldDisplayName = _tableItem.RuleEditor.DbField?.Title;
        // Write-to-database is derived: it is on exactly when the stored field has an id.
        IsWriteToDatabase = _tableItem.RuleEditor.DbField?.Id != null;
        IsNew = _tableItem.IsNew;
        // Called after every assignment so the loaded values become the unchanged baseline for the
        // TrackChanges properties.
        ResetChanges();
      }
      NotifyProperties(true);
    }

    /// <summary>
    /// Type and IsVariable are not written back; they come from the rule and are read-only here.
    /// </summary>
    private void Save()
    {
      _tableItem.RuleEditor.Name = Name?.Trim();
      _tableItem.RuleEditor.Text = Expression;
      _tableItem.RuleEditor.IsCaseSensitive = IsCaseSensitive;
      _tableItem.RuleEditor.IsRegExp = IsRegExp;
      _tableItem.RuleEditor.IsDetailVariable = IsDetailVariable;
      // Turning IsWriteToDatabase off clears the stored field even when FieldId is still set.
      if (IsWriteToDatabase)
        _tableItem.RuleEditor.DbField = FieldId == null
                                          ? null
                                          : new TitleIdPair
                                            {
                                              Id = FieldId,
                                              Title = FieldDisplayName
                                            };
      else
        _tableItem.RuleEditor.DbField = null;
      OnSaved(new EditItemEventArgs(_tableItem));
      // Re-reading after Saved resets change tracking to the stored values and refreshes IsNew
      // from the item.
      Read();
    }

    private bool ValidateDatabaseField()
    {
      return _context.DbFieldExists(FieldId, IsDetailVariable ? "RecordDetail" : "Record");
    }

    /// <summary>
    /// An exception from QuickValidate is treated like a failed check and gets the same generic
    /// error text.
    /// </summary>
    private bool ValidateRegexp(string regExp, bool caseSensitive, out string errorMessage)
    {
      try
      {
        if (BoostRegex.QuickValidate(regExp, caseSensitive))
        {
          errorMessage = null;
          return true;
        }
      }
      catch
      {
      }
      errorMessage = Csc.Properties.Resources.DataSourceProfileConfigurationViewModel_ValidateRegexp_ErrorInRegexp;
      return false;
    }
  }
}
