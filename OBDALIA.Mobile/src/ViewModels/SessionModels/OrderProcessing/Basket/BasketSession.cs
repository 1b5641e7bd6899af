/*
 * Basket state kept in the session: the basket and customer numbers, a purchase order number, the
 * shipping type, the delivery date and a name, all optional.
 */
using System;

namespace OBDALIA.Mobile.ViewModels.SessionModels.OrderProcessing.Basket
{
  public class BasketSession
  {
    public long? BasketNumber { get; set; }

    public long? CustomerNumber { get; set; }

    public string PurchaseOrderNumber { get; set; }

    public string ShippingType { get; set; }

    public DateTime? DeliveryDate { get; set; }

    public string Name1 { get; set; }
  }
}
