/*
 * Holds the session data of one logged-in user. Every value is set once in the constructor and has
 * a private setter, so an instance never changes after it is built.
 */
namespace OBDALIA.Mobile.Auxiliary.UserAuthorization
{
    /// <summary>
    /// Session of one logged-in user; State holds the ERP connection string.
    /// </summary>
    public class ConnectionState
    {
        public string Username { get; private set; }

        public string Database { get; private set; }

        public long? OrgUnit { get; private set; }

        public object State { get; private set; }

        public string UserLanguage { get; private set; }

        public ConnectionState(string username, string databaseName, long? orgUnit, string connectionString, string userLanguage)
        {
            Username = username;
            Database = databaseName;
            OrgUnit = orgUnit;
            // The connection string is stored in State, which is typed as object.
            State = connectionString;
            UserLanguage = userLanguage;
        }
    }
}
