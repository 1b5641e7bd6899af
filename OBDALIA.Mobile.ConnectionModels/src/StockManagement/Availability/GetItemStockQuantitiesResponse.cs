/*
 * Reply that holds one ItemStockQuantity per row; the list stays null unless the sender fills it.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Availability
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class GetItemStockQuantitiesResponse : ServiceResponse
    {
        [DataMember]
        public List<ItemStockQuantity> ItemStockQuantities { get; set; }
    }
}
