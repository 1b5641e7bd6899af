/*
 * Logs a user in against the web service and builds the per-connection set of function groups. The
 * static Initialize wraps InitializeIntern. InitializeIntern normalises the credentials, encrypts
 * the login fields and sends one Login call. It turns the response into an InitializeResult that
 * carries a ConnectionState when a connection string came back. That ConnectionState is then
 * passed to the Functions constructor, which gives every FunctionsBase-derived group the same
 * DatabaseSettings and ConnectionState.
 */
using System;
using System.Linq;
using System.Reflection;
using OBDALIA.Mobile.Auxiliary.Cryption;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Account;
using OBDALIA.Mobile.Data.Connections.LCWebService;
using OBDALIA.Mobile.Data.Functions.Account;
using OBDALIA.Mobile.Data.Functions.Administration.Settings;
using OBDALIA.Mobile.Data.Functions.Global;
using OBDALIA.Mobile.Data.Functions.MasterData.Customers;
using OBDALIA.Mobile.Data.Functions.MasterData.Items;
using OBDALIA.Mobile.Data.Functions.OrderProcessing;
using OBDALIA.Mobile.Data.Functions.Print;
using OBDALIA.Mobile.Data.Functions.Production.AssemblyOrders;
using OBDALIA.Mobile.Data.Functions.StockManagement;
using OBDALIA.Mobile.Data.Functions.Workflow;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.Settings;

namespace OBDALIA.Mobile.Data.Functions
{
    /// <summary>
    /// Container for the function groups of one logged-in connection; an instance is only usable
    /// after a successful login has produced its ConnectionState.
    /// </summary>
    public class Functions : ITCFunctions
    {
        #region Properties localization

        public AccountFunctions AccountFunctions { get; private set; }

        public AssemblyOrderFunctions AssemblyOrderFunctions { get; private set; }

        public ItemsFunctions ItemsFunctions { get; private set; }

        public AvailabilityFunctions StockAvailabilityFunctions { get; private set; }
        public StockLocationsFunctions StockLocationFunctions { get; private set; }
        public StockFunctions StockFunctions { get; private set; }
        public StockInformationFunctions StockInformationFunctions { get; private set; }
        public StockTransferFunctions StockTransferFunctions { get; private set; }
        public InventoryFunctions InventoryFunctions { get; private set; }
        public GoodsReceivedFunctions GoodsReceivedFunctions { get; private set; }

        public CustomersFunctions CustomersFunctions { get; private set; }

        public BasketFunctions BasketFunctions { get; private set; }

        public PrintFunctions PrintFunctions { get; private set; }

        public GlobalFunctions GlobalFunctions { get; private set; }
        /// <summary>
        /// Explicit interface implementation: callers typed as ITCFunctions get the same
        /// GlobalFunctions instance as the public property, with no second object created.
        /// </summary>
        ITCGlobalFunctions ITCFunctions.GlobalFunctions
        {
            get
            {
                return GlobalFunctions;
            }
        }

        public ConsignmentFunctions ConsignmentFunctions { get; private set; }

        public ShipmentFunctions ShipmentFunctions { get; private set; }

        public PurchaseDeliveryNoteFunctions PurchaseDeliveryNoteFunctions { get; private set; }

        public PurchaseOrderFunctions PurchaseOrderFunctions { get; private set; }

        public QueueMdeFunctions QueueMdeFunctions { get; private set; }

        public SettingsFunctions SettingsFunctions { get; private set; }

