// Stand-in for the ERP web service: base class of the service implementations in Services/ and
// the attribute that exempts an operation from the session check.
using System.Reflection;
using OBDALIA.Mobile.ConnectionModels.Models;

namespace ErpService;

/// <summary>
/// A class deriving from this and implementing a ConnectionModels contract (e.g. IItems) is found and routed by
/// ServiceRouter; nothing else needs registering. One instance serves all calls; the router checks
/// the session before each operation unless it carries [NoSession], and runs one call at a time.
/// </summary>
public abstract class ServiceBase
{
    public ErpData Data { get; internal set; }

    /// <summary>The caller's session (already checked by the router).</summary>
    protected SessionRow Session(ServiceRequest request)
    {
        return Data.FindSession(request.Connection);
    }

    /// <summary>The user of the caller's session.</summary>
    protected UserRow User(ServiceRequest request)
    {
        SessionRow session = Session(request);
        return session == null ? null : Data.FindUser(session.UserName);
    }

    /// <summary>
    /// A new T with every property that the source has under the same name and an assignable
    /// type (e.g. a data row into a ConnectionModels DTO).
    /// </summary>
    public static T Copy<T>(object source) where T : new()
    {
        T target = new T();
        foreach (PropertyInfo to in typeof(T).GetProperties().Where(p => p.CanWrite))
        {
            PropertyInfo from = source.GetType().GetProperty(to.Name);
            if (from != null && to.PropertyType.IsAssignableFrom(from.PropertyType))
                to.SetValue(target, from.GetValue(source));
        }
        return target;
    }

    /// <summary>Marks the response as failed with one error message, and returns it.</summary>
    public static T Fail<T>(T response, string text) where T : ServiceResponse
    {
        response.Status = ResponseStatus.Error;
        response.AddMessage(text, MessageLevel.Error);
        return response;
    }
}

/// <summary>The operation is answered without a valid session (Login, CheckSessionValid).</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class NoSessionAttribute : Attribute
{
}
