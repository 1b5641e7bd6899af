// Stand-in for the ERP web service: the host. Builds the ASP.NET Core app that answers the posts of
// APIClient, and starts it in-process for tests and the example.
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;

namespace ErpService;

public static class ErpServiceHost
{
    /// <summary>
    /// Builds the app from command-line arguments (e.g. --urls). Without data, fresh data is read
    /// from ErpData.json.
    /// </summary>
    public static WebApplication Create(string[] args, ErpData data = null)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        WebApplication app = builder.Build();
        ServiceRouter router = new ServiceRouter(data ?? ErpData.Load());
        app.Run(router.HandleAsync);
        return app;
    }

    /// <summary>
    /// Starts the stand-in in-process on the given URL, e.g. "http://127.0.0.1:0" for a free port.
    /// Dispose the result to stop it.
    /// </summary>
    public static RunningErpService Start(string url, ErpData data = null)
    {
        data ??= ErpData.Load();
        WebApplication app = Create(new[] { "--urls", url }, data);
        app.StartAsync().GetAwaiter().GetResult();
        string boundUrl = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        return new RunningErpService(app, data, boundUrl);
    }
}

/// <summary>
/// A stand-in started in-process. Url is the address it listens on (the port resolved when 0 was
/// given); Data is its live in-memory data.
/// </summary>
public sealed class RunningErpService : IDisposable
{
    public WebApplication App { get; }
    public ErpData Data { get; }
    public string Url { get; }

    internal RunningErpService(WebApplication app, ErpData data, string url)
    {
        App = app;
        Data = data;
        Url = url;
    }

    public void Dispose()
    {
        App.StopAsync().GetAwaiter().GetResult();
        App.DisposeAsync().AsTask().GetAwaiter().GetResult();
    }
}
