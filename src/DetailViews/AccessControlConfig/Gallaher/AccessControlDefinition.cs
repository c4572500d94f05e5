/*
 * Data shapes for an access control definition: counts plus lists of doors and event types, each
 * item having an Href, Id and Name.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
	using System.Collections.Generic;
	using Csc.Infrastructure.Annotations;

	[UsedImplicitly]
	public class AccessControlDefinition
	{
		public int DoorCount { get; set; }
		public int EventTypeCount { get; set; }
		public List<AccessControlItem> Doors{ get; set; }
		public List<AccessControlItem> EventTypes { get; set; }

	}

	public class AccessControlItem
	{
		/// <summary>
		/// AccessControlContext uses this as the dictionary key, so it must be unique within each
		/// list.
		/// </summary>
		public string Href { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }
	}
}
