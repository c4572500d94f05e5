using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using Garvanex.Shell.Properties;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    /// <summary>
    /// A view model for user/reference field editor.
    /// </summary>
    [View(typeof(DbFieldEditorView), Cache = true)]
    public partial class DbFieldEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        /// <summary>
        /// Maximum number of user/reference list fields.
        /// </summary>
        public const int MaxReferenceFields = 6;

        private string? _columnAlias;
        private DataType? _dataType;
        private string? _displayName;
        private bool? _isList;
        private bool _isSystem;
        private Item? _item;
        private string? _tableName;

        /// <summary>
        /// Gets <see cref="DataType"/>s.
        /// </summary>
        public BindingList<DataType> DataTypes { get; }

        /// <summary>
        /// Gets the apply command.
        /// </summary>
        public ICommand ApplyCommand { get; }

        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        public ICommand CancelCommand { get; }

        #region TrackChanges

        /// <summary>
        /// Gets whether the view model represents a new field or an existing one.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Gets whether the field is persisted.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsPersisted { get; private set; }

        /// <summary>
        /// Gets a parent <see cref="DbSchemaViewModel"/>.
        /// </summary>
        public DbSchemaViewModel Parent { get; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? DisplayName
        {
            get => _displayName;
            set => SetField2(ref _displayName, value);
        }

        /// <summary>
        /// Gets or sets the field name.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? ColumnAlias
        {
            get => _columnAlias;
            set => SetField2(ref _columnAlias, value);
        }

        /// <summary>
        /// Gets or sets the data kind.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DataType? DataType
        {
            get => _dataType;
            set => SetField2(ref _dataType, value);
        }

        /// <summary>
        /// Gets or sets whether the reference field contains multiple items.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? IsList
        {
            get => _isList;
            set => SetField2(ref _isList, value);
        }

        /// <summary>
        /// Gets or sets whether the field is the built-in system field.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsSystem
        {
            get => _isSystem;
            private set => _isSystem = value;
        }

        /// <summary>
        /// Gets or sets the stored table name.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string? TableName
        {
            get => _tableName;
            set => SetField2(ref _tableName, value);
        }

        /// <summary>
        /// Gets whether the field can be edited.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsEditable => !IsPersisted && !IsSystem;

        /// <summary>
        /// Gets whether the field can be deleted.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsUser => !IsSystem;

        #endregion

        /// <summary>
        /// Gets or sets the item.
        /// </summary>
        /// <exception cref="InvalidOperationException">The <see cref="Item"/> is set to null.</exception>
        [UsedImplicitly]
        public Item? Item
        {
            get => _item;
            set
            {
                // Null is rejected so Read and the validation rules always have an item to work
                // with; setting a new item reloads every editor property from it.
                _item = value ?? throw new InvalidOperationException();
                Read();
            }
        }

        /// <summary>
        /// Occurs when user cancels the edit.
        /// </summary>
        public event EventHandler? Cancelled;

        /// <summary>
        /// Occurs when user saves the field data.
        /// </summary>
        public event EventHandler? Saved;

        /// <summary>
        /// Instantiates a new instance of the <see cref="DbFieldEditorViewModel"/> class.
        /// </summary>
        /// <param name="parent">
        /// A parent <see cref="DbSchemaViewModel"/>.
        /// </param>
        public DbFieldEditorViewModel(DbSchemaViewModel parent)
        {
            // The list starts empty here and is not filled in this constructor.
            DataTypes = new();

            // Must happen before first validation rule
            Validation = ValidationType.Lazy | ValidationType.Control;

            Parent = parent;

            // Apply is enabled only while tracked properties differ from what was last read, so an
            // unchanged editor cannot be applied.
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            AddValidationRule(
                () => ColumnAlias,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.ColumnAlias),
                _ => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat)
            );
            AddValidationRule(
                () => ColumnAlias,
                () => this,
                x => ValidationHelpers.IsValidDataPropertyName(x.ColumnAlias),
                _ => string.Format(Resources.GenericValidation_FieldDataField_ErrorFormat)
            );
            AddValidationRule(
                () => ColumnAlias,
                () => this,
                x =>
                {
                    // The item being edited is excluded so a field never counts as its own
                    // duplicate; matching is per table and ignores case, so "Value" and "value"
                    // collide only within the same table.
                    var all = parent.ItemsTable.Items
                                    .Except(new[] { _item })
                                    .Select(i => i.Object)
                                    .OfType<DbFieldViewModel>();

                    return !all.Where(f => f.TableName == TableName)
                               .Any(f => string.Equals(f.ColumnAlias, ColumnAlias, StringComparison.OrdinalIgnoreCase));
                },
                _ => string.Format(Resources.GenericValidation_FieldNotUnique_ErrorFormat));
            AddValidationRule(
                () => IsList,
                () => this,
                x =>
                {
                    // System fields and non-list fields never count against the limit, so only a
                    // user field switched to a list can fail this rule.
                    if (!IsSystem && IsList == true)
                    {
                        // With 6 other user list fields already present the count is 6, which is
                        // not below MaxReferenceFields, so a seventh is refused; with 5 it passes.
                        return parent.ItemsTable.Items
                                     .Except(new[] { _item })
                                     .Select(i => i.Object)
                                     .OfType<DbFieldViewModel>()
                                     .Where(f => !f.IsSystem)
                                     .Count(f => f.IsList) < MaxReferenceFields;
                    }

                    return true;
                },
                _ => string.Format($"Maximum {MaxReferenceFields} reference user fields are allowed"));
        }

        /// <summary>
        /// Raises the <see cref="Cancelled"/> event.
        /// </summary>
        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="Saved"/> event.
        /// </summary>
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
            // Validation runs on apply rather than on every keystroke, matching the lazy
            // validation mode set above.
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

        private void Save()
        {
            // The item must wrap a DbFieldViewModel; any other object makes this cast throw.
            var data = (DbFieldViewModel)_item!.Object;

            // Validation does not check table name or data type, so a missing value surfaces here
            // as an exception rather than a validation message.
            data.TableName = TableName ?? throw new InvalidOperationException();
            data.DisplayName = DisplayName?.Trim();
            data.DataType = DataType ?? throw new InvalidOperationException();
            // The list flag is stored only for Array fields, the only type whose editor shows it;
            // any other data type always saves as not a list.
            data.IsList = IsList.GetValueOrDefault() && data.DataType == VMSTimeSeriesDatabases.Serialization.DataType.Array;
            data.ColumnAlias = ColumnAlias ?? throw new InvalidOperationException();
            // Once saved, the field is no longer marked as new.
            data.IsNew = false;

            // Saved is raised before Read, so handlers see the written item while the editor still
            // holds the edited values; Read then reloads them, which clears the change state.
            OnSaved();
            Read();
        }
    }
}
