/*
 * One exported inventory entry row with planned, actual and difference quantities plus item and
 * stock references, every member nullable.
 */
using System;
using OBDALIA.Mobile.Code.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.StockManagement.Inventory
{
  [ConvertToTypescript]
  public class InventoryEntryModel
  {
    public long? InventoryInx { get; set; }

    public long? Inx { get; set; }

    public int? RowNumber { get; set; }

    public string ItemNumber { get; set; }
    public long? ItemInx { get; set; }

    /// <summary>
    /// TsProperty overrides the emitted type, so the TypeScript side sees the date as "string |
    /// null" rather than a Date.
    /// </summary>
    [Reinforced.Typings.Attributes.TsProperty(Type = "string | null")]
    public DateTime? BookingDate { get; set; }

    public long? StockNumber { get; set; }

    public long? StockLocationNumber { get; set; }

    public decimal? DifferenceQuantity { get; set; }

    public decimal? ActualQuantity { get; set; }

    public decimal? PlannedQuantity { get; set; }
  }
}
