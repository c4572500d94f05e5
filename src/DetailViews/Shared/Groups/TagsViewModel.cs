/*
 * Assigns tags to the current object, with the object as the parent and each tag as a child.
 * Candidates come from the remote tag map, and availability depends on the tag's flags.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
	using System.Collections.Generic;

	using Csc.Data;

	using CentralServer;

	public class TagsViewModel : CsObjectPageSelectorViewModel
	{
		public TagsViewModel()
			: base(resource => resource.Type == ResourceType.Tag,
				x => x.ParentId,
				x => x.ChildId,
				(relation, resource, assignedResource) =>
				{
					relation.ParentId = resource;
					relation.ChildId = assignedResource;
				})
		{
		}

		public override IEnumerable<IResource> GetData(ICSObject resource)
		{
			var props = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.Tag }, DatabaseType.Remote);
			return props.GetReadOnlyEntityMap<Tag>().Values;
		}

		public override bool GetIsAvailable(int index)
		{
			// Entries that are not tags, or any entry when no object is loaded, count as
			// available. For an Fr object, a tag flagged only for Lpr returns false. Object types
			// other than Fr and Lpr accept every tag.
			var subject = Resources[index] as Tag;
			if ((subject != null) && (Resource != null))
			{
				switch (Resource.ObjectType)
				{
					case CSObjectTypes.Fr:
						return subject.Flags.HasFlag(TagFlags.Fr);
					case CSObjectTypes.Lpr:
						return subject.Flags.HasFlag(TagFlags.Lpr);
				}
			}

			return true;
		}
	}
}
