/*
 * Presents a time-series database schema as a flat, editable list of table and field items, and
 * converts that list back into a DbSchema. Load fills ItemsTable from a schema through LoadTable,
 * and Save rebuilds a schema starting from the default one. A list-changed handler copies every
 * table view model in the items into Tables. Selecting an item builds an editor for it: the
 * editor's Saved event puts the item into the list, and its Cancelled event restores the editor
 * for the current item. Commands create a new field, capped per table, or add the RecordDetail
 * table once.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors;
using Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbSchemaViewModel : ChangeableViewModel
    {
        #region Constants & Statics
        /// <summary>
        /// Upper bound on non-system fields per table; CanExecuteCreateCommand disables field
        /// creation once the target table reaches it.
        /// </summary>
        private const int MaxFields = 32;

        /// <summary>
        /// Field ids that are flagged IsHidden on load and that the static Load filters out unless
        /// hidden is true; matching ignores case.
        /// </summary>
        private static readonly HashSet<string> HiddenIds = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "A6A606EB-17DD-479C-9234-939A5E747615",
            "F56C317C-3F74-40CC-95EA-68E4784E3F58",
            "05BBA2EE-556B-4AF5-86EB-76B3F9DA3583",
            "9F7DE4C4-8471-4CD2-A914-BFE534130C14",
        };

        /// <summary>
        /// Appends table and field items for the schema to the given ItemsTable, without clearing
        /// it and without validators. tableName restricts loading to one table, mapping drops
        /// system fields, and hidden keeps fields whose id is in HiddenIds. A table whose fields
        /// are all filtered out, or that has none, adds no item at all.
        /// </summary>
        public static void Load(ItemsTable itemsTable, DbSchema schema, string tableName = null,
                                bool mapping = true, bool hidden = false)
        {
            // List-changed events stay suspended while items are added, so listeners are not
            // notified once per item.
            using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents<Item>(itemsTable.Items, true))
            {
                if (schema.Tables != null)
                {
                    foreach (var schemaTable in schema.Tables)
                    {
                        if (tableName == null || schemaTable.Name == tableName)
                        {
                            // Lazy filter over one table's fields; ToArray below runs it once, so
                            // the emptiness check and the loop see the same fields.
                            IEnumerable<DbField> GetFields(DbTable table)
                            {
                                if (table.Fields == null)
                                    yield break;

                                foreach (var schemaField in table.Fields)
                                {
                                    if (mapping && schemaField.IsSystem)
                                        continue;

                                    if (!hidden && IsHidden(schemaField.Id))
                                        continue;

                                    yield return schemaField;
                                }
                            }

                            var schemaFields = GetFields(schemaTable).ToArray();
                            if (!schemaFields.Any())
                                continue;

                            // Alias falls back to the name, and display name falls back to alias,
                            // then name: with Alias and DisplayName both null, both become Name.
                            var dbTable = new DbTableViewModel
                            {
                                IsPersisted = true,
                                TableName = schemaTable.Name,
                                TableAlias = schemaTable.Alias ?? schemaTable.Name,
                                DisplayName = schemaTable.DisplayName ?? schemaTable.Alias ?? schemaTable.Name,
                            };
                            dbTable.TableAlias = schemaTable.Alias ?? schemaTable.Name;
                            dbTable.DisplayName = schemaTable.DisplayName ?? dbTable.DisplayName;

                            var tableItem = new Item(dbTable, (DbTableValidator)null);
                            itemsTable.Items.Add(tableItem);

                            foreach (var schemaField in schemaFields)
                            {
                                // Each field is tied to its table through TableName. IsMapping is
                                // the inverse of IsSystem, and IsHidden is computed from HiddenIds
                                // even when hidden fields were kept.
                                var dbField = new DbFieldViewModel
                                {
                                    DataType = schemaField.DataType,
                                    ColumnAlias = schemaField.Alias ?? schemaField.ColumnName,
                                    DisplayName = schemaField.DisplayName ?? schemaField.Alias ?? schemaField.ColumnName,
                                    Uid = schemaField.Id,
                                    IsList = schemaField.IsReference,
                                    IsPersisted = true,
                                    IsSystem = schemaField.IsSystem,
                                    TableName = schemaTable.Name,
                                    IsHidden = IsHidden(schemaField.Id),
                                    IsMapping = !schemaField.IsSystem,
                                };

                                var fieldItem = new Item(dbField, (DbFieldValidator)null);
                                itemsTable.Items.Add(fieldItem);
                            }
                        }
                    }
                }
            }
        }

        private static bool IsHidden(string id) =>
             HiddenIds.Contains(id);
        #endregion

        #region Commands
        public ICommand CreateDetailsTableCommand { get; set; }
        public ICommand CreateFieldCommand { get; private set; }

        /// <summary>
        /// The target table is the one of the selected field or table, or Record when neither is
        /// selected. Only non-system fields in that table count: with 31 the command is enabled,
        /// with 32 it is not.
        /// </summary>
        private bool CanExecuteCreateCommand()
        {
            var tableName = "Record";
            var current = ItemsTable.Current;
            if (current?.Object is DbFieldViewModel field)
            {
                tableName = field.TableName;
            }
            else if (current?.Object is DbTableViewModel table)
            {
                tableName = table.TableName;
            }

            var fieldsCount = ItemsTable
                .Items
                .Select(i => i.Object)
                .OfType<DbFieldViewModel>()
                .Count(f => (f.TableName == tableName) && (!f.IsSystem));

            return fieldsCount < MaxFields;
        }

        /// <summary>
        /// Enabled only while no table named RecordDetail exists (compared ignoring case), so the
        /// details table can be created once.
        /// </summary>
        private bool CanExecuteCreateDetailsTableCommand() => 
            !Tables.Any(x => string.Equals(
                x.TableName, 
                "RecordDetail", StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Picks the target table the same way as CanExecuteCreateCommand. The new field is wrapped
        /// in an Item but not added to ItemsTable; it joins the list only when its editor raises
        /// Saved.
        /// </summary>
        private void ExecuteCreateCommand()
        {
            var tableName = "Record";
            var current = ItemsTable.Current;
            if (current?.Object is DbFieldViewModel field)
            {
                tableName = field.TableName;
            }
            else if (current?.Object is DbTableViewModel table)
            {
                tableName = table.TableName;
            }

            // The alias is the first free FieldN for the table, and the Uid is a fresh upper-case
            // GUID string.
            var viewModel = new DbFieldViewModel
            {
                DataType = DataType.Text,
                IsList = false,
                IsNew = true,
                TableName = tableName,
                ColumnAlias = GetFieldAlias(tableName),
                DisplayName = "New text field",
                Uid = Guid.NewGuid().ToString().ToUpper(),
                IsMapping = true,
            };

            var item = new Item(viewModel, ItemsTable.DbFieldValidator);

            var editorModel = GetEditorModel(item);
            // Assigning the editor subscribes to its Saved and Cancelled events through the
            // EditorViewModel setter.
            EditorViewModel = editorModel;
            UpdateState();
        }

        private void ExecuteCreateDetailsTableCommand()
        {
            // LoadTable adds the table item and its default fields. Selecting the table then
            // raises CurrentChanged, which opens the table editor.
            var schemaTable = DbSchema.GetDefaultTable("RecordDetail");

            var table = LoadTable(schemaTable);

            ItemsTable.Current = ItemsTable.Items.FirstOrDefault(x => x.Object == table);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces all items with the schema's tables and fields; a schema with null Tables leaves
        /// the list empty.
        /// </summary>
        public void Load(DbSchema schema)
        {
            using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents<Item>(ItemsTable.Items, true))
            {
                ItemsTable.Items.Clear();
                if (schema.Tables != null)
                {
                    foreach (var schemaTable in schema.Tables)
                    {
                        LoadTable(schemaTable);
                    }
                }
            }
        }

        public DbSchema Save()
        {
            // Output starts from the default schema, so its tables and fields are present even
            // when no item touches them. Each table item is then merged in by name.
            var schema = DbSchema.GetDefaultSchema();

            foreach (var table in ItemsTable.Items.Select(x => x.Object).OfType<DbTableViewModel>())
            {
                // Fields are matched to their table by ParentId, ignoring case.
                var fields = ItemsTable.Items.Where(
                    x => (x.ItemType == ItemType.Field) &&
                        string.Equals(x.ParentId, table.TableName,
                        StringComparison.OrdinalIgnoreCase)).Select(x => (DbFieldViewModel)x.Object)
                        .ToArray();

                var schemaTable = schema.Tables.SingleOrDefault(x => 
                    string.Equals(x.Name, 
                    table.TableName, StringComparison.OrdinalIgnoreCase));
                // A table missing from the default schema is created from DbSchema.GetDefaultTable
                // and appended.
                if (schemaTable == null)
                {
                    schemaTable = DbSchema.GetDefaultTable(table.TableName);
                    schema.Tables.Add(schemaTable);
                }
                schemaTable.DisplayName = table.DisplayName;
                schemaTable.Alias = table.TableAlias;

                if (fields.Length > 0)
                {
                    foreach (var field in fields)
                    {
                        // A system field whose Uid equals an existing field's Id (ordinal,
                        // case-sensitive) only updates that field's display name and alias. Any
                        // other field, including a system field with no match, is appended as a
                        // new DbField.
                        if (field.IsSystem)
                        {
                            var schemaField = schemaTable.Fields.FirstOrDefault(
                                x => string.Equals(x.Id, field.Uid));
                            if (schemaField != null)
                            {
                                schemaField.DisplayName = field.DisplayName;
                                schemaField.Alias = field.ColumnAlias;
                                continue;
                            }
                        }

                        var dbField = new DbField
                        {
                            Id = field.Uid,
                            TableName = field.TableName,
                            DataType = field.DataType,
                            DisplayName = field.DisplayName,
                            Alias = field.ColumnAlias,
                            IsReference = field.IsList,
                        };

                        schemaTable.Fields.Add(dbField);
                    }
                }
            }

            return schema;
        }

        /// <summary>
        /// Builds the view model for one schema table and adds its item unless an item with that Id
        /// already exists (ignoring case). It then adds an item for each of the table's fields
        /// either way. Returns the table view model so callers can select it.
        /// </summary>
        private DbTableViewModel LoadTable(DbTable schemaTable)
        {
            var dbTable = new DbTableViewModel
            {
                IsPersisted = true,
                TableName = schemaTable.Name,
                TableAlias = schemaTable.Alias ?? schemaTable.Name,
                DisplayName = schemaTable.DisplayName ?? schemaTable.Alias ?? schemaTable.Name,
            };
            dbTable.TableAlias = schemaTable.Alias ?? schemaTable.Name;
            dbTable.DisplayName = schemaTable.DisplayName ?? dbTable.DisplayName;

            if (ItemsTable.Items.All(x => !string.Equals(x.Id, dbTable.TableName,
                StringComparison.OrdinalIgnoreCase)))
            {
                var table = new Item(dbTable, ItemsTable.DbTableValidator);
                ItemsTable.Items.Add(table);
            }

            if (schemaTable.Fields != null)
            {
                foreach (var schemaField in schemaTable.Fields)
                {
                    var dbField = new DbFieldViewModel
                    {
                        DataType = schemaField.DataType,
                        ColumnAlias = schemaField.Alias ?? schemaField.ColumnName,
                        DisplayName = schemaField.DisplayName ?? schemaField.Alias ?? schemaField.ColumnName,
                        Uid = schemaField.Id,
                        IsList = schemaField.IsReference,
                        IsPersisted = true,
                        IsSystem = schemaField.IsSystem,
                        TableName = dbTable.TableName,
                        IsHidden = IsHidden(schemaField.Id),
                        IsMapping = !schemaField.IsSystem,
                    };

                    var field = new Item(dbField, ItemsTable.DbFieldValidator);
                    ItemsTable.Items.Add(field);
                }
            }

            // Fields with an empty alias get the next free FieldN, and each assignment sees the
            // ones before it. For example, two empty aliases in a table with no FieldN aliases
            // become Field1, then Field2.
            foreach (var field in ItemsTable.Items.Where(
                x => x.ParentId == schemaTable.Name).Select(x => x.Object).OfType<DbFieldViewModel>())
            {
                if (string.IsNullOrEmpty(field.ColumnAlias))
                {
                    field.ColumnAlias = GetFieldAlias(schemaTable.Name);
                }
            }

            return dbTable;
        }

        #region GetEditorModel
        /// <summary>
        /// Chooses the editor by item type; a null item or any other type yields a null editor.
        /// </summary>
        private ValidatableViewModel GetEditorModel(Item item)
        {
            switch (item?.ItemType)
            {
                case ItemType.Table:
                    return new DbTableEditorViewModel(this) { Item = item };
                case ItemType.Field:
                    return new DbFieldEditorViewModel(this) { Item = item };
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Returns FieldN with the smallest N, counting from 1, that is not already an alias in the
        /// table, ignoring case. With Field1 and field2 present, it returns Field3.
        /// </summary>
        private string GetFieldAlias(string tableName)
        {
            var existingAliases = new HashSet<string>(ItemsTable.Items
                .Select(i => i.Object).OfType<DbFieldViewModel>()
                .Where(f => f.TableName == tableName)
                .Select(x => x.ColumnAlias),
                StringComparer.OrdinalIgnoreCase);

            var number = 0;
            string alias;
            do
            {
                number++;
                alias = $"Field{number}";
            }
            while (existingAliases.Contains(alias));

            return alias;
        }
        #endregion

        #region Events

        #region EditorViewModel_Cancelled
        /// <summary>
        /// Discards the editor's changes by rebuilding the editor for the current item.
        /// </summary>
        private void ItemEditorViewModel_Cancelled(object sender, EventArgs e)
        {
            var editorModel = GetEditorModel(ItemsTable.Current);
            EditorViewModel = editorModel;
            UpdateState();
        }
        #endregion EditorViewModel_Cancelled

        #region EditorViewModel_Saved
        /// <summary>
        /// Commits an edited item: a new item is added, and a field whose parent table has no item
        /// gets one from Tables. The item then becomes current, which rebuilds the editor through
        /// CurrentChanged.
        /// </summary>
        private void ItemEditorViewModel_Saved(object sender, EventArgs e)
        {
            var editorViewModel = (IItemEditorViewModel)sender;
            var item = editorViewModel.Item;

            if (!ItemsTable.Items.Contains(item))
            {
                ItemsTable.Items.Add(item);
            }

            if ((item.ItemType == ItemType.Field) && ItemsTable.Items.All(x =>
                    !string.Equals(x.Id, item.ParentId, StringComparison.OrdinalIgnoreCase)))
            {
                // create parent table
                var table = Tables.SingleOrDefault(x => x.TableName == item.ParentId);
                if (table != null)
                {
                    var tableItem = new Item(table, ItemsTable.DbTableValidator);
                    ItemsTable.Items.Add(tableItem);
                }
            }

            // Notifies bindings of the edited values, which matters for items already in the list,
            // since they raise no add event.
            item.RaisePropertyChanged();

            ItemsTable.Current = item;
            UpdateState();
        }
        #endregion EditorViewModel_Saved

        #region Items_TargetListChanged
        /// <summary>
        /// Keeps Tables equal to the table view models in ItemsTable.Items: Reset rebuilds it,
        /// while single additions and deletions are mirrored. Field items are ignored.
        /// </summary>
        private void Items_TargetListChanged(object sender, BindingListChangedEventArgs<Item> e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.Reset:
                    {
                        var tables = ItemsTable.Items.Select(x => x.Object).OfType<DbTableViewModel>();
                        Csc.Infrastructure.Bindings.Helpers.Reset(Tables, tables);
                    }
                    break;
                case ListChangedType.ItemAdded:
                    if (e.Item.Object is DbTableViewModel table1)
                    {
                        Tables.Add(table1);
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    if (e.Item.Object is DbTableViewModel table2)
                    {
                        Tables.Remove(table2);
                    }
                    break;
            }
        }
        #endregion

        #region TableViewModel_CurrentChanged
        private void TableViewModel_CurrentChanged(object sender, EventArgs e)
        {
            var editorModel = GetEditorModel(ItemsTable.Current);
            EditorViewModel = editorModel;
            UpdateState();
        }
        #endregion TableViewModel_CurrentChanged

        #endregion Events
        /// <summary>
        /// Tables is created before the list handler is attached, since that handler writes to it.
        /// </summary>
        public DbSchemaViewModel()
        {
            Tables = new BindingList<DbTableViewModel>();

            RegisterSubModel(nameof(ItemsTable), ItemsTable = new ItemsTable());
            ItemsTable.CurrentChanged += TableViewModel_CurrentChanged;
            new BindingListWrapper<Item>(ItemsTable.Items).TargetListChanged += Items_TargetListChanged;

            CreateFieldCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
            CreateDetailsTableCommand = new HardCommand(ExecuteCreateDetailsTableCommand, CanExecuteCreateDetailsTableCommand);
        }

        #region Properties
        public BindingList<DbTableViewModel> Tables { get; }

        private ValidatableViewModel _editorViewModel;
        [NotifyPropertyChanged(false)]
        public ValidatableViewModel EditorViewModel
        {
            get { return _editorViewModel; }
            private set
            {
                // Returning early on the same instance avoids subscribing the same handlers twice.
                if (ReferenceEquals(_editorViewModel, value))
                    return;

                // Only the current editor stays subscribed, so Saved or Cancelled from a replaced
                // editor no longer reaches this view model.
                if (_editorViewModel is Editors.IItemEditorViewModel oldState)
                {
                    oldState.Saved -= ItemEditorViewModel_Saved;
                    oldState.Cancelled -= ItemEditorViewModel_Cancelled;
                }

                _editorViewModel = value;

                if (_editorViewModel is Editors.IItemEditorViewModel newState)
                {
                    newState.Saved += ItemEditorViewModel_Saved;
                    newState.Cancelled += ItemEditorViewModel_Cancelled;
                }
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.BindingListItemProperties)]
        public ItemsTable ItemsTable { get; private set; }
        #endregion
        public override bool Validate() => base.Validate();
    }
}
