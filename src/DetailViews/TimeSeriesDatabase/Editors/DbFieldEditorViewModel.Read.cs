using Csc.Infrastructure.Extensions;
using VMSTimeSeriesDatabases.Serialization;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    public partial class DbFieldEditorViewModel
    {
        /// <summary>
        /// Loads the editor properties from the field the item wraps and resets the change state.
        /// </summary>
        private void Read()
        {
            var data = (DbFieldViewModel)_item!.Object;

            if (DataTypes.Count == 0)
            {
                foreach (var dataType in EnumHelpers.GetEnumValues<DataType>())
                    DataTypes.Add(dataType);
            }

            TableName = data.TableName;
            DisplayName = data.DisplayName;
            ColumnAlias = data.ColumnAlias;
            DataType = data.DataType;
            IsList = data.IsList;
            IsSystem = data.IsSystem;
            IsPersisted = data.IsPersisted;
            // As for tables: IsNew is cleared before the reset and restored after, so a new field
            // counts as changed and Apply is enabled without edits.
            IsNew = false;

            ResetChanges();

            IsNew = data.IsNew;

            UpdateState();
            NotifyProperties(true);
        }
    }
}
