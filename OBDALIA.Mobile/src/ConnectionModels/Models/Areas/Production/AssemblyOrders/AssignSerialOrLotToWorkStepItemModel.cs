/*
 * Carries one serial or lot assignment for an item on an assembly order position, with a decimal
 * quantity.
 */
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
  public class AssignSerialOrLotToWorkStepItemModel : BaseModel
  {
    public long AssemblyOrderPositionINX { get; set; }
    public string ItemNumber { get; set; }
    public string LotNumber { get; set; }
    public string SerialNumber { get; set; }
    public decimal Quantity { get; set; }
  }

}
