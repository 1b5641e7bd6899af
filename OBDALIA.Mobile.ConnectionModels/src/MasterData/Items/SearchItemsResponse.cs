/*
 * Answer to SearchItemsRequest: the items found, each as number and name only, not as full item
 * data.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items.DTO;

    [DataContract]
    public class SearchItemsResponse : ServiceResponse
    {
        [DataMember]
        public List<SearchedItem> Items { get; set; }
    }
}
