/*
 * Groups one AssemblyOrderHeader with its list of AssemblyOrderPosition entries; both start as
 * null.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
    using System.Collections.Generic;

    public class AssemblyOrder
    {
        public AssemblyOrderHeader Header { get; set; }

        public List<AssemblyOrderPosition> Positions { get; set; }
    }
}
