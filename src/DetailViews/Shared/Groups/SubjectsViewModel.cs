/*
 * Assigns the current object to Fr and Lpr subjects, with the object as the child of each relation
 * and the subject as the parent. Candidates are always read from the remote database, whatever
 * database type the object has.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.Groups
{
	using System.Collections.Generic;
	using System.Linq;

	using Csc.Data;

	using CentralServer;

	public class SubjectsViewModel : CsObjectPageSelectorViewModel
	{
		public SubjectsViewModel()
			: base(resource => resource.Type == ResourceType.Fr
				|| resource.Type == ResourceType.Lpr,
				x => x.ChildId,
				x => x.ParentId,
				(relation, resource, assignedResource) =>
				{
					relation.ParentId = assignedResource;
					relation.ChildId = resource;
				})
		{
		}

		public override IEnumerable<IResource> GetData(ICSObject resource)
		{
			var props = Globals.CurrentSession.DataReader.GetData(new[] { CSObjectTypes.Fr, CSObjectTypes.Lpr },
				DatabaseType.Remote);

			// Both subject maps are joined into one sequence. The base Load then filters and sorts
			// it by type, title and id.
			return props.GetReadOnlyEntityMap<SubjectFr>().Values.OfType<IResource>()
				.Concat(props.GetReadOnlyEntityMap<SubjectLpr>().Values.OfType<IResource>());
		}
	}
}
