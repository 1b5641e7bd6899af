/*
 * Search result with SearchedOrder hits, one full DTO.Order and a FoundManyMore flag. The DTO.
 * prefix is needed because a bare Order here resolves to this namespace's own class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders
{
    [DataContract]
    public class SearchOrderResponse : ServiceResponse
    {
        [DataMember]
        public List<SearchedOrder> Orders { get; set; }

        [DataMember]
        public DTO.Order Order { get; set; }

        [DataMember]
        public bool FoundManyMore { get; set; }
    }
}
