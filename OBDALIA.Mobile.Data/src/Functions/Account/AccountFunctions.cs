using WELROFEN.Translation;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using OBDALIA.Mobile.Auxiliary.Cryption;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Account;
using OBDALIA.Mobile.Data.Connections;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Interfaces;
using OBDALIA.Mobile.ViewModels.Models;

namespace OBDALIA.Mobile.Data.Functions.Account
{
	/// <summary>
	/// Account functions
	/// </summary>
	public class AccountFunctions : FunctionsBase
	{
		/// <summary>
		/// Result of login
		/// </summary>
		public class LoginResult : FunctionResult
		{
		}

		/// <summary>
		/// Result of logoff
		/// </summary>
		public class LogoffResult : FunctionResult
		{
			/// <summary>
			/// Is logged off
			/// </summary>
			public bool IsLoggedOff { get; set; }
		}

		/// <summary>
		/// Constuctor
		/// </summary>
		/// <param name="databaseSettings"></param>
		/// <param name="connectionState"></param>
		public AccountFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState) : base(databaseSettings, connectionState) { }

		/// <summary>
		/// Login
		/// </summary>
		/// <param name="username"></param>
		/// <param name="password"></param>
		/// <param name="databaseName"></param>
		/// <returns></returns>
		public LoginResult Login(string username, string password, string databaseName)
		{
			// All seven fields pass through Cryption.Encrypt, including the fixed application name
			// and version. MachineName and UserName describe the machine and account running this
			// process. In an ASP.NET Core app that is the server, not the mobile device.
			var info = new LoginInfo
			{
				ApplicationName = Cryption.Encrypt("OBDALIA.Mobile"),
				ApplicationVersion = Cryption.Encrypt("1.0.0.0"),
				DbName = Cryption.Encrypt(databaseName),
				MachineName = Cryption.Encrypt(System.Environment.MachineName),
				Username = Cryption.Encrypt(username),
				Password = Cryption.Encrypt(password),
				WindowsUsername = Cryption.Encrypt(Environment.UserName)
			};

			var request = new LoginRequest
			{
				LoginInfo = info
			};

			// The factory returns the single request built above, so every call of it yields the
			// same instance. The empty mapping callback adds nothing beyond the FunctionResult
			// base members.
			return this.Client.CallServiceMethod<LoginRequest, LoginResponse, IAccount, LoginResult>(
				() => { return request; },
				(request, channel) => { return channel.Login(request); },
				(response, res) =>
				{
				});
		}

		/// <summary>
		/// Logoff
		/// </summary>
		/// <returns></returns>
		public LogoffResult Logoff()
		{
			// ForAllUserSessions is always true; this method has no way to ask for a logoff
			// limited to one session.
			var request = new LogoffRequest
			{
				ForAllUserSessions = true
			};

			// The mapping copies only IsLoggedOff; the rest comes from the FunctionResult base.
			return this.Client.CallServiceMethod<LogoffRequest, LogoffResponse, IAccount, LogoffResult>(
				() => { return request; },
				(request, channel) => { return channel.Logoff(request); },
				(response, r) =>
				{
                    r.IsLoggedOff = response.IsLoggedOff;
				});
		}


		/// <summary>
		/// Get user result
		/// </summary>
		public class GetUserResult : FunctionResult
		{
			/// <summary>
			/// Username
			/// </summary>
			public string Username { get; set; }
			/// <summary>
			/// Is administrator
			/// </summary>
			public bool IsAdministrator { get; set; }

			/// <summary>
			/// Employee
			/// </summary>
			public Employee Employee { get; set; }

			/// <summary>
			/// Generierungstiefe
			/// </summary>
			public List<long> SuperiorFrom { get; set; }

			/// <summary>
			/// Standardbereich in der CRM-Suche
			/// </summary>
			public string DefaultCRMAssignment { get; set; }
		}

