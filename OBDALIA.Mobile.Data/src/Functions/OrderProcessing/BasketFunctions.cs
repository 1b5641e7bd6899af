using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;
using OBDALIA.Mobile.Data.Connections;
using OBDALIA.Mobile.Settings;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket;

namespace OBDALIA.Mobile.Data.Functions.OrderProcessing;

/// <summary>
/// Contains functions related to the Basket management.
/// </summary>
public class BasketFunctions : FunctionsBase
{
	/// <summary>
	/// Initializes a new instance of the <see cref="BasketFunctions"/> class.
	/// </summary>
	/// <param name="databaseSettings">The database settings.</param>
	/// <param name="connectionState">The connection state.</param>
	public BasketFunctions(DatabaseSettings databaseSettings, ConnectionState connectionState)
		: base(databaseSettings, connectionState)
	{
	} // End of the BasketFunctions

	/// <summary>
	/// Gets the baskets.
	/// </summary>
	/// <param name="customerNumber">The customer number.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns the basket billed info result.</returns>
	public BasketsModel GetBaskets(long customerNumber, out string errorMessage)
	{
		// The result is never null. Baskets and CustomerNumber stay unset when there is no service
		// result or no basket list, so callers can tell that case apart from an empty list.
		var result = new BasketsModel();

		errorMessage = string.Empty;

		var tempResult = Client.CallServiceMethod
			<GetBasketsRequest, GetBasketsResponse, IBasket, GetBasketsResult>(() =>
				{
					return new GetBasketsRequest
					{
						CustomerNumber = customerNumber,
					};
				}, (request, channel) =>
				{
					return channel.GetBaskets(request);
				}, (response, r) =>
				{
					r.Baskets = response.Baskets;
				});

		// This is null, not empty, when the service call yields no result.
		errorMessage = tempResult?.ErrorMessage;

		if (tempResult != null && tempResult.Baskets != null)
		{
			result.Baskets = new List<BasketModel>();

			result.CustomerNumber = customerNumber;

			foreach (var basket in tempResult.Baskets)
			{
				// List entries do not carry ShippingType; only GetBasket copies it.
				result.Baskets.Add(new BasketModel
				{
					BasketNumber = basket.BasketNumber,
					City = basket.City,
					DeliveryDate = basket.DeliveryDate,
					Country = basket.Country,
					CustomerNumber = basket.CustomerNumber,
					Name1 = basket.Name1,
					PostCode = basket.PostCode,
					PurchaseOrderNumber = basket.PurchaseOrderNumber,
					SearchKey = basket.SearchKey,
					Street = basket.Street
				});
			}
		}

		return result;
	} // End of the GetBaskets method

	/// <summary>
	/// Gets the basket.
	/// </summary>
	/// <param name="basketNumber">The basket number.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns the basket billed info result.</returns>
	public BasketModel GetBasket(long basketNumber, out string errorMessage)
	{
		// The method returns null when there is no service result or the response holds no basket.
		BasketModel result = null;

		errorMessage = string.Empty;

		var tempResult = Client.CallServiceMethod
			<GetBasketRequest, GetBasketResponse, IBasket, GetBasketResult>(() =>
				{
					return new GetBasketRequest
					{
						BasketNumber = basketNumber,
					};
				}, (request, channel) =>
				{
					return channel.GetBasket(request);
				}, (response, r) =>
				{
					r.Basket = response.Basket;
					// The response's Items collection is kept as BasketItems and mapped further
					// below.
					r.BasketItems = response.Items;
				});

		errorMessage = tempResult?.ErrorMessage;

		if (tempResult != null && tempResult.Basket != null)
		{
			result = new BasketModel	
			{
				BasketNumber = tempResult.Basket.BasketNumber,
				City = tempResult.Basket.City,
				Country = tempResult.Basket.Country,
				CustomerNumber = tempResult.Basket.CustomerNumber,
				DeliveryDate = tempResult.Basket.DeliveryDate,
				Name1 = tempResult.Basket.Name1,
				PostCode = tempResult.Basket.PostCode,
				PurchaseOrderNumber = tempResult.Basket.PurchaseOrderNumber,
				SearchKey = tempResult.Basket.SearchKey,
				ShippingType = tempResult.Basket.ShippingType,
				Street = tempResult.Basket.Street
			};

			// Items stays null, not empty, when the response carries no item collection.
			if (tempResult.BasketItems != null)
			{
				result.Items = new List<BasketItemModel>();

				foreach (var basketItem in tempResult.BasketItems)
				{
					result.Items.Add(new BasketItemModel
					{
						ItemDescription1 = basketItem.ItemDescription1,
						ItemDescription2 = basketItem.ItemDescription2,
						ItemDescription3 = basketItem.ItemDescription3,
						Inx = basketItem.Inx,
						HasFollowUpItems = basketItem.HasFollowUpItems,
						HoldFollowUpQuantity = basketItem.HoldFollowUpQuantity,
						IsFollowUpItem = basketItem.IsFollowUpItem,
						IsFollowUpMandatory = basketItem.IsFollowUpMandatory,
						ItemNumber = basketItem.ItemNumber,
						ParentInx = basketItem.ParentInx,
						ParentQuantityFactor = basketItem.ParentQuantityFactor,
						Quantity = basketItem.Quantity,
						QuantityUnit = basketItem.QuantityUnit,
						QuantityUnitFactor = basketItem.QuantityUnitFactor,
						StockLocationName = basketItem.StockLocationName,
						StockNumber = basketItem.StockNumber
					});
				}
			}
		}

		return result;
	} // End of the GetBasket method

