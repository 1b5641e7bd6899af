// Stand-in for the ERP web service: IBasket (baskets of a customer, their items, and orders made
// from them).
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Customers.DTO;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.Basket.DTO;

namespace ErpService.Services;

public class BasketService : ServiceBase, IBasket
{
    /// <summary>The headers of the customer's baskets (possibly none); an unknown customer is an error.</summary>
    public GetBasketsResponse GetBaskets(GetBasketsRequest request)
    {
        GetBasketsResponse response = new GetBasketsResponse();
        if (FindCustomer(request.CustomerNumber) == null)
            return Fail(response, "Customer " + request.CustomerNumber + " not found.");

        response.Baskets = Data.Baskets.Where(b => b.CustomerNumber == request.CustomerNumber).Select(ToDto).ToList();
        return response;
    }

    public GetBasketResponse GetBasket(GetBasketRequest request)
    {
        GetBasketResponse response = new GetBasketResponse();
        BasketRow basket = FindBasket(request.BasketNumber);
        if (basket == null)
            return Fail(response, NotFound(request.BasketNumber));

        response.Basket = ToDto(basket);
        response.Customer = Copy<Customer>(FindCustomer(basket.CustomerNumber));
        response.Items = ItemsOf(basket).Select(ToDto).ToList();
        return response;
    }

    /// <summary>Sets customer, delivery date, shipping type and purchase order number as given.</summary>
    public UpdateBasketResponse UpdateBasket(UpdateBasketRequest request)
    {
        UpdateBasketResponse response = new UpdateBasketResponse();
        BasketRow basket = FindBasket(request.BasketNumber);
        if (basket == null)
            return Fail(response, NotFound(request.BasketNumber));
        if (FindCustomer(request.CustomerNumber) == null)
            return Fail(response, "Customer " + request.CustomerNumber + " not found.");

        basket.CustomerNumber = request.CustomerNumber.Value;
        basket.DeliveryDate = request.DeliveryDate;
        basket.ShippingType = request.ShippingType;
        basket.PurchaseOrderNumber = request.PurchaseOrderNumber;
        return response;
    }

    /// <summary>
    /// Adds the items to the given basket of the customer, or to a new one when no number is given.
    /// Every item must exist with a positive quantity in its base unit (the default) or one of its
    /// packaging units. Purchase order number and shipping type, when given, go into the header.
    /// </summary>
    public AddBasketItemsResponse AddBasketItems(AddBasketItemsRequest request)
    {
        AddBasketItemsResponse response = new AddBasketItemsResponse();
        if (FindCustomer(request.CustomerNumber) == null)
            return Fail(response, "Customer " + request.CustomerNumber + " not found.");
        BasketRow basket = null;
        if (request.BasketNumber != null)
        {
            basket = FindBasket(request.BasketNumber);
            if (basket == null)
                return Fail(response, NotFound(request.BasketNumber));
            if (basket.CustomerNumber != request.CustomerNumber)
                return Fail(response, "Basket " + basket.BasketNumber + " belongs to customer " + basket.CustomerNumber + ".");
        }
        if (request.Items == null || request.Items.Count == 0)
            return Fail(response, "No items given.");
        foreach (BasketItem item in request.Items)
        {
            ItemRow row = Data.FindItem(item.ItemNumber);
            if (row == null)
                return Fail(response, "Item " + item.ItemNumber + " not found.");
            if (item.Quantity <= 0)
                return Fail(response, "Quantity " + item.Quantity + " of item " + row.ItemNumber + " is not valid.");
            if (Data.UnitFactor(row, item.QuantityUnit) == null)
                return Fail(response, "Item " + row.ItemNumber + " has no quantity unit " + item.QuantityUnit + ".");
        }

        if (basket == null)
        {
            basket = new BasketRow { BasketNumber = ErpData.NextNumber(Data.Baskets.Select(b => b.BasketNumber)), CustomerNumber = request.CustomerNumber.Value };
            Data.Baskets.Add(basket);
        }
        basket.PurchaseOrderNumber = request.PurchaseOrderNumber ?? basket.PurchaseOrderNumber;
        basket.ShippingType = request.ShippingType ?? basket.ShippingType;

        List<BasketItemRow> added = new List<BasketItemRow>();
        foreach (BasketItem item in request.Items)
        {
            ItemRow row = Data.FindItem(item.ItemNumber);
            string unit = string.IsNullOrEmpty(item.QuantityUnit) ? row.QuantityUnit : item.QuantityUnit;
            BasketItemRow line = new BasketItemRow
            {
                Inx = ErpData.NextNumber(Data.BasketItems.Select(i => i.Inx)),
                BasketNumber = basket.BasketNumber,
                ItemNumber = row.ItemNumber,
                Quantity = item.Quantity,
                QuantityUnit = unit,
                QuantityUnitFactor = item.QuantityUnitFactor ?? Data.UnitFactor(row, unit),
                StockNumber = item.StockNumber,
                StockLocationName = item.StockLocationName,
                SerialLotQuantities = item.SerialLotQuantities
            };
            Data.BasketItems.Add(line);
            added.Add(line);
        }

        response.BasketNumber = basket.BasketNumber;
        response.Items = added.Select(ToDto).ToList();
        response.FollowUpItems = new List<BasketItem>();
        return response;
    }

