/*
 * Defines four view categories, each tied by a Display attribute to a localized name key in
 * Resources and by an ImageType attribute to a tree node image.
 */
using System.ComponentModel.DataAnnotations;

using Garvanex.Controls;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views;

[UsedImplicitly]
public enum CategoryType
{
	[Display(ResourceType = typeof(Resources), Name = "CategoryType_Configuration")]
	[ImageType(ImageType.TreeNodeConfiguration)]
	Configuration,
	/// <summary>
	/// Of the four members, only this one also carries a RequiredFeature attribute, naming the
	/// events and actions configuration feature.
	/// </summary>
	[Display(ResourceType = typeof(Resources), Name = "CategoryType_EventsActions")]
	[ImageType(ImageType.TreeNodeEventsAndActions)]
	[RequiredFeature(Feature.Configure_Events_Actions)]
	EventsActions,
	[Display(ResourceType = typeof(Resources), Name = "CategoryType_Monitoring")]
	[ImageType(ImageType.TreeNodeMonitoringAndCounters)]
	Monitoring,
	[Display(ResourceType = typeof(Resources), Name = "CategoryType_Audit")]
	[ImageType(ImageType.TreeNodeAudit)]
	Audit,
}
