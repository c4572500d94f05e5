/*
 * Wraps one server object, and optionally its parent, as a row of a tree grid. The constructor
 * computes the display text, type name and image once, and the properties have private setters, so
 * later changes to the object do not show until a new item is built. The tree links rows by object
 * reference: Id is the object itself and ParentId is the parent object, which is null for a root
 * row.
 */
using Garvanex.Controls;
using Csc.Data;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;
using CentralServer;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Common
{
	public class CsTreeGridItem : ValidatableGridItem
	{
		public CsTreeGridItem(ICSObject csObject, ICSObject parentCsObject = null)
		{
			CsObject = csObject;
			ParentCsObject = parentCsObject;
			// csObject must be non-null, since its Id is read here.
			ObjectId = csObject.Id;

			// Resources take their type name from resource.Type rather than from ObjectType.
			if (csObject is IResource resource)
				ObjectType = ServerModelHelpers.GetCsObjectInfo(resource.Type).Name;
			else
				ObjectType = ServerModelHelpers.GetCsObjectInfo(csObject.ObjectType).Name;

			Text = CsObjectHelpers.GetDisplayString(csObject, Globals.CurrentSession.DataReader.Cache, true, false);
			ImageType = CsObject.GetImageType();
		}

		public ICSObject CsObject { get; private set; }
		public ICSObject ParentCsObject { get; private set; }

		public ImageType ImageType { get; private set; }

		public string Text { get; private set; }

		public string ObjectType { get; private set; }

		public int ObjectId { get; private set; }

		#region Implementation of IGridItem

		public object Id => CsObject;

		public object ParentId => ParentCsObject;

		#endregion
	}
}
