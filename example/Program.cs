/*
 * Runs as one sequence in which each step needs the one before: the service starts before login,
 * login yields the ConnectionState that Functions wraps, and that context carries the functions
 * into the menu call. The program returns 1 on a failed login or basket and 0 otherwise.
 */
using System;
using ErpService;
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Example;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models;

// Plays the web application's part: the ERP stand-in at the configured host, a login, the home
// menu of the user, an item looked up by its barcode, put into a basket and read back.
string host = new DatabaseSettings(null).ConnectionLCWebServiceSettings.Service.Host;
using RunningErpService erp = ErpServiceHost.Start(host);
Console.WriteLine("ERP stand-in: " + erp.Url);

if (!Functions.Initialize("mueller", "lager2024", null, "de", true, false, out ConnectionState state, out _, out _, out string error))
{
    Console.WriteLine("Login failed: " + error);
    return 1;
}
Console.WriteLine($"Logged in: {state.Username} on {state.Database}");

var functions = new Functions(state);
var context = new DefaultHttpContext();
// Functions and language must be on the context before GetUserProcesses runs, because the
// controller passed there reads localisation from it.
context.SetFunctions(functions);
context.SetCurrentLanguage(Language.German);

Console.WriteLine("Home menu:");
foreach (UserAction action in functions.AccountFunctions.GetUserProcesses(state.Username, new ExampleController(context)).UserActions)
{
    Console.WriteLine($"  {action.Name} ({action.Area}/{action.Controller}/{action.Action})");
    // A null SubActions becomes an empty list, so the inner loop runs zero times.
    foreach (UserAction subAction in action.SubActions ?? new())
    {
        Console.WriteLine($"    {subAction.Name} ({subAction.Area}/{subAction.Controller}/{subAction.Action})");
    }
}

const string barcode = "4006381333931";
var search = functions.ItemsFunctions.SearchItems(barcode, null);
// With no hit the loop body never runs, and the program still returns 0.
foreach (var item in search.Items ?? new())
{
    Console.WriteLine($"Item for barcode {barcode}: {item.ItemNumber} {item.ItemName}");

    // Reset for each item and passed by ref, so AddBasketItems hands back the basket number that
    // GetBasket then reads.
    long? basketNumber = null;
    if (!functions.BasketFunctions.AddBasketItems(ref basketNumber, 10001, null, null, item.ItemNumber, 5, "Stk", null, 1, "A-01-01", null, out error))
    {
        Console.WriteLine("Basket failed: " + error);
        return 1;
    }
    var basket = functions.BasketFunctions.GetBasket(basketNumber.Value, out error);
    Console.WriteLine($"Basket {basket.BasketNumber} of customer {basket.CustomerNumber} ({basket.Name1}):");
    foreach (var line in basket.Items)
    {
        Console.WriteLine($"  {line.Quantity} {line.QuantityUnit} {line.ItemNumber} {line.ItemDescription1}");
    }
}
return 0;
