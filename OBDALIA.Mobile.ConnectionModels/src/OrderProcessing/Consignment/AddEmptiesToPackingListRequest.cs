/*
 * Adds empties to a packing list: DocumentType and DocumentNumber pick the document, and each
 * PackingEmptiesInsertItem gives an item number and an optional parent index.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Shipment;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Consignment
{
    [DataContract]
    public class AddEmptiesToPackingListRequest : ServiceRequest
    {
        [DataMember]
        public PackingListEmptiesDocumentType DocumentType { get; set; }

        [DataMember]
        public long? DocumentNumber { get; set; }

        [DataMember]
        public List<PackingEmptiesInsertItem> Items { get; set; }
    }
}
