/*
 * Builds the text for a barcode from item and stock fields, in one of two layouts chosen by
 * QRType. GetGS1Data and GetGarletixBarcodeData each turn the non-blank fields into a map from an
 * enum code to the field's value, and DataText joins that map. In GS1 layout each entry is the
 * code followed by the value, with entries separated by the ASCII group separator U+001D. In
 * BRITETOR layout each entry is a bracketed three-digit tag followed by the value, with no
 * separator between entries. Entries follow the dictionary's enumeration order, and when no used
 * field is filled both layouts give an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDALIA.Mobile.ViewModels.Attributes;

namespace OBDALIA.Mobile.ViewModels.Models
{
  public class QRCodeModel : Global.BaseModel
  {
    /// <summary>
    /// Compared case-sensitively in DataText, so "GS1" or "Britetor" select neither layout.
    /// </summary>
    public string QRType { get; set; }
    public string DataText
    {
      get
      {
        Dictionary<int, string> data = null;

        // Any type other than "gs1" or "britetor", and also null, gives an empty string.
        switch (QRType)
        {
          case "gs1":
            {
              data = GetGS1Data();
              if (data != null && data.Count > 0)
              {
                // Each entry is the key's digits directly followed by the value; for example, key
                // 5 with value "A" gives "5A". The Aggregate only collects these strings into a
                // list.
                return String.Join("\u001D", data.Aggregate(new List<string>(), (list, pair) => { list.Add($"{pair.Key}{pair.Value}"); return list; }).ToArray());
              }
              break;
            }
          case "britetor":
            {
              // Uses a separate enum whose codes also cover source and target stock numbers and
              // location names.
              data = GetGarletixBarcodeData();
              if (data != null && data.Count > 0)
              {
                return String.Join("",
                    data.Aggregate(new List<string>(),
                      (list, pair) =>
                        {
                          // Each key is padded to three digits, e.g. key 6 with "A1" gives
                          // "[BRITETOR006]A1".
                          list.Add($"[BRITETOR{(pair.Key).ToString().PadLeft(3, '0')}]" + pair.Value);
                          return list;
                        }));
              }
              break;
            }
        }
        // Also reached when the chosen layout's map is empty.
        return "";
      }
    }

    public string ItemNumber { get; set; }
    public string SerialNumber { get; set; }
    public string LotNumber { get; set; }
    /// <summary>
    /// Kept as text and copied into the barcode unchanged, so any number formatting is up to the
    /// caller.
    /// </summary>
    public string Quantity { get; set; }
    public string Location { get; set; }
    public string SourceStockNumber { get; set; }
    public string SourceLocationName { get; set; }
    public string TargetStockNumber { get; set; }
    public string TargetLocationName { get; set; }

    /// <summary>
    /// Reads only the lot, serial, quantity and item number fields, so stock and location values
    /// never appear in GS1 output. Whitespace-only values count as blank. Dictionary.Add throws on
    /// a repeated key, so the enum members used here must have distinct numbers.
    /// </summary>
    public Dictionary<int, string> GetGS1Data()
    {
      Dictionary<int, string> data = new Dictionary<int, string>();
      if (!string.IsNullOrWhiteSpace(LotNumber))
      {
        data.Add((int)GS1Attribute.GS1Type.BatchOrLotNumber, LotNumber);
      }
      if (!string.IsNullOrWhiteSpace(SerialNumber))
      {
        data.Add((int)GS1Attribute.GS1Type.SerialNumber, SerialNumber);
      }
      if (!string.IsNullOrWhiteSpace(Quantity))
      {
        data.Add((int)GS1Attribute.GS1Type.Quantity, Quantity);
      }
      if (!string.IsNullOrWhiteSpace(ItemNumber))
      {
        data.Add((int)GS1Attribute.GS1Type.ItemNumber, ItemNumber);
      }
      return data;
    }
    /// <summary>
    /// Reads eight of the nine value fields; Location is read by neither this method nor
    /// GetGS1Data. Add throws if two of the enum codes used here are equal.
    /// </summary>
    public Dictionary<int, string> GetGarletixBarcodeData()
    {
      Dictionary<int, string> data = new Dictionary<int, string>();
      if (!string.IsNullOrWhiteSpace(SourceLocationName))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.SourceStockLocationName, SourceLocationName);
      }
      if (!string.IsNullOrWhiteSpace(TargetLocationName))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.TargetStockLocationName, TargetLocationName);
      }
      if (!string.IsNullOrWhiteSpace(SourceStockNumber))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.SourceStockNumber, SourceStockNumber);
      }
      if (!string.IsNullOrWhiteSpace(TargetStockNumber))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.TargetStockNumber, TargetStockNumber);
      }
      if (!string.IsNullOrWhiteSpace(LotNumber))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.LotNumber, LotNumber);
      }
      if (!string.IsNullOrWhiteSpace(SerialNumber))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.SerialNumber, SerialNumber);
      }
      if (!string.IsNullOrWhiteSpace(Quantity))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.Quantity, Quantity);
      }
      if (!string.IsNullOrWhiteSpace(ItemNumber))
      {
        data.Add((int)GarletixBarcodeAttribute.GarletixBarcodeType.ItemNumber, ItemNumber);
      }
      return data;
    }
  }
}