        public OrderFunctions OrderFunctions { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Fills the properties by reflection rather than by hand: each public instance property
        /// whose type's direct base type is FunctionsBase gets a new instance built with
        /// (dbSettings, connectionState). A group type that derives from FunctionsBase through an
        /// intermediate class fails the BaseType check and stays null. A group type without a
        /// constructor of exactly those two parameters makes Activator.CreateInstance throw. The
        /// explicit GlobalFunctions interface property is non-public, so only the public one is
        /// filled.
        /// </summary>
        public Functions(ConnectionState connectionState)
        {
            DatabaseSettings dbSettings = new DatabaseSettings(connectionState.Database);

            System.Reflection.PropertyInfo[] fProperties = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (var property in fProperties)
            {
                if (property.PropertyType.BaseType == typeof(FunctionsBase))
                {
                    object propertyObject = Activator.CreateInstance(property.PropertyType, dbSettings, connectionState);
                    // PropertyInfo.SetValue can call the private setters, so the properties stay
                    // read-only to other code.
                    property.SetValue(this, propertyObject);
                }
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Boolean wrapper around InitializeIntern for callers that want out parameters. It returns
        /// true only when ResultType is Success, and errorMessage is only filled on failure. When
        /// the service reports an existing session without a connection string and leaves the
        /// result as Success, this returns true with alreadyLoggedIn set and state still null.
        /// </summary>
        public static bool Initialize(string username, string password, string databaseName, string userLanguage, bool clearOldSession, bool isAdmin, out ConnectionState state, out bool alreadyLoggedIn, out bool serviceError, out string errorMessage)
        {
            bool result = false;

            state = null;
            alreadyLoggedIn = false;
            errorMessage = string.Empty;

            DatabaseSettings settings = new DatabaseSettings(databaseName);

            InitializeResult initialize = InitializeIntern(username, password, databaseName, userLanguage, clearOldSession, isAdmin, settings, out serviceError);

            if (initialize.ResultType == FunctionResultType.Success)
            {
                result = true;
                state = initialize.ConnectionState;
                alreadyLoggedIn = initialize.AlreadyLoggedIn;
            }
            else
            {
                errorMessage = initialize.ErrorMessage;
            }

            return result;
        }

        /// <summary>
        /// Returns the raw InitializeResult and sets serviceError when the service could not be
        /// reached or called properly. The databaseName falls back to the settings' configured
        /// database, and blank credentials fall back to a fixed default.
        /// </summary>
        public static InitializeResult InitializeIntern(string username, string password, string databaseName, string userLanguage, bool clearOldSession, bool isAdmin, DatabaseSettings settings, out bool serviceError)
        {
            serviceError = false;

            if (string.IsNullOrWhiteSpace(databaseName))
            {
                databaseName = settings.ConnectionLCWebServiceSettings.Database;
            }

            if (string.IsNullOrWhiteSpace(username))
            {
                username = "SYSADM";
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                password = "SYSADM";
            }

            // The password is cut before the suffix is added. For example, user "ab" with a
            // 20-character password becomes "AB" with the first 14 characters plus "$#", which is
            // 16 characters. A password that already ends in "$#" is not given a second suffix.
            username = username.ToUpper();

            if (password.Length > 14)
            {
                password = password.Substring(0, 14);
            }

            if (username != "SYSADM" && (!password.EndsWith("$#")))
            {
                password = password + "$#";
            }

            LoginInfo loginInfo = new LoginInfo()
            {
                ApplicationName = Cryption.Encrypt("OBDALIA.MOBILE"),
                ApplicationVersion = Cryption.Encrypt("1.0.0.0"),
                DbName = Cryption.Encrypt(databaseName),
                MachineName = Cryption.Encrypt(System.Environment.MachineName),
                Username = Cryption.Encrypt(username),
                Password = Cryption.Encrypt(password),
                WindowsUsername = Cryption.Encrypt(System.Environment.UserName),
                DeleteUserSession = clearOldSession
            };

            // ForceUnlicensed is read from a DatabaseSettings built with a null name, not from the
            // settings argument. The isAdmin branch sets it to true either way.
            if (new DatabaseSettings(null).ConnectionLCWebServiceSettings.Service.ForceUnlicensed)
            {
                loginInfo.ForceUnlicensed = true;
            }

            if (isAdmin)
            {
                loginInfo.ForceUnlicensed = true;
                loginInfo.ApplicationName = Cryption.Encrypt("OBDALIA.MOBILE.ADMIN");
            }

            APIClient client = new APIClient(settings.ConnectionLCWebServiceSettings.Service.Host, null);
            var request = new LoginRequest() { LoginInfo = loginInfo };
            // Three callbacks: build the request, call Login on the service channel, then copy the
            // response fields into the result. When the response carries messages, the first
            // message's text becomes ErrorMessage and the result is marked Error.
            var initialize = client.CallServiceMethod<LoginRequest, LoginResponse, IAccount, InitializeResult>(() =>
            {
                return request;
            },

            (request, channel) =>
            {
                return channel.Login(request);
            },

            (response, r) =>
            {
                r.ConnectionString = response.ConnectionString;
                r.OrgUnit = response.OrgUnit;
                r.UserLanguage = response.UserLanguage;
                r.AlreadyLoggedIn = response.AlreadyLoggedIn;

                if (response.Messages != null && response.Messages.Count > 0)
                {
                    r.ErrorMessage = response.Messages.First().Text;
                    r.ResultType = FunctionResultType.Error;
                }
            });

            // A non-blank connection string is the only sign of a usable login; only then is a
            // ConnectionState created, using the upper-cased username.
            if (initialize != null && !string.IsNullOrWhiteSpace(initialize.ConnectionString))
            {
                initialize.ConnectionState = new ConnectionState(username, databaseName, initialize.OrgUnit, initialize.ConnectionString, initialize.UserLanguage);
            }
            else
            {
                // A null result or either of these two service-level result types counts as a
                // service error, not a login error. The ResultType is left as the call produced
                // it.
                if (initialize == null || 
                    initialize.ResultType == FunctionResultType.MissingWebMethodParameter ||
                    initialize.ResultType == FunctionResultType.WebServiceConnectionFailed)
                {
                    serviceError = true;
                }
                else
                {
                    // When the service reports an existing session, ResultType is kept, so callers
                    // can tell this case apart from a plain rejected login.
                    if (!initialize.AlreadyLoggedIn)
                    {
                        initialize.ResultType = FunctionResultType.Error;
                    }
                }
            }

            return initialize;
        }

        #endregion

        /// <summary>
        /// Result of one login attempt. ConnectionState is set only when ConnectionString is
        /// non-blank; the other fields mirror the service response.
        /// </summary>
        public class InitializeResult : FunctionResult
        {
            public string ConnectionString { get; set; }
            public long? OrgUnit { get; set; }
            public string UserLanguage { get; set; }
            public ConnectionState ConnectionState { get; set; }
            public bool AlreadyLoggedIn { get; set; }
        }

    }
}
