/*
 * Request and reply pair for a stock posting keyed by Faposinx, with an OnlyProductionPosting flag
 * that defaults to false; the reply declares no members.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class StockPostingRequest : ServiceRequest
    {
        [DataMember]
        public long Faposinx { get; set; }

        [DataMember]
        public bool OnlyProductionPosting { get; set; }
    }

    [DataContract]
    public class StockPostingResponse : ServiceResponse
    {
    }
}
