/*
 * Reply that returns the supplier serial number as one string.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetSupplierSerialNumberResponse : ServiceResponse
    {
        [DataMember]
        public string SupplierSerialNumber { get; set; }
    }
}
