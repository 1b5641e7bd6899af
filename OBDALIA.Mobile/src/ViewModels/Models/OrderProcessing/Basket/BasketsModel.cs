using System.Collections.Generic;

namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    /// <summary>
    /// The baskets of one customer.
    /// </summary>
    public class BasketsModel
    {
        public long? CustomerNumber { get; set; }

        public List<BasketModel> Baskets { get; set; }
    }
}
