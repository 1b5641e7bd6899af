// Stand-in for the ERP web service: ISettings (the ERP's settings store).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings;

namespace ErpService.Services;

public class SettingsService : ServiceBase, ISettings
{
    public GetSettingsResponse GetSettings(GetSettingsRequest request)
    {
        return new GetSettingsResponse { Settings = Data.Settings.Select(s => Copy<Setting>(s)).ToList() };
    }

    /// <summary>Stores the given defaults whose keys are not stored yet; stored values stay.</summary>
    public InitSettingsResponse InitSettings(InitSettingsRequest request)
    {
        InitSettingsResponse response = new InitSettingsResponse();
        if (request.Settings == null || request.Settings.Any(s => string.IsNullOrEmpty(s?.Key)))
            return Fail(response, "Every setting needs a key.");

        foreach (Setting setting in request.Settings)
        {
            if (!Data.Settings.Any(s => s.Key == setting.Key))
                Data.Settings.Add(new SettingRow { Key = setting.Key, Value = setting.Value });
        }
        return response;
    }
}
