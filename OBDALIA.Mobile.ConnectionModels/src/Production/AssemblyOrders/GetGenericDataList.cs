/*
 * Defines a generic tabular query. The request sends a query string, and the response returns
 * column names plus rows. Each value in a row repeats its column name, holds the value as text and
 * tags it with a GenericDataType, so values of any type travel as strings.
 */
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    [DataContract]
    public class GenericDataRow
    {
        [DataMember]
        public GenericDataValue[] Values { get; set; }
    }

    [DataContract]
    public class GenericDataValue
    {
        [DataMember]
        public string Column { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public GenericDataType DataType { get; set; }
    }

    [DataContract]
    public class GetGenericDataListRequest : ServiceRequest
    {
        [DataMember]
        public string Query { get; set; }

    }

    [DataContract]
    public class GetGenericDataListResponse : ServiceResponse
    {
        [DataMember]
        public string[] Columns { get; set; }

        [DataMember]
        public GenericDataRow[] Rows { get; set; }
    }
}
