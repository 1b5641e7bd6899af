/*
 * Same shape as the serial-or-lot variant, but with a serial number only and a whole-number
 * quantity.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
  public class AssignSerialToWorkStepItemModel : BaseModel
  {
    public long AssemblyOrderPositionINX { get; set; }
    public string ItemNumber { get; set; }
    public string SerialNumber { get; set; }
    public int Quantity { get; set; }
  }
}
