/*
 * Holds no data; both sequential production messages carry this empty type.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Production.AssemblyOrders
{
	public class AssemblyOrderSequentialProduction
	{
		public AssemblyOrderSequentialProduction()
		{
		}
	}
}
