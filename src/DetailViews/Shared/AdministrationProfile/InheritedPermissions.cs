/*
 * Relates each permission enum value to its sources through the RelatedObjects base.
 */
using Garvanex.Shell.Views.TableViews;
namespace Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile
{
	using System;

	using Garvanex.Shell.Views.Common;

	public class InheritedPermissions : RelatedObjects<Enum>
	{
	}
}
