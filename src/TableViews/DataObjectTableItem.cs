/*
 * A table row that wraps an arbitrary data object and displays that object's string form.
 */
namespace Garvanex.Shell.Views.TableViews
{
	public abstract class DataObjectTableItem : TableItem, IDataObjectTableItem
	{
		protected DataObjectTableItem(object dataObject)
		{
			DataObject = dataObject;
		}

		public object DataObject { get; }

		/// <summary>
		/// A null DataObject produces an empty string.
		/// </summary>
		public override string ToString() => $"{DataObject}";
	}
}
