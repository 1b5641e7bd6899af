/*
 * Wraps the settings service for the mobile data layer. Each public method hands
 * Client.CallServiceMethod three lambdas: one builds the request, one invokes the ISettings
 * channel with it, and one copies response data into a FunctionResult subtype. GetSettings returns
 * the fetched list from that result. InitDefaultSettings sends a caller-supplied list and reduces
 * the outcome to a success flag.
 */
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings;
using OBDALIA.Mobile.ConnectionModels.Models.Global;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions.Administration.Settings
{
    public class SettingsFunctions : FunctionsBase
    {
        public SettingsFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState)
        {

        }

        /// <summary>
        /// Result carrier for GetSettings. The response-mapping lambda fills Settings, and the
        /// method returns only that list, not the status fields inherited from FunctionResult.
        /// </summary>
        public class GetSettingsResult : FunctionResult
        {
            public List<OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings.Setting> Settings { get; set; }
        }

        public List<OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings.Setting> GetSettings()
        {
            // The generic arguments name the request type, response type, service channel
            // interface and result type, in the same order as the three lambdas use them.
            return Client.CallServiceMethod<
                GetSettingsRequest,
                GetSettingsResponse,
                ISettings,
                GetSettingsResult>(
                    () =>
                    {
                        return new GetSettingsRequest();
                    },
                    (request, channel) =>
                    {
                        return channel.GetSettings(request);
                    },
                    (response, r) =>
                    {
                        r.Settings = response.Settings;
                    }).Settings;
        }
        /// <summary>
        /// Adds nothing to FunctionResult because InitDefaultSettings only reads the inherited
        /// ResultType, and its mapping lambda is left empty.
        /// </summary>
        public class InitDefaultSettingsResult : FunctionResult
        {
        }

        public bool InitDefaultSettings(List<OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings.Setting> defaultSettings)
        {
            // The null-conditional access makes a null result count as failure, so true is
            // returned only when ResultType equals Success.
            return Client.CallServiceMethod<
                InitSettingsRequest,
                InitSettingsResponse,
                ISettings,
                InitDefaultSettingsResult>(
                    () =>
                    {
                        return new InitSettingsRequest()
                        {
                            Settings = defaultSettings
                        };
                    },
                    (request, channel) =>
                    {
                        return channel.InitSettings(request);
                    },
                    (response, r) =>
                    {
                    })?.ResultType == FunctionResultType.Success;
        }
    }
}
