/*
 * Takes a snapshot of a group: its resource, the member relations whose child is this group, and
 * every known permission set on the given profile. Each collection is kept in a sorted set, and
 * null members or a null profile leave that set empty.
 */
using Csc.Data;
using Csc.Infrastructure.Utililities;
using CentralServer;
using System;
using System.Collections.Generic;

namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
	public class UserGroupInfo
	{
		public UserGroupInfo(IResource group, IEnumerable<Relation> members, UserProfile userProfile)
		{
			Group = group;

			// RelationComparer orders the set, and relations it compares as equal are kept only
			// once.
			Parents = new SortedSet<Relation>(RelationComparer.Default);
			if (members != null)
			{
				foreach (var relation in members)
				{
					if (relation.ChildId == group.Id)
					{
						Parents.Add(relation);
					}
				}
			}

			Permissions = new SortedSet<Enum>(EnumComparer.Default);

			if (userProfile == null)
				return;

			foreach (var permission in AdministrationProfilePageViewModel.EnumerateAllPermissions())
			{
				if (userProfile.IsPermissionSet(permission))
				{
					Permissions.Add(permission);
				}
			}
		}

		public IResource Group { get; private set; }

		public ISet<Relation> Parents { get; }

		public ISet<Enum> Permissions { get; }
	}
}
