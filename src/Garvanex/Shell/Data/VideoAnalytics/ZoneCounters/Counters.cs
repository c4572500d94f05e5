/*
 * Holds plain string records for counters, which also carry a class id and name, and for zone
 * events, which point to a rule through RuleId.
 */
using System.Xml.Serialization;

using Csc.Infrastructure.Annotations;

namespace Garvanex.Shell.Data.VideoAnalytics.ZoneCounters;

[UsedImplicitly]
class Counter
{
	public string ClassId { get; set; }
	public string ClassName { get; set; }
	public string Id { get; set; }
	public string Name { get; set; }
}

[UsedImplicitly]
class ZoneEvent
{
	public string RuleId { get; set; }
	public string Id { get; set; }
	public string Name { get; set; }
}
