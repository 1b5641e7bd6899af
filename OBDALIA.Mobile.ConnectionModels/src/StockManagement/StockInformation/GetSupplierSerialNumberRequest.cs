/*
 * Data contract asking for the supplier serial number that belongs to a given serial number and
 * item number.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSupplierSerialNumberRequest : ServiceRequest
    {
        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string ItemNumber { get; set; }
    }
}
