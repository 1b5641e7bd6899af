/*
 * Covers login and account handling against the ERP service hosted by ErpFixture. It tests
 * Functions.Initialize for success, a wrong password, an unreachable host, already open sessions,
 * the fallback user, cut passwords and admin logins. It also covers the AccountFunctions calls for
 * users and session lifetime, and the translated process menu. All tests in the class share one
 * fixture, so sessions they open stay in its session list. Tests that log in a user again pass
 * clearOldSession true when they need a fresh session.
 */
using System.Linq;
using ErpService;
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Example;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using Xunit;

namespace OBDALIA.Mobile.Tests.Jobs
{
    public class AccountTests : IClassFixture<ErpFixture>
    {
        private readonly ErpFixture _fixture;

        public AccountTests(ErpFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Wraps Functions.Initialize with a fixed null third argument and language "de", leaving
        /// only the values the tests vary.
        /// </summary>
        private static bool Login(string username, string password, bool clearOldSession, bool isAdmin, out ConnectionState state, out bool alreadyLoggedIn, out bool serviceError, out string error)
        {
            return Functions.Initialize(username, password, null, "de", clearOldSession, isAdmin, out state, out alreadyLoggedIn, out serviceError, out error);
        }

        [Fact]
        public void Initialize_GivesAStateAndFunctionsFillsEveryGroup()
        {
            // The fixture's login yields the user name in upper case, database DEMO from the
            // settings file the fixture wrote, OrgUnit 2 and the requested language.
            Assert.Equal(("MUELLER", "DEMO", 2L, "de"), (_fixture.State.Username, _fixture.State.Database, _fixture.State.OrgUnit, _fixture.State.UserLanguage));
            // The session key held in State must be one the ERP service recorded for DEMO.
            Assert.Contains(_fixture.Erp.Data.Sessions, s => s.Key == (string)_fixture.State.State && s.DbName == "DEMO");
            // Reflection picks every Functions property whose type derives directly from
            // FunctionsBase, so a newly added group is checked without changing the test; each
            // must have its Client set.
            foreach (var property in typeof(Functions).GetProperties().Where(p => p.PropertyType.BaseType == typeof(FunctionsBase)))
            {
                var group = (FunctionsBase)property.GetValue(_fixture.Functions);
                Assert.NotNull(group.Client);
            }
        }

        [Fact]
        public void Initialize_ReportsWrongPasswordMissingServiceAndOpenSessions()
        {
            Assert.False(Login("mueller", "falsch", false, false, out _, out _, out bool serviceError, out string error));
            // A wrong password is a normal refusal with a message, not a service error.
            Assert.Equal(("Unknown user or wrong password.", false), (error, serviceError));

            // Nothing is expected to answer on loopback port 1, so Initialize must flag
            // serviceError; finally points the settings back so the rest of this test and later
            // tests reach the service.
            _fixture.PointSettingsAt("http://127.0.0.1:1");
            try
            {
                Assert.False(Login("mueller", "lager2024", false, false, out _, out _, out serviceError, out _));
                Assert.True(serviceError);
            }
            finally
            {
                _fixture.PointSettingsAt(_fixture.Erp.Url);
            }

            Assert.True(Login("plxadm", "PLXADM", false, false, out ConnectionState first, out bool alreadyLoggedIn, out _, out _));
            Assert.False(alreadyLoggedIn);
            // A second login without clearOldSession finds the open session: it still returns
            // true, sets alreadyLoggedIn and gives no state. With clearOldSession the old session
            // is replaced and the new state differs from the first.
            Assert.True(Login("plxadm", "PLXADM", false, false, out ConnectionState second, out alreadyLoggedIn, out _, out _));
            Assert.True(alreadyLoggedIn);
            Assert.Null(second);
            Assert.True(Login("plxadm", "PLXADM", true, false, out ConnectionState third, out alreadyLoggedIn, out _, out _));
            Assert.False(alreadyLoggedIn);
            Assert.NotEqual(first.State, third.State);
        }

        [Fact]
        public void InitializeIntern_SendsFallbackUserCutPasswordAndAdminLogin()
        {
            // The added user's stored password shares its first 14 characters with the
            // 17-character password tried below; both that password and the stored one must log
            // in.
            _fixture.Erp.Data.Users.Add(new UserRow { UserName = "LANG", Password = "abcdefghijklmn$#" });

            // A blank user name with an empty password falls back to SYSADM.
            Assert.True(Login(" ", "", true, false, out ConnectionState fallback, out _, out _, out _));
            Assert.Equal("SYSADM", fallback.Username);
            Assert.True(Login("lang", "abcdefghijklmnopq", true, false, out ConnectionState cut, out _, out _, out string error), error);
            var normal = _fixture.Erp.Data.Sessions.Single(s => s.Key == (string)cut.State);
            // Normal logins are recorded under application OBDALIA.MOBILE without forced
            // unlicensed mode; the admin login further down uses OBDALIA.MOBILE.ADMIN with it.
            Assert.Equal(("OBDALIA.MOBILE", false), (normal.ApplicationName, normal.ForceUnlicensed));
            Assert.True(Login("lang", "abcdefghijklmn$#", true, false, out _, out _, out _, out error), error);

            Assert.True(Login("sysadm", "SYSADM", true, true, out ConnectionState admin, out _, out _, out error), error);
            var session = _fixture.Erp.Data.Sessions.Single(s => s.Key == (string)admin.State);
            Assert.Equal(("OBDALIA.MOBILE.ADMIN", true), (session.ApplicationName, session.ForceUnlicensed));
        }

        [Fact]
        public void AccountFunctions_GetUserLoginLogoffAndSessions()
        {
            var user = _fixture.Functions.AccountFunctions.GetUser("MUELLER");
            Assert.Equal(("MUELLER", false, "Müller"), (user.Username, user.IsAdministrator, user.Employee.LastName));
            // GetUser reports an unknown user through ErrorMessage on a returned result rather
            // than returning null.
            Assert.Equal("User 'NIEMAND' not found.", _fixture.Functions.AccountFunctions.GetUser("NIEMAND").ErrorMessage);

            // A separate session is opened so that logging it off does not end the fixture's
            // session, which the other tests use.
            Assert.True(Login("plxadm", "PLXADM", true, false, out ConnectionState state, out _, out _, out _));
            var account = new Functions(state).AccountFunctions;
            Assert.True(account.CheckSessionValid().IsValid);
            // The ?? turns a null message into an empty string so Assert.Empty accepts either.
            Assert.Empty(account.Login("SYSADM", "SYSADM", "DEMO").ErrorMessage ?? "");
            Assert.True(account.Logoff().IsLoggedOff);
            Assert.False(account.CheckSessionValid().IsValid);
            // ClearSession after Logoff reports nothing cleared; on a live session it clears the
            // session and invalidates it, as the second half shows.
            Assert.False(account.ClearSession().IsCleared);

            Assert.True(Login("plxadm", "PLXADM", true, false, out state, out _, out _, out _));
            account = new Functions(state).AccountFunctions;
            Assert.True(account.ClearSession().IsCleared);
            Assert.False(account.CheckSessionValid().IsValid);
        }

        [Fact]
        public void GetUserProcesses_GivesTheTranslatedMenuInOrder()
        {
            // ExampleController gets the context, so the menu names come out in the language
            // currently set on it; switching the language between the calls changes the names.
            var context = new DefaultHttpContext();
            context.SetFunctions(_fixture.Functions);
            var controller = new ExampleController(context);

            context.SetCurrentLanguage(Language.German);
            var german = _fixture.Functions.AccountFunctions.GetUserProcesses("MUELLER", controller).UserActions;
            // Keys come in menu order; index 2 (Postings) carries the single stock transfer as its
            // first sub-action, with area, controller and action joined here for one comparison.
            Assert.Equal(new[] { "ItemRequest", "Workorders", "Postings", "Consignment", "GoodsReceived", "Basket", "Inventory", "ItemBarcodes" }, german.Select(a => a.Key));
            Assert.Equal(("Artikelauskunft", "Arbeitsaufträge", "Buchungen"), (german[0].Name, german[1].Name, german[2].Name));
            Assert.Equal(("Einzelumlagerungen", "StockManagement/StockTransfer/SingleStockTransfer"), (german[2].SubActions[0].Name, $"{german[2].SubActions[0].Area}/{german[2].SubActions[0].Controller}/{german[2].SubActions[0].Action}"));

            context.SetCurrentLanguage(Language.English);
            var english = _fixture.Functions.AccountFunctions.GetUserProcesses("SYSADM", controller).UserActions;
            Assert.Equal(("Item information", "Work orders", "Goods receipt", "Basket"), (english[0].Name, english[1].Name, english[4].Name, english[5].Name));
            // The second user's menu differs from the first: at index 6 it has QRCode where the
            // first user had Inventory.
            Assert.Equal("QRCode", english[6].Key);
        }
    }
}