    /// <summary>
    /// Turns the basket's items into a new order (or adds them to the given order of the same
    /// customer) and removes the basket. Values not given in the request come from the basket.
    /// With CreateConsignmentNote a consignment note, else with CreateDeliveryNote a delivery note
    /// is made for the order.
    /// </summary>
    public CreateOrderFromBasketResponse CreateOrderFromBasket(CreateOrderFromBasketRequest request)
    {
        CreateOrderFromBasketResponse response = new CreateOrderFromBasketResponse();
        BasketRow basket = FindBasket(request.BasketNumber);
        if (basket == null)
            return Fail(response, NotFound(request.BasketNumber));
        List<BasketItemRow> items = ItemsOf(basket).ToList();
        if (items.Count == 0)
            return Fail(response, "Basket " + basket.BasketNumber + " has no items.");
        CustomerRow customer = FindCustomer(request.CustomerNumber ?? basket.CustomerNumber);
        if (customer == null)
            return Fail(response, "Customer " + request.CustomerNumber + " not found.");

        OrderRow order;
        if (request.OrderNumber != null)
        {
            order = Data.Orders.FirstOrDefault(o => o.OrderNumber == request.OrderNumber);
            if (order == null)
                return Fail(response, "Order " + request.OrderNumber + " not found.");
            if (order.CustomerNumber != customer.CustomerNumber)
                return Fail(response, "Order " + order.OrderNumber + " belongs to customer " + order.CustomerNumber + ".");
        }
        else
        {
            order = Copy<OrderRow>(customer);
            order.OrderNumber = ErpData.NextNumber(Data.Orders.Select(o => o.OrderNumber));
            order.OrderIndex = ErpData.NextNumber(Data.Orders.Select(o => o.OrderIndex));
            order.Keyword = request.Keyword;
            order.Category = request.Category;
            order.DeliveryDate = request.DeliveryDate ?? basket.DeliveryDate;
            order.DeliveryTerms = request.DeliveryTerms;
            order.PaymentTerms = request.PaymentTerms;
            order.ShippingType = request.ShippingType ?? basket.ShippingType;
            order.PurchaseOrderNumber = request.PurchaseOrderNumber ?? basket.PurchaseOrderNumber;
            Data.Orders.Add(order);
        }
        foreach (BasketItemRow item in items)
            Data.OrderItems.Add(new OrderItemRow { OrderNumber = order.OrderNumber, ItemNumber = item.ItemNumber, Quantity = item.Quantity, QuantityUnit = item.QuantityUnit, StockNumber = item.StockNumber });
        Data.BasketItems.RemoveAll(i => i.BasketNumber == basket.BasketNumber);
        Data.Baskets.Remove(basket);

        response.OrderNumber = order.OrderNumber;
        if (request.CreateConsignmentNote || request.CreateDeliveryNote)
        {
            DeliveryNoteRow note = new DeliveryNoteRow
            {
                DeliveryNoteNumber = ErpData.NextNumber(Data.DeliveryNotes.Select(n => n.DeliveryNoteNumber)),
                CustomerNumber = customer.CustomerNumber,
                OrderNumber = order.OrderNumber,
                IsConsignmentNote = request.CreateConsignmentNote
            };
            Data.DeliveryNotes.Add(note);
            response.DeliveryNoteNumber = note.DeliveryNoteNumber;
            response.IsConsignmentNote = note.IsConsignmentNote;
        }
        return response;
    }

    /// <summary>Without ItemIndexes the whole basket goes; with them only those lines of it.</summary>
    public DeleteBasketResponse DeleteBasket(DeleteBasketRequest request)
    {
        DeleteBasketResponse response = new DeleteBasketResponse();
        BasketRow basket = FindBasket(request.BasketNumber);
        if (basket == null)
            return Fail(response, NotFound(request.BasketNumber));

        if (request.ItemIndexes == null)
        {
            Data.BasketItems.RemoveAll(i => i.BasketNumber == basket.BasketNumber);
            Data.Baskets.Remove(basket);
            return response;
        }
        foreach (long inx in request.ItemIndexes)
        {
            if (!ItemsOf(basket).Any(i => i.Inx == inx))
                return Fail(response, "Basket " + basket.BasketNumber + " has no item " + inx + ".");
        }
        Data.BasketItems.RemoveAll(i => i.BasketNumber == basket.BasketNumber && request.ItemIndexes.Contains(i.Inx));
        return response;
    }

    private static string NotFound(long? basketNumber)
    {
        return "Basket " + basketNumber + " not found.";
    }

    private BasketRow FindBasket(long? basketNumber)
    {
        return Data.Baskets.FirstOrDefault(b => b.BasketNumber == basketNumber);
    }

    private CustomerRow FindCustomer(long? customerNumber)
    {
        return Data.Customers.FirstOrDefault(c => c.CustomerNumber == customerNumber);
    }

    private IEnumerable<BasketItemRow> ItemsOf(BasketRow basket)
    {
        return Data.BasketItems.Where(i => i.BasketNumber == basket.BasketNumber);
    }

    /// <summary>The header with the customer's search key and address.</summary>
    private Basket ToDto(BasketRow row)
    {
        Basket basket = Copy<Basket>(FindCustomer(row.CustomerNumber));
        basket.BasketNumber = row.BasketNumber;
        basket.DeliveryDate = row.DeliveryDate;
        basket.ShippingType = row.ShippingType;
        basket.PurchaseOrderNumber = row.PurchaseOrderNumber;
        return basket;
    }

    private BasketItem ToDto(BasketItemRow row)
    {
        BasketItem item = Copy<BasketItem>(row);
        item.ItemDescription1 = Data.FindItem(row.ItemNumber)?.ItemName;
        return item;
    }
}