		/// <summary>
		/// Get user
		/// </summary>
		/// <param name="username"></param>
		/// <returns></returns>
		public GetUserResult GetUser(string username)
		{
			var request = new GetUserRequest(){ Username = username };
			// All five user fields are copied straight across from the response, with no change.
			return this.Client.CallServiceMethod<GetUserRequest, GetUserResponse, IAccount, GetUserResult>(
				() => { return request; },
				(request, channel) => { return channel.GetUser(request); },
				(response, r) =>
				{
					r.Username = response.Username;
					r.DefaultCRMAssignment = response.DefaultCRMAssignment;
					r.Employee = response.Employee;
					r.IsAdministrator = response.IsAdministrator;
					// This assigns the list reference, so the result and the response share the
					// same List<long> instance.
					r.SuperiorFrom = response.SuperiorFrom;
				});
		}

		/// <summary>
		/// Builds the home menu: item lookup, work orders, posting group, picking group, goods
		/// receipt group, basket, the QRCode entry for two usernames, inventory group and barcodes.
		/// </summary>
		public HomeActionModel GetUserProcesses(string username, ITcMobileController controller)
		{
			var parameter = controller.GetLocalisationParameter();
			// The null-conditional makes functions null when Functions() yields null. It is then
			// handed as is to every Translate call below.
			var functions = controller.HttpContext.Functions()?.GlobalFunctions;
			// Entries show in the order they are added, since UserActions is a plain list.
			var r = new HomeActionModel() { UserActions = new List<UserAction>() };



			r.UserActions.Add(GetActionMasterDataItemsItemRequest(functions, parameter));
			r.UserActions.Add(ActionProductionAssemblyOrders(functions, parameter));

			// ActionDefault builds a group entry. Its sub-actions carry the routes, and its Key is
			// the fixed English word, so it stays the same whichever language the translated name
			// is in.
			var stockTransfer = ActionDefault("#A8CD96", WELROFEN.Translation.Cache.Current.Translate(functions, 13451, "Buchungen", parameter), "Postings");
			stockTransfer.SubActions.Add(GetActionStockManagementStockTransferSingleStockTransfer(functions, parameter));
			stockTransfer.SubActions.Add(GetActionStockManagementStockTransferCollectiveStockTransfer(functions, parameter));
			stockTransfer.SubActions.Add(GetActionStockManagementStockTransferCompleteStockTransfer(functions, parameter));
			r.UserActions.Add(stockTransfer);
			var consignment = ActionDefault("#B0C4DE", WELROFEN.Translation.Cache.Current.Translate(functions, 5812, "Kommissionierung", parameter), "Consignment");
			consignment.SubActions.Add(GetActionOrderProcessingConsignmentConsignmentForDeliveryProposal(functions, parameter));
			r.UserActions.Add(consignment);
			var goodsReceived = ActionDefault("#A6CC70", WELROFEN.Translation.Cache.Current.Translate(functions, 5110, "Wareneingang", parameter), "GoodsReceived");
			goodsReceived.SubActions.Add(GetActionGoodsReceivedFree(functions, parameter));
			goodsReceived.SubActions.Add(GetActionGoodsReceivedPurchaseOrder(functions, parameter));
			r.UserActions.Add(goodsReceived);

			r.UserActions.Add(GetActionOrderProcessingBasket(functions, parameter));

			// This is an exact, case-sensitive string comparison, so only these two spellings get
			// the QRCode entry. This is the only place the username parameter is used, and the
			// entry lands between Basket and Inventory.
			if (username == "PLXADM" || username == "SYSADM")
			{
				r.UserActions.Add(GetActionQRCode(functions, parameter));

			}
			var inv = ActionDefault("Red", WELROFEN.Translation.Cache.Current.Translate(functions, 2613, "Inventur", parameter), "Inventory");
			// This replaces the empty list from ActionDefault with three fixed sub-actions. Their
			// Names are literal texts and do not pass through Translate, and unlike the other
			// entries they set an Icon.
			inv.SubActions = new List<UserAction>(new[]
			{
				new UserAction() { Area = "StockManagement", Controller = "Inventory", Action = "SingleInventory", ColorCode = "Green", Icon = "inventory", Name = "Einzelinventur", Key = "SingleInventory" },
				new UserAction() { Area = "StockManagement", Controller = "Inventory", Action = "StockLocationInventory", ColorCode = "Red", Icon = "inventory", Name = "Lagerort Inventur", Key = "StockLocationInventory" },
				new UserAction() { Area = "StockManagement", Controller = "Inventory", Action = "CountListInventory", ColorCode = "Blue", Icon = "inventory", Name = "Zähllisteninventur", Key = "CountListInventory" }

			});
			r.UserActions.Add(inv);

			r.UserActions.Add(GetActionMasterDataItemBarcodes(functions, parameter));

			return r;
		}

