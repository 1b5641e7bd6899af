/*
 * Reply that wraps one LotCommonInformation in its Lot member, which is null unless set.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation
{
    using System.Runtime.Serialization;

    [DataContract]
    public class GetLotInformationResponse : ServiceResponse
    {
        [DataMember]
        public LotCommonInformation Lot { get; set; }
    }
}
