/*
 * Declares video analytics enums; DetectorRequirements is a flag set, so Avx and X64 combine.
 */
using System;

namespace Garvanex.Shell.Data.VideoAnalytics;

enum ZoneType
{
	Line,
	Zone
}

enum PropertyType
{
	Text,
	Int,
	Double
}

[Flags]
enum DetectorRequirements
{
	None = 0,
	Avx = 0x1,
	X64 = 0x2
}
