/*
 * Holds an access control definition and, whenever one is assigned, rebuilds lookup tables of its
 * event types and doors keyed by Href.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
	using System.Collections.Generic;
	using System.Linq;

	public class AccessControlContext
	{
		private AccessControlDefinition _accessControlDefinition;

		public AccessControlDefinition AccessControlDefinition
		{
			get { return _accessControlDefinition; }
			set
			{
				_accessControlDefinition = value;
				// Assigning null sets both tables to null, and duplicate Href values make
				// ToDictionary throw.
				EventTypes = _accessControlDefinition?.EventTypes.ToDictionary(x => x.Href);
				Doors = _accessControlDefinition?.Doors.ToDictionary(x => x.Href);
			}
		}
		public Dictionary<string, AccessControlItem> Doors { get; set; }
		public Dictionary<string, AccessControlItem> EventTypes { get; set; }
	}
}