	/// <summary>
	/// Updates the basket.
	/// </summary>
	/// <param name="model">The model.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns either true or false.</returns>
	public bool UpdateBasket(BasketModel model, out string errorMessage)
	{
		errorMessage = string.Empty;

		var tempResult = Client.CallServiceMethod
			<UpdateBasketRequest, UpdateBasketResponse, IBasket, UpdateBasketResult>(() =>
				{
					// model must not be null, because the request builder dereferences it. Only
					// these five fields are sent, so address and name fields on the model are not
					// updated.
					return new UpdateBasketRequest
					{
						BasketNumber = model.BasketNumber,
						DeliveryDate = model.DeliveryDate,
						CustomerNumber = model.CustomerNumber,
						PurchaseOrderNumber = model.PurchaseOrderNumber,
						ShippingType = model.ShippingType
					};
				}, (request, channel) =>
				{
					return channel.UpdateBasket(request);
				}, (response, r) =>
				{
					r.Success = response.IsSuccessful;
				});

		errorMessage = tempResult?.ErrorMessage;

		// This returns false when there is no service result; errorMessage is then null.
		return tempResult?.Success ?? false;
	} // End of the UpdateBasket method

	/// <summary>
	/// Deletes the basket.
	/// </summary>
	/// <param name="basketNumber">The basket number.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns either true or false.</returns>
	public bool DeleteBasket(long basketNumber, out string errorMessage)
	{
		errorMessage = string.Empty;

		var tempResult = Client.CallServiceMethod
			<DeleteBasketRequest, DeleteBasketResponse, IBasket, DeleteBasketResult>(() =>
				{
					// Only the basket number is sent. DeleteBasketPosition uses the same request
					// type and service call, but also sets ItemIndexes.
					return new DeleteBasketRequest
					{
						BasketNumber = basketNumber
					};
				}, (request, channel) =>
				{
					return channel.DeleteBasket(request);
				}, (response, r) =>
				{
					r.Success = response.IsSuccessful;
				});

		errorMessage = tempResult?.ErrorMessage;

		return tempResult?.Success ?? false;
	} // End of the DeleteBasket method

	/// <summary>
	/// Deletes the basket position.
	/// </summary>
	/// <param name="basketNumber">The basket number.</param>
	/// <param name="basketPositionIndex">The basket position index.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns either true or false.</returns>
	public bool DeleteBasketPosition(long basketNumber, long basketPositionIndex, out string errorMessage)
	{
		errorMessage = string.Empty;

		var tempResult = Client.CallServiceMethod
			<DeleteBasketRequest, DeleteBasketResponse, IBasket, DeleteBasketResult>(() =>
				{
					// Each call removes one position: the single index is wrapped in a one-element
					// ItemIndexes list, alongside the basket number.
					return new DeleteBasketRequest
					{
						BasketNumber = basketNumber,
						ItemIndexes = new List<long> { basketPositionIndex }
					};
				}, (request, channel) =>
				{
					return channel.DeleteBasket(request);
				}, (response, r) =>
				{
					r.Success = response.IsSuccessful;
				});

		errorMessage = tempResult?.ErrorMessage;

		return tempResult?.Success ?? false;
	} // End of the DeleteBasketPosition method

