using System;
using System.IO;
using ErpService;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Settings.JSONSettings;

namespace OBDALIA.Mobile.Tests
{
    /// <summary>
    /// The ERP stand-in in-process on a free local port with fresh seed data, the settings pointed
    /// at it, and the data layer logged in as MUELLER. Use it as a class fixture.
    /// </summary>
    public sealed class ErpFixture : IDisposable
    {
        private readonly string _settingsFile = Path.GetTempFileName();
        private readonly string _shippedSettingsFile = SettingsAccess.FilePath;

        public RunningErpService Erp { get; }
        public ConnectionState State { get; }
        public Functions Functions { get; }

        public ErpFixture()
        {
            Erp = ErpServiceHost.Start("http://127.0.0.1:0");
            PointSettingsAt(Erp.Url);
            if (!Functions.Initialize("mueller", "lager2024", null, "de", true, false, out ConnectionState state, out _, out _, out string error))
            {
                throw new InvalidOperationException(error);
            }
            State = state;
            Functions = new Functions(state);
        }

        /// <summary>
        /// Writes the settings file of the tests with the given ERP host.
        /// </summary>
        public void PointSettingsAt(string host)
        {
            File.WriteAllText(_settingsFile, "{ \"Default\": { \"ConnectionLCWebService\": { \"Host\": \"" + host + "\", \"Database\": \"DEMO\" } } }");
            SettingsAccess.FilePath = _settingsFile;
        }

        public void Dispose()
        {
            Erp.Dispose();
            SettingsAccess.FilePath = _shippedSettingsFile;
            File.Delete(_settingsFile);
        }
    }
}
