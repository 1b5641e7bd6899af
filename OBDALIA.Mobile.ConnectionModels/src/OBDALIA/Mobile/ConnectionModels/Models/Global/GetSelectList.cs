/*
 * Contracts for fetching a select list. The request adds a list type to the common request fields,
 * and the response returns the list as name/value SelectListEntry items, which are null when
 * unset.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Global
{
    [DataContract]
    public class GetSelectListRequest : ServiceRequest
    {
        [DataMember]
        public SelectListType Type { get; set; }
    }

    [DataContract]
    public class SelectListEntry
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }
    }

    [DataContract]
    public class GetSelectListResponse : ServiceResponse
    {
        [DataMember]
        public List<SelectListEntry> SelectList { get; set; }
    }
}
