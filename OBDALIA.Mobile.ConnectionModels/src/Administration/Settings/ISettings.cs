using System.ServiceModel;

namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings
{
	/// <summary>
	/// Reads the administration settings and seeds their defaults.
	/// </summary>
	[ServiceContract]
	public interface ISettings : IBaseService
	{
		[OperationContract]
		GetSettingsResponse GetSettings(GetSettingsRequest request);

		[OperationContract]
		InitSettingsResponse InitSettings(InitSettingsRequest request);
	}
}
