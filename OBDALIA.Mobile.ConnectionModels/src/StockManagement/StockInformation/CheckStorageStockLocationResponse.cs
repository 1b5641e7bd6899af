/*
 * Reply whose single flag IsStockLocationValid gives the result of the stock location check.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CheckStorageStockLocationResponse : ServiceResponse
    {
        [DataMember]
        public bool IsStockLocationValid { get; set; }
    }
}
