// Stand-in for the ERP web service: command-line start.
// dotnet run --project stubs/ErpService -- --urls http://127.0.0.1:5080

var app = ErpService.ErpServiceHost.Create(args);
app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine("ERP stand-in listening on " + string.Join(", ", app.Urls)));
app.Run();
