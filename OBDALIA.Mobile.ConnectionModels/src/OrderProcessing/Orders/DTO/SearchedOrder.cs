/*
 * One row of SearchOrderResponse.Orders. It repeats the first nine properties of DTO.Order with
 * the same names and types, so a hit carries numbers and customer address but no terms, category
 * or delivery date.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Orders.DTO
{
    public class SearchedOrder
    {
        [DataMember]
        public long OrderNumber { get; set; }

        [DataMember]
        public long OrderIndex { get; set; }

        [DataMember]
        public long CustomerNumber { get; set; }

        [DataMember]
        public string Keyword { get; set; }

        [DataMember]
        public string Name1 { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string PostCode { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Country { get; set; }
    }
}
