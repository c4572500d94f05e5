/*
 * Holds only a data type GUID string, with no other fields.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources.ImportExport
{
    public class UnknownExpression
    {
        public string DataTypeGuid { get; set; }
    }
}
