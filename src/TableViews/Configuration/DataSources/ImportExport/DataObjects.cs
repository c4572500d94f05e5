/*
 * Defines the JSON model for configuration exports, where Newtonsoft.Json with JsonSubtypes picks
 * each DataObject's concrete type from its DataTypeGuid value, and a ConfigurationExport holds the
 * exported objects as a list.
 */
using System.Collections.Generic;
using JsonSubTypes;
using static JsonSubTypes.JsonSubtypes;
using Newtonsoft.Json;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    /// <summary>
    /// A DataTypeGuid value that matches no KnownSubType entry deserializes as UnknownExpression
    /// instead of failing.
    /// </summary>
    [JsonConverter(typeof(JsonSubtypes), "DataTypeGuid")]
    [KnownSubType(typeof(ConfigurationExport), ConfigurationExport.ConfigurationExportGuid)]
    [KnownSubType(typeof(TimeSeriesDatabaseDataObject), "42D3AFF2-E4F5-4EAD-A2C1-2A002B90F248")]
    [KnownSubType(typeof(DataSourceProfileDataObject), "67602346-D55D-497E-B1DF-CB4F387C00BE")]
    [FallBackSubType(typeof(UnknownExpression))]
    public abstract class DataObject
    {
        public abstract string DataTypeGuid { get; }
    }

    public class ConfigurationExport : DataObject
    {
        /// <summary>
        /// The KnownSubType attribute on DataObject refers to this constant, so the value written
        /// on export is the same one the converter matches on import.
        /// </summary>
        public const string ConfigurationExportGuid = "09CB463C-3EC0-4D52-862B-42C51FE090AC";
        public override string DataTypeGuid => ConfigurationExportGuid;

        public List<DataObject> Data { get; set; } = new List<DataObject>();
    }
}
