/*
 * Reply to AddEmptiesToPackingListRequest, listing the added rows as PackingEmptiesItem records,
 * each with its own Inx, dimensions, Level and entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    [DataContract]
    public class AddEmptiesToPackingListResponse : ServiceResponse
    {
        [DataMember]
        public List<PackingEmptiesItem> AddedItems { get; set; }
    }
}