		/// <summary>
		/// [Prozesse-from] "Arbeitsaufträge" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction ActionProductionAssemblyOrders(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			// Key "Workorders" differs from the Action name, so both must be kept in step with
			// whatever reads them. No SubActions are set here, unlike the groups built by
			// ActionDefault.
			return new UserAction { Action = "SearchAssemblyOrdersForProductionWithWorkingProcesses", Area = "Production", Controller = "AssemblyOrders", ColorCode = "#FFD78B", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 13452, "Arbeitsaufträge", parameter), Key = "Workorders" };
		}

		/// <summary>
		/// [Process action-from] "Default" 
		/// </summary>
		/// <returns>[Process action-model] Das Prozessaktions-Model</returns>
		private UserAction ActionDefault(string colorCode, string name, string? key = null)
		{
			// Action, Area and Controller are empty, so a group entry has no route of its own.
			// SubActions starts as an empty list so callers can Add to it directly. When key is
			// null, Key falls back to name, which is usually a translated text and would then
			// change with the language.
			return new UserAction { Action = "", Area = "", Controller = "", ColorCode = colorCode, Name = name, Key = key ?? name, SubActions = new List<UserAction>() };
		}

		/// <summary>
		/// [Prozesse-from] "QRCode" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionQRCode(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			// Name is the literal "QRCode" and is not passed through Translate, so it reads the
			// same in every language.
			return new UserAction { Area = "Common", Action = "QRCode", Controller = "Views", ColorCode = "Blue", Icon = "Barcode", Name = "QRCode", Key = "QRCode" };
		}


		/// <summary>
		/// [Prozesse-from] "MasterData" [Action join from] "Items" [Action from process] "ItemRequest" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionMasterDataItemsItemRequest(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "ItemRequest", Area = "MasterData", Controller = "Items", ColorCode = "#F0E68C", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 11913, "Artikelabfrage", parameter), Key = "ItemRequest", };
		}


		/// <summary>
		/// [Prozesse-from] "StockManagement" [Action join from] "StockTransfer" [Action from process] "SingleStockTransfer" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionStockManagementStockTransferSingleStockTransfer(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "SingleStockTransfer", Area = "StockManagement", Controller = "StockTransfer", ColorCode = "#FF8C00", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 11938, "Einzelumlagerungen", parameter), Key = "SingleStockTransfer", };
		}


		/// <summary>
		/// [Prozesse-from] "StockManagement" [Action join from] "StockTransfer" [Action from process] "CollectiveStockTransfer" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionStockManagementStockTransferCollectiveStockTransfer(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "CollectiveStockTransfer", Area = "StockManagement", Controller = "StockTransfer", ColorCode = "#F4A460", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 11939, "Sammelumlagerung", parameter), Key = "CollectiveStockTransfer", };
		}


		/// <summary>
		/// [Prozesse-from] "StockManagement" [Action join from] "StockTransfer" [Action from process] "CompleteStockTransfer" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionStockManagementStockTransferCompleteStockTransfer(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "CompleteStockTransfer", Area = "StockManagement", Controller = "StockTransfer", ColorCode = "#597999", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 13355, "Komplettumlagerung", parameter), Key = "CompleteStockTransfer", };
		}


		/// <summary>
		/// [Prozesse-from] "OrderProcessing" [Action join from] "Consignment" [Action from process] "ConsignmentForDeliveryProposal" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionOrderProcessingConsignmentConsignmentForDeliveryProposal(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "ConsignmentForDeliveryProposal", Area = "OrderProcessing", Controller = "Consignment", ColorCode = "#9370DB", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 1948, "Kommissionierung mit Liefervorschlägen", parameter), Key = "ConsignmentForDeliveryProposal" };
		}


		/// <summary>
		/// [Prozesse-from] "StockManagement" [Action join from] "GoodsReceived" [Action from process] "TypeGoodsReceivedFree" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionGoodsReceivedFree(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			// Key drops the "Type" prefix that the Action name carries.
			return new UserAction { Action = "TypeGoodsReceivedFree", Area = "StockManagement", Controller = "GoodsReceived", ColorCode = "#9370DB", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 13313, "Freier Wareneingang", parameter), Key = "GoodsReceivedFree" };
		}


		/// <summary>
		/// [Prozesse-from] "StockManagement" [Action join from] "GoodsReceived" [Action from process] "TypeGoodsReceivedPurchaseOrder" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionGoodsReceivedPurchaseOrder(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			// Key drops the "Type" prefix that the Action name carries.
			return new UserAction { Action = "TypeGoodsReceivedPurchaseOrder", Area = "StockManagement", Controller = "GoodsReceived", ColorCode = "#8170DB", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 13312, "Wareneingang aus Bestellung", parameter), Key = "GoodsReceivedPurchaseOrder" };
		}


		/// <summary>
		/// [Prozesse-from] "OrderProcessing" [Action join from] "Baskets" [Action from process] "Basket" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionOrderProcessingBasket(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "Basket", Area = "OrderProcessing", Controller = "Baskets", ColorCode = "#00698B", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 114, "Warenkorb", parameter), Key = "Basket" };
		}


		/// <summary>
		/// [Prozesse-from] "MasterData" [Action join from] "Items" [Action from process] "ItemBarcodes" 
		/// </summary>
		/// <param name="functions"></param>
		/// <param name="parameter"></param>
		/// <returns>[Process objects] Die Prozess-Objekte</returns>
		public UserAction GetActionMasterDataItemBarcodes(ITCGlobalFunctions functions, LocalisationParameter parameter)
		{
			return new UserAction { Action = "ItemBarcodes", Area = "MasterData", Controller = "Items", ColorCode = "#3BF5D0", Name = WELROFEN.Translation.Cache.Current.Translate(functions, 13562, "Barcodes bearbeiten", parameter), Key = "ItemBarcodes" };
		}

		/// <summary>
		/// Result of a session check; IsValid is filled from the service response.
		/// </summary>
		public class CheckSessionValidResult : FunctionResult
		{
			public bool IsValid { get; set; }
		}

		/// <summary>
		/// The request carries no fields of its own. It asks the service whether the current
		/// session is still valid.
		/// </summary>
		public CheckSessionValidResult CheckSessionValid()
		{
			var request = new CheckSessionValidRequest();
			// Only IsValid is copied from the response into the result.
			return this.Client.CallServiceMethod<CheckSessionValidRequest, CheckSessionValidResponse, IAccount, CheckSessionValidResult>(
				() => { return request; },
				(request, channel) => { return channel.CheckSessionValid(request); },
				(response, r) =>
				{
					r.IsValid = response.IsValid;
				});
		}



		/// <summary>
		/// Result of clearing a session; IsCleared is filled from the service response.
		/// </summary>
		public class ClearSessionResult : FunctionResult
		{
			public bool IsCleared { get; set; }
		}

		/// <summary>
		/// The request carries no fields of its own. It asks the service to clear the session.
		/// </summary>
		public ClearSessionResult ClearSession()
		{
			var request = new ClearSessionRequest();
			// Only IsCleared is copied from the response into the result.
			return this.Client.CallServiceMethod<ClearSessionRequest, ClearSessionResponse, IAccount, ClearSessionResult>(
				() => { return request; },
				(request, channel) => { return channel.ClearSession(request); },
				(response, r) =>
				{
					r.IsCleared = response.IsCleared;
				});

		}

	}


}
