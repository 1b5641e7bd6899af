using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Account
{
	/// <summary>
	/// Sessions: Login opens one and returns it as ConnectionString; every other call acts on the
	/// session sent in the request's Connection.
	/// </summary>
	[ServiceContract]
	public interface IAccount : IBaseService
	{
		[OperationContract]
		LoginResponse Login(LoginRequest request);

		[OperationContract]
		LogoffResponse Logoff(LogoffRequest request);

		[OperationContract]
		GetUserResponse GetUser(GetUserRequest request);

		[OperationContract]
		CheckSessionValidResponse CheckSessionValid(CheckSessionValidRequest request);

		[OperationContract]
		ClearSessionResponse ClearSession(ClearSessionRequest request);
	}
}
