/*
 * Extension methods that read, grant and revoke one permission on a UserProfile. Each method
 * dispatches on the runtime enum type to either the admin flag set or the global user flag set.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
	using System;

	using CentralServer;

	using Csc.Data;

	public static class AdministrationProfileHelpers
	{
		public static bool IsPermissionSet(this UserProfile profile, Enum permission)
		{
			// The (Object) cast boxes the Enum so it can be unboxed to the concrete flags type. A
			// permission of any other enum type reads as not set.
			if (permission.GetType() == typeof(CentralServer.AdminPermissions))
			{
				return profile.GetAdminPermissionFlags().IsFlagSet((CentralServer.AdminPermissions)(Object)permission);
			}

			if (permission.GetType() == typeof(CentralServer.GlobalUserPermissions))
			{
				return profile.GetGlobalUserPermissionFlags().IsFlagSet((CentralServer.GlobalUserPermissions)(Object)permission);
			}

			return false;
		}

		public static void RemovePermission(this UserProfile profile, Enum permission)
		{
			if (permission.GetType() == typeof(CentralServer.AdminPermissions))
			{
				// UpdateFlag receives a getter for the current flags, a setter that writes flags
				// back, and the change to apply. Enum types other than the two handled here leave
				// the profile unchanged.
				profile.UpdateFlag(x => x.GetAdminPermissionFlags(),
					(x, f) => x.SetAdminPermissionFlags(f),
					x => x.RemoveFlag((AdminPermissions)(Object)permission));
			}
			else if (permission.GetType() == typeof(CentralServer.GlobalUserPermissions))
			{
				profile.UpdateFlag(x => x.GetGlobalUserPermissionFlags(),
					(x, f) => x.SetGlobalUserPermissionFlags(f),
					x => x.RemoveFlag((GlobalUserPermissions)(Object)permission));
			}
		}

		public static void SetPermission(this UserProfile profile, Enum permission)
		{
			if (permission.GetType() == typeof(CentralServer.AdminPermissions))
			{
				profile.UpdateFlag(x => x.GetAdminPermissionFlags(),
					(x, f) => x.SetAdminPermissionFlags(f),
					x => x.SetFlag((AdminPermissions)(Object)permission));
			}
			else if (permission.GetType() == typeof(CentralServer.GlobalUserPermissions))
			{
				profile.UpdateFlag(x => x.GetGlobalUserPermissionFlags(),
					(x, f) => x.SetGlobalUserPermissionFlags(f),
					x => x.SetFlag((GlobalUserPermissions)(Object)permission));
			}
		}
	}
}
