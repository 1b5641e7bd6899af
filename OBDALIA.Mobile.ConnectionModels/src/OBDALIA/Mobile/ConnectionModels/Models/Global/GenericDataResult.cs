/*
 * Tabular result in which Columns holds the column names and Rows holds the rows; both are null
 * after construction.
 */
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders;

namespace OBDALIA.Mobile.ConnectionModels.Models.Global
{
    public class GenericDataResult
    {
        public string[] Columns { get; set; }
        public GenericDataRow[] Rows { get; set; }
        public GenericDataResult()
        {
        }
    }
}
