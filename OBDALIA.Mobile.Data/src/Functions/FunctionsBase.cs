/*
 * Base for every function group: it keeps the shared DatabaseSettings and ConnectionState and
 * creates the web service client that the group's calls go through.
 */
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Account;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions
{
    public abstract class FunctionsBase
    {
        #region Properties

        public DatabaseSettings DatabaseSettings { get; private set; }
        public ConnectionState ConnectionState { get; private set; }
        public APIClient Client { get; private set; }

        #endregion

        #region Constructors

        public FunctionsBase(DatabaseSettings databaseSettings, ConnectionState connectionState)
        {
            DatabaseSettings = databaseSettings;
            ConnectionState = connectionState;

            string host = databaseSettings.ConnectionLCWebServiceSettings.Service.Host; 

            // Client stays null unless a host is configured and the connection state holds a
            // string. That string is passed as the client's second argument, where the login call
            // passes null.
            if (!string.IsNullOrWhiteSpace(host) && connectionState != null && connectionState.State is string)
            {
                Client = new APIClient(host, (string)connectionState.State);
            }
        }
        #endregion
    }
}
