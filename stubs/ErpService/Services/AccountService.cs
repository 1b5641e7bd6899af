// Stand-in for the ERP web service: IAccount (login and sessions).
using OBDALIA.Mobile.ConnectionModels.Models.Account;

namespace ErpService.Services;

public class AccountService : ServiceBase, IAccount
{
    /// <summary>
    /// Decrypts the login data and checks user and password. A user who has a session already gets
    /// AlreadyLoggedIn and no session, unless DeleteUserSession ends the old ones. Never grants a
    /// licence: ForceUnlicensed is only recorded with the session.
    /// </summary>
    [NoSession]
    public LoginResponse Login(LoginRequest request)
    {
        LoginResponse response = new LoginResponse();
        LoginInfo info = request.LoginInfo;
        string userName = ErpCryption.Decrypt(info?.Username);
        string password = ErpCryption.Decrypt(info?.Password);
        if (string.IsNullOrEmpty(userName) || password == null)
            return Fail(response, "The login data cannot be read.");

        UserRow user = Data.FindUser(userName);
        if (user == null || user.Password != password)
            return Fail(response, "Unknown user or wrong password.");

        List<SessionRow> open = Data.Sessions.Where(s => s.UserName == user.UserName).ToList();
        if (open.Count > 0)
        {
            if (!info.DeleteUserSession)
            {
                response.AlreadyLoggedIn = true;
                return response;
            }
            Data.Sessions.RemoveAll(open.Contains);
        }

        SessionRow session = new SessionRow
        {
            Key = Guid.NewGuid().ToString("N"),
            UserName = user.UserName,
            DbName = ErpCryption.Decrypt(info.DbName),
            ApplicationName = ErpCryption.Decrypt(info.ApplicationName),
            MachineName = ErpCryption.Decrypt(info.MachineName),
            ForceUnlicensed = info.ForceUnlicensed,
            OpenedAt = DateTime.Now
        };
        Data.Sessions.Add(session);

        response.ConnectionString = session.Key;
        response.OrgUnit = user.OrgUnit;
        response.UserLanguage = user.Language;
        return response;
    }

    /// <summary>Ends the caller's session, or with ForAllUserSessions every session of its user.</summary>
    public LogoffResponse Logoff(LogoffRequest request)
    {
        SessionRow session = Session(request);
        if (request.ForAllUserSessions)
            Data.Sessions.RemoveAll(s => s.UserName == session.UserName);
        else
            Data.Sessions.Remove(session);
        return new LogoffResponse { IsLoggedOff = true };
    }

    public GetUserResponse GetUser(GetUserRequest request)
    {
        GetUserResponse response = new GetUserResponse();
        UserRow user = Data.FindUser(request.Username);
        if (user == null)
            return Fail(response, "User '" + request.Username + "' not found.");

        EmployeeRow employee = Data.Employees.FirstOrDefault(e => e.Number == user.EmployeeNumber);
        response.Username = user.UserName;
        response.DefaultCRMAssignment = user.DefaultCRMAssignment;
        response.Employee = employee == null ? null : Copy<Employee>(employee);
        response.IsAdministrator = user.IsAdministrator;
        response.SuperiorFrom = new List<long>(user.SuperiorFrom ?? new List<long>());
        return response;
    }

    /// <summary>Answers for any Connection: IsValid tells whether it is an open session.</summary>
    [NoSession]
    public CheckSessionValidResponse CheckSessionValid(CheckSessionValidRequest request)
    {
        return new CheckSessionValidResponse { IsValid = Session(request) != null };
    }

    /// <summary>Ends the caller's session (only this one).</summary>
    public ClearSessionResponse ClearSession(ClearSessionRequest request)
    {
        Data.Sessions.Remove(Session(request));
        return new ClearSessionResponse { IsCleared = true };
    }
}
