// Stand-in for the time series database service's schema: its tables, the built-in default schema and merging a
// stored schema onto it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbSchema
    {
        public List<DbTable> Tables { get; set; } = new List<DbTable>();

        /// <summary>
        /// The built-in schema: the RecordDetail table with its system fields.
        /// </summary>
        public static DbSchema GetDefaultSchema()
        {
            return new DbSchema { Tables = { GetDefaultTable("RecordDetail") } };
        }

        /// <summary>
        /// A table named name with the system fields every table has: its id and its time.
        /// </summary>
        public static DbTable GetDefaultTable(string name)
        {
            return new DbTable
            {
                Name = name,
                Fields =
                {
                    new DbField { Id = name + ".Id", TableName = name, ColumnName = "Id", DataType = DataType.Integer, IsSystem = true },
                    new DbField { Id = name + ".Time", TableName = name, ColumnName = "Time", DataType = DataType.DateTime, IsSystem = true },
                }
            };
        }

        /// <summary>
        /// The baseline with the stored schema laid over it: a stored table replaces its aliases and names,
        /// a stored field with the same id (or column name) replaces the baseline one, other stored tables
        /// and fields are added.
        /// </summary>
        public static DbSchema Merge(DbSchema baseline, DbSchema stored)
        {
            var result = new DbSchema { Tables = baseline.Tables.Select(Copy).ToList() };
            foreach (var storedTable in stored?.Tables ?? new List<DbTable>())
            {
                var table = result.Tables.FirstOrDefault(x => string.Equals(x.Name, storedTable.Name, StringComparison.OrdinalIgnoreCase));
                if (table == null)
                {
                    result.Tables.Add(Copy(storedTable));
                    continue;
                }
                table.Alias = storedTable.Alias ?? table.Alias;
                table.DisplayName = storedTable.DisplayName ?? table.DisplayName;
                foreach (var storedField in storedTable.Fields ?? new List<DbField>())
                {
                    var index = table.Fields.FindIndex(x => SameField(x, storedField));
                    if (index >= 0)
                        table.Fields[index] = Copy(storedField);
                    else
                        table.Fields.Add(Copy(storedField));
                }
            }
            return result;
        }

        /// <summary>
        /// Brings a schema stored in an older form up to the current one, in place: every table gets the system
        /// fields every table has (its id and its time), and every field its table name and its id ("table.column").
        /// </summary>
        public void Upgrade()
        {
            foreach (var table in Tables ?? new List<DbTable>())
            {
                if (table.Fields == null)
                    table.Fields = new List<DbField>();
                foreach (var field in table.Fields)
                {
                    if (field.TableName == null)
                        field.TableName = table.Name;
                    if (field.Id == null && field.ColumnName != null)
                        field.Id = table.Name + "." + field.ColumnName;
                }
                var systemFields = GetDefaultTable(table.Name).Fields;
                for (var i = systemFields.Count - 1; i >= 0; i--)
                {
                    if (!table.Fields.Any(x => SameField(x, systemFields[i])))
                        table.Fields.Insert(0, systemFields[i]);
                }
            }
        }

        /// <summary>
        /// The schema as clients see it: tables and fields under their aliases (the name when there is none).
        /// </summary>
        public DataSchema ToDataSchema()
        {
            return new DataSchema
            {
                Tables = Tables.Select(t => new DbTable
                {
                    Name = t.Alias ?? t.Name,
                    DisplayName = t.DisplayName,
                    Fields = (t.Fields ?? new List<DbField>()).Select(f => new DbField
                    {
                        Id = f.Id,
                        TableName = t.Alias ?? t.Name,
                        ColumnName = f.Alias ?? f.ColumnName,
                        DisplayName = f.DisplayName,
                        DataType = f.DataType,
                        IsReference = f.IsReference,
                        IsSystem = f.IsSystem,
                    }).ToList()
                }).ToList()
            };
        }

        private static bool SameField(DbField a, DbField b)
        {
            if (a.Id != null && b.Id != null)
                return string.Equals(a.Id, b.Id, StringComparison.OrdinalIgnoreCase);
            return a.ColumnName != null && string.Equals(a.ColumnName, b.ColumnName, StringComparison.OrdinalIgnoreCase);
        }

        private static DbTable Copy(DbTable table)
        {
            return new DbTable
            {
                Name = table.Name,
                Alias = table.Alias,
                DisplayName = table.DisplayName,
                Fields = (table.Fields ?? new List<DbField>()).Select(Copy).ToList()
            };
        }

        private static DbField Copy(DbField field)
        {
            return new DbField
            {
                Id = field.Id,
                TableName = field.TableName,
                ColumnName = field.ColumnName,
                Alias = field.Alias,
                DisplayName = field.DisplayName,
                DataType = field.DataType,
                IsReference = field.IsReference,
                IsSystem = field.IsSystem,
            };
        }
    }
}
