/*
 * Defines two stream choices, each mapped by a Display attribute to a Resources key supplying its
 * localized name.
 */
using System.ComponentModel.DataAnnotations;

using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views;

[UsedImplicitly]
public enum StreamType
{
	[Display(ResourceType = typeof(Resources), Name = "StreamType_Mainstream")]
	Mainsteam,
	[Display(ResourceType = typeof(Resources), Name = "StreamType_Substream")]
	Substream
}
