/*
 * Describes an item's packaging unit; the nullable decimals let content and each dimension be
 * absent.
 */
using System;

namespace OBDALIA.Mobile.Interfaces
{
	public interface IPackagingUnit
	{
		string ItemNumber { get; set; }
		string PackagingUnit { get; set; }
		Decimal? Content { get; set; }
		Decimal? Length { get; set; }
		Decimal? Width { get; set; }
		Decimal? Depth { get; set; }
	}
}
