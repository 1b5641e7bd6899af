/*
 * Declares the global service interface, which returns select lists for a SelectListType and
 * localises values, each call taking one request object and returning one response object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Global
{
	/// <summary>
	/// With DataContract on the enum and EnumMember on every member, the data contract serializer
	/// sends each value by its member name.
	/// </summary>
	[DataContract]
	public enum SelectListType
	{
		[EnumMember]
		Undefined,
		[EnumMember]
		EmployeeOpenAssemblyOrder,
		[EnumMember]
		Maingroup,
		[EnumMember]
		Assortment,
		[EnumMember]
		Group,
		[EnumMember]
		Row,
		[EnumMember]
		ProductionCostCenter,
		[EnumMember]
		OrderCategory,
		[EnumMember]
		PaymentCondition,
		[EnumMember]
		DeliveryCondititon,
		[EnumMember]
		DeliveryMethod,
	}
	
	public interface IGlobal : IBaseService
	{
		GetSelectListResponse GetSelectList(GetSelectListRequest request);

		LocaliseResponse Localise(LocaliseRequest request);
	}
}