	/// <summary>
	/// Creates the order from basket.
	/// </summary>
	/// <param name="model">The model.</param>
	/// <param name="createDeliveryNote">if set to <c>true</c> [create delivery note].</param>
	/// <param name="createConsignmentNote">if set to <c>true</c> [create consignment note].</param>
	/// <param name="orderNumber">The order number.</param>
	/// <param name="deliveryNoteNumber">The delivery note number.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns either true or false.</returns>
	public bool CreateOrderFromBasket(CreateDocumentModel model, bool createDeliveryNote, bool createConsignmentNote, out long? orderNumber, out long? deliveryNoteNumber, out string errorMessage)
	{
		// The out values are set up front so they are defined on every path, including when the
		// service yields no result.
		errorMessage = string.Empty;
		orderNumber = null;
		deliveryNoteNumber = null;

		var tempResult = Client.CallServiceMethod
			<CreateOrderFromBasketRequest, CreateOrderFromBasketResponse, IBasket, CreateOrderFromBasketResult>(() =>
				{
					// model must not be null. The two note flags are passed through as given and
					// are not checked against each other here.
					return new CreateOrderFromBasketRequest
					{
						BasketNumber = model.BasketNumber,
						Category = model.Category,
						PaymentTerms = model.PaymentTerms,
						PurchaseOrderNumber = model.PurchaseOrderNumber,
						Agreement = model.Agreement,
						CustomerNumber = model.CustomerNumber,
						DeliveryDate = model.DeliveryDate,
						DeliveryTerms = model.DeliveryTerms,
						ShippingType = model.ShippingType,
						OrderNumber = model.OrderNumber,
						CreateDeliveryNote = createDeliveryNote,
						CreateConsignmentNote = createConsignmentNote,
					};
				}, (request, channel) =>
				{
					return channel.CreateOrderFromBasket(request);
				}, (response, r) =>
				{
					r.Success = response.IsSuccessful;
					r.OrderNumber = response.OrderNumber;
					r.DeliveryNoteNumber = response.DeliveryNoteNumber;
				});

		errorMessage = tempResult?.ErrorMessage;
		// These numbers are copied whatever Success says, and stay null when there is no result.
		orderNumber = tempResult?.OrderNumber;
		deliveryNoteNumber = tempResult?.DeliveryNoteNumber;

		return tempResult?.Success ?? false;
	} // End of the CreateOrderFromBasket method

