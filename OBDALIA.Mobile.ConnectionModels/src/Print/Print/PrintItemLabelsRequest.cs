/*
 * Label print request with an optional TanInx, layout and printer, the item lines to print, and
 * the source document. The document is given by a DocumentSource enum together with its index, its
 * numeric number and its number as a string, so a document number held as text can be sent too.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Print.Print
{
    [DataContract]
    public class PrintItemLabelsRequest : ServiceRequest
    {
        [DataMember]
        public long? TanInx { get; set; }  // optional

        [DataMember]
        public string PrintLayout { get; set; } // optional

        [DataMember]
        public string PrinterName { get; set; } // optional

        [DataMember]
        public List<PrintItemLabelsItem> Items { get; set; }

        [DataMember]
        public PrintItemLabelsSourceEnum DocumentSource { get; set; }

        [DataMember]
        public long? DocumentInx { get; set; }

        [DataMember]
        public long? DocumentNumber { get; set; }

        [DataMember]
        public string DocumentNumberString { get; set; }
    }
}
