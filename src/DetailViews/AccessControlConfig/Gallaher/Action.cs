/*
 * Plain data record for an action, with text fields, an optional priority and string references to
 * a door and cardholder.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
	using System;

	public class Action
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public int? Priority { get; set; }
		public string Message { get; set; }
		public string Details { get; set; }
		public string Type { get; set; }
		public string Door { get; set; }
		public string Cardholder { get; set; }
	}
}
