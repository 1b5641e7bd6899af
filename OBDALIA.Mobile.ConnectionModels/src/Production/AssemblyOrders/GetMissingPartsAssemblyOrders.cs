/*
 * Defines the query for assembly orders with missing parts of a given item. The request takes an
 * item number and the response returns the matching order numbers as strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OBDALIA.Mobile.ConnectionModels;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GetMissingPartsAssemblyOrdersRequest : ServiceRequest
    {
        [DataMember]
        public string ItemNumber { get; set; }
    }

    [DataContract]
    public class GetMissingPartsAssemblyOrdersResponse : ServiceResponse
    {
        [DataMember]
        public List<string> AssemblyOrderNumbersWithMissingParts { get; set; }
    }
}