	/// <summary>
	/// Adds the basket items.
	/// </summary>
	/// <param name="basketNumber">The cart ID.</param>
	/// <param name="customerNumber">The customer number.</param>
	/// <param name="purchaseOrderNumber">The purchase order number.</param>
	/// <param name="shippingType">The shipping type.</param>
	/// <param name="itemNumber">The item number.</param>
	/// <param name="quantity">The quantity.</param>
	/// <param name="quantityUnit">Quantity unit.</param>
	/// <param name="quantityUnitFactor">The quantity unit factor.</param>
	/// <param name="stockNumber">The stock number.</param>
	/// <param name="stockLocationName">Name of the stock location.</param>
	/// <param name="serialLotQuantityModels">The serial lot quantity models.</param>
	/// <param name="errorMessage">The error message.</param>
	/// <returns>Returns either true or false.</returns>
	public bool AddBasketItems(ref long? basketNumber, long? customerNumber, string purchaseOrderNumber, string shippingType, string itemNumber, decimal quantity, string quantityUnit, decimal? quantityUnitFactor, long stockNumber, string stockLocationName, List<SerialLotQuantityModel> serialLotQuantityModels, out string errorMessage)
	{
		errorMessage = string.Empty;

		// A ref parameter cannot be used inside a lambda, so the lambdas read and write this local
		// copy instead. It is written back to basketNumber after the call.
		var tempBasketNumber = basketNumber;

		var tempResult = Client.CallServiceMethod
			<AddBasketItemsRequest, AddBasketItemsResponse, IBasket, UpdateBasketResult>(() =>
				{
					// A null serialLotQuantityModels is sent as null, while an empty list is sent
					// as an empty list. Each entry is copied field by field.
					List<SerialLotQuantity> serialLots = null;

					if (serialLotQuantityModels != null)
					{
						serialLots = new List<SerialLotQuantity>();

						foreach (var serialLotData in serialLotQuantityModels)
						{
							var serialLot = new SerialLotQuantity
							{
								SerialLotNumber = serialLotData.SerialLotNumber,
								Deleted = serialLotData.Deleted,
								ExpirationDate = serialLotData.ExpirationDate,
								ManufacturingDate = serialLotData.ManufacturingDate,
								Quantity = serialLotData.Quantity,
							};
							// An entry without a Measurement is sent with Measurement left unset.
							if (serialLotData.Measurement != null)
							{
								serialLot.Measurement = new Measurement
								{
									SalesQuantity = serialLotData.Measurement.SalesQuantity,
									SalesQuantityFactor = serialLotData.Measurement.SalesQuantityFactor,
									StockQuantity = serialLotData.Measurement.StockQuantity,
									Aposinx = serialLotData.Measurement.Aposinx,
									DeliveryQuantity = serialLotData.Measurement.DeliveryQuantity,
									Diameter = serialLotData.Measurement.Diameter,
									Dimension = serialLotData.Measurement.Dimension,
									DimensionType = serialLotData.Measurement.DimensionType,
									Inx = serialLotData.Measurement.Inx,
									ItemNumber = serialLotData.Measurement.ItemNumber,
									Length = serialLotData.Measurement.Length,
									LotNumber = serialLotData.Measurement.LotNumber,
									Thickness = serialLotData.Measurement.Thickness,
									Width = serialLotData.Measurement.Width
								};
							}

							serialLots.Add(serialLot);
						}
					}

					return new AddBasketItemsRequest
					{
						BasketNumber = tempBasketNumber,
						Items = new List<BasketItem>
						{
							new BasketItem
							{
								// Every call adds exactly one item line, and all of the given
								// serial and lot entries are attached to that line.
								ItemNumber = itemNumber,
								Quantity = quantity,
								QuantityUnit = quantityUnit,
								QuantityUnitFactor = quantityUnitFactor,
								StockNumber = stockNumber,
								StockLocationName = stockLocationName,
								SerialLotQuantities = serialLots
							}
						},
						CustomerNumber = customerNumber,
						PurchaseOrderNumber = purchaseOrderNumber,
						ShippingType = shippingType
					};
				}, (request, channel) =>
				{
					return channel.AddBasketItems(request);
				}, (response, r) =>
				{
					r.Success = response.IsSuccessful;
					// A null basket number is sent as is. The number returned by the service then
					// replaces it, for example when a new basket comes back for that customer.
					tempBasketNumber = response.BasketNumber;
				});

		// If the response mapper never ran, basketNumber keeps the value the caller passed in.
		basketNumber = tempBasketNumber;

		errorMessage = tempResult?.ErrorMessage;

		return tempResult?.Success ?? false;
	} // End of the AddBasketItems method

	/// <summary>
	/// Contains some attributes related to the GetBaskets result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class GetBasketsResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets the Baskets.
		/// </summary>
		public List<OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO.Basket> Baskets { get; set; }
	} // End of the GetBasketsResult

	/// <summary>
	/// Contains some attributes related to the GetBasketsResult result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class GetBasketResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets the Basket.
		/// </summary>
		public OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO.Basket Basket { get; set; }

		/// <summary>
		/// Filled from the response's Items collection.
		/// </summary>
		public List<OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO.BasketItem> BasketItems { get; set; }
	} // End of the GetBasketResult

	/// <summary>
	/// Contains some attributes related to the UpdateBasketResult result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class UpdateBasketResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets a value indicating whether success.
		/// </summary>
		public bool Success { get; set; }
	} // End of the UpdateBasketResult

	/// <summary>
	/// Contains some attributes related to the DeleteBasketResult result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class DeleteBasketResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets a value indicating whether success.
		/// </summary>
		public bool Success { get; set; }
	} // End of the DeleteBasketResult

	/// <summary>
	/// Contains some attributes related to the DeleteBasketPositionResult result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class DeleteBasketPositionResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets a value indicating whether success.
		/// </summary>
		public bool Success { get; set; }
	} // End of the DeleteBasketPositionResult

	/// <summary>
	/// Contains some attributes related to the CreateOrderFromBasketResult result.
	/// </summary>
	/// <seealso cref="FunctionResult" />
	public class CreateOrderFromBasketResult : FunctionResult
	{
		/// <summary>
		/// Gets or sets a value indicating whether success.
		/// </summary>
		public bool Success { get; set; }

		/// <summary>
		/// Gets or sets the order number (CustomerOrderNumber).
		/// </summary>
		public long? OrderNumber { get; set; }

		/// <summary>
		/// Gets or sets the delivery note number.
		/// </summary>
		public long? DeliveryNoteNumber { get; set; }
	} // End of the CreateOrderFromBasketResult
} // End of the BasketFunctions
