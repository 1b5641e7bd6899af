/*
 * Runs the order-processing jobs against the fixture's ERP service. These are baskets and orders,
 * order search, picking a delivery proposal into notes, shipments, purchase orders and purchase
 * delivery notes. Helpers wrap the long BasketFunctions signatures and assert success inside them,
 * so a refused setup step stops a test with the ERP's error text. The whole class shares one ERP
 * data set, so each test works on its own customer and documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseDeliveryNotes.DTO;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.OrderProcessing.PurchaseOrders;
using OBDALIA.Mobile.Data.Functions;
using OBDALIA.Mobile.Data.Functions.OrderProcessing;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket;
using Xunit;

namespace OBDALIA.Mobile.Tests.Jobs
{
    /// <summary>Jobs 8-13. The tests share one stand-in, so each keeps to its own documents.</summary>
    public class OrderProcessingTests : IClassFixture<ErpFixture>
    {
        private readonly ErpFixture _fixture;

        public OrderProcessingTests(ErpFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The short accessors read through the fixture on each use, so every call goes through the
        /// fixture's logged-in functions.
        /// </summary>
        private Functions F => _fixture.Functions;
        private BasketFunctions B => _fixture.Functions.BasketFunctions;

        /// <summary>
        /// Adds one line with fixed values for the arguments the tests do not vary. A null basket
        /// starts a new one and receives its number; an existing number adds to that basket.
        /// </summary>
        private bool Add(ref long? basket, long customer, string item, decimal quantity, string unit, out string error, List<SerialLotQuantityModel> serials = null)
        {
            return B.AddBasketItems(ref basket, customer, null, "SP", item, quantity, unit, null, 1, "A-01-01", serials, out error);
        }

        /// <summary>
        /// Creates a new basket with five units of one item and fails the test with the ERP's
        /// message if that is refused.
        /// </summary>
        private long NewBasket(long customer, string item)
        {
            long? basket = null;
            Assert.True(Add(ref basket, customer, item, 5, null, out string error), error);
            return basket.Value;
        }

        /// <summary>
        /// Turns a basket into an order, returning a delivery note number through note when
        /// deliveryNote is set; a refusal fails the test with its error.
        /// </summary>
        private long? Order(long basket, long customer, bool deliveryNote, out long? note, string purchaseOrderNumber = null)
        {
            var model = new CreateDocumentModel { BasketNumber = basket, CustomerNumber = customer, PurchaseOrderNumber = purchaseOrderNumber };
            Assert.True(B.CreateOrderFromBasket(model, deliveryNote, false, out long? order, out note, out string error), error);
            return order;
        }

        /// <summary>
        /// Compares the exact message, so these tests pin the ERP's wording.
        /// </summary>
        private static void Refused(string message, FunctionResult result) => Assert.Equal(message, result.ErrorMessage);

        private static List<PurchaseDeliveryNoteItem> Lines(params PurchaseDeliveryNoteItem[] items) => items.ToList();
        /// <summary>
        /// Reads the delivery-note positions the ERP derives from a purchase order, used to check
        /// quantities after changes.
        /// </summary>
        private List<PurchaseDeliveryNotePosition> Positions(long purchaseOrder) =>
            F.PurchaseOrderFunctions.GetPurchaseDeliveryNotePositionsFromPurchaseOrder(purchaseOrder).PurchaseDeliveryNotePositionData.PurchaseDeliveryNotePositions;

        [Fact]
        public void Job8_Basket_AddListReadUpdateDeleteAndOrder()
        {
            long? number = null;
            // Passing the returned number again must add to the same basket, so same stays equal
            // to number.
            Assert.True(Add(ref number, 10003, "1000", 2, "KRT", out string error));
            long? same = number;
            var serials = new List<SerialLotQuantityModel> { new SerialLotQuantityModel { SerialLotNumber = "HP200-0011", Quantity = 1 } };
            Assert.True(Add(ref same, 10003, "2000", 1, null, out error, serials));
            Assert.Equal(number, same);
            Assert.Contains(B.GetBaskets(10003, out error).Baskets, b => b.BasketNumber == number && b.Name1 == "Alpine Technik AG");

            BasketModel basket = B.GetBasket(number.Value, out error);
            // A line added without a unit comes back with Stk.
            Assert.Equal(new[] { ("1000", 2m, "KRT"), ("2000", 1m, "Stk") }, basket.Items.Select(i => (i.ItemNumber, i.Quantity, i.QuantityUnit)));
            // GetBasket leaves the serial/lot entries out of BasketItemModel; the ERP has them.
            Assert.Equal("HP200-0011", _fixture.Erp.Data.BasketItems.Single(i => i.ItemNumber == "2000").SerialLotQuantities.Single().SerialLotNumber);

            basket.DeliveryDate = new DateTime(2025, 9, 1);
            basket.PurchaseOrderNumber = "PO-B";
            Assert.True(B.UpdateBasket(basket, out error));
            // Items[1].Inx identifies the second line; after deleting it only item 1000 remains,
            // next to the updated header fields.
            Assert.True(B.DeleteBasketPosition(number.Value, basket.Items[1].Inx.Value, out error));
            basket = B.GetBasket(number.Value, out error);
            Assert.Equal((new DateTime(2025, 9, 1), "PO-B", "1000"), (basket.DeliveryDate.Value, basket.PurchaseOrderNumber, basket.Items.Single().ItemNumber));

            // An order without a delivery note gives an order number and no note, and it uses up
            // the basket so it can no longer be read. With a delivery note a new, different order
            // and a note come back.
            long? order = Order(number.Value, 10003, false, out long? note);
            Assert.Equal((true, (long?)null), (order != null, note));
            Assert.Null(B.GetBasket(number.Value, out _));
            Assert.NotEqual(order, Order(NewBasket(10003, "1001"), 10003, true, out note));
            Assert.NotNull(note);

            long third = NewBasket(10003, "1001");
            Assert.True(B.DeleteBasket(third, out error));
            // A second delete of the same basket fails, and the message names the basket number.
            Assert.False(B.DeleteBasket(third, out error));
            Assert.Equal("Basket " + third + " not found.", error);
        }

        [Fact]
        public void Job9_SearchOrders_FindsTheOrderOfTheBasketByTextAndNumber()
        {
            // The order carries a purchase order number unique to this test, and the lower-case
            // search text must still find exactly this order.
            long? order = Order(NewBasket(10002, "1001"), 10002, false, out _, "PO-SUCHE-9");
            var byText = F.OrderFunctions.SearchOrders("po-suche-9", null, out string error);
            Assert.Equal((order.Value, order.Value), (byText.Orders.Single().OrderNumber, byText.Order.OrderNumber));
            var byNumber = F.OrderFunctions.SearchOrders(null, order, out error);
            Assert.Equal(("Bauhof Schmidt KG", "PO-SUCHE-9"), (byNumber.Order.Name1, byNumber.Order.PurchaseOrderNumber));

            // When the text matches several orders, Orders lists them and Order stays null; with
            // no match Orders is null and error names the text.
            var several = F.OrderFunctions.SearchOrders("PO-471", null, out error);
            Assert.Equal((2, true), (several.Orders.Count, several.Order == null));
            Assert.Null(F.OrderFunctions.SearchOrders("gibt es nicht", null, out error).Orders);
            Assert.Equal("No order found for 'gibt es nicht'.", error);
        }

        [Fact]
        public void Job10_Picking_ProposalPickedPackedAndTurnedIntoANote()
        {
            var c = F.ConsignmentFunctions;
            // With null as the second argument the next proposal is 60001 and not order-specific;
            // passing 2 yields 60002 instead.
            var next = c.GetNextDeliveryProposal(1, null);
            Assert.Equal((60001L, false), (next.DeliveryProposalNumber.Value, next.IsOrderSpecific));
            Assert.Equal(60002L, c.GetNextDeliveryProposal(1, 2).DeliveryProposalNumber);

            var proposal = c.GetDeliveryProposal(60001);
            // Each tuple is the item, its open quantity and the number of orders behind it.
            Assert.Equal(new[] { ("1000", 100m, 2), ("1001", 200m, 1) }, proposal.Items.Select(i => (i.ItemNumber, i.OpenQuantity, i.OrderNumbers.Count)));
            Assert.Null(proposal.StockTransferNoteNumber);

            // The first pick of 70 opens a stock transfer note and leaves 30 open. The second pick
            // of the remaining 30 goes onto the pallet line from AddEmptiesToPackingList and must
            // reuse the same note, after which nothing is open.
            long? transferNote = c.AddDeliveryProposalPickedItem(60001, "1000", 70, "Stk", 1, "A-01-01", null, null, false).StockTransferNoteNumber;
            Assert.Equal(30m, c.GetOpenDeliveryProposalItemQuantity(60001, "1000").OpenQuantity);
            long pallet = c.AddEmptiesToPackingList(60001, "9000").AddedItems.Single().Inx.Value;
            Assert.Equal(transferNote, c.AddDeliveryProposalPickedItem(60001, "1000", 30, "Stk", 1, "A-01-01", null, pallet, false).StockTransferNoteNumber);
            Assert.Equal(0m, c.GetOpenDeliveryProposalItemQuantity(60001, "1000").OpenQuantity);

            proposal = c.GetDeliveryProposal(60001);
            Assert.Equal(transferNote, proposal.StockTransferNoteNumber);
            // The pallet's entry records only the 30 picked onto it, not the whole 100.
            Assert.Equal(30m, proposal.PackingEmptiesItems.Single().PackingEmptiesItemEntries.Single().Quantity);
            Assert.Equal(new[] { 50001L, 50002L }, c.GetOrderInfo(60001, "1000", 1).Orders.Select(o => o.OrderNumber));

            // The three named parameters are bound from the arguments that follow; summing both
            // picks of item 1000 gives 100, and the info text joins the selected columns with
            // spaces.
            const string statement = "SELECT ItemNumber, SUM(Quantity), QuantityUnit FROM PickedItems WHERE DeliveryProposalNumber = @DeliveryProposalNumber"
                + " AND ItemNumber = @ItemNumber AND StockTransferNoteNumber = @StockTransferNoteNumber GROUP BY ItemNumber, QuantityUnit";
            Assert.Equal("1000 100 Stk", c.GetConsignmentInfoBySql(statement, 60001, "1000", transferNote).InfoText);

            // Making notes from the proposal creates a delivery note numbered above 80001, not a
            // consignment note, and removes the proposal, so reading it again is refused.
            var notes = c.CreateNotesFromDeliveryProposal(60001);
            Assert.Equal((true, false), (notes.NoteNumber > 80001, notes.IsConsignmentNote));
            Refused("Delivery proposal 60001 not found.", c.GetDeliveryProposal(60001));
        }

        [Fact]
        public void Job11_Shipment_ForADeliveryNoteOnce()
        {
            // A delivery note gets only one shipment, with labels printed at creation. A second
            // attempt is refused naming the existing shipment, and an unknown note yields no
            // shipment number.
            var shipment = F.ShipmentFunctions.CreateNewShipment(80001);
            Assert.Equal((true, true, "LABEL-01"), (shipment.ShipmentNumber != null, shipment.ShippingLabelsPrinted, shipment.ShippingLabelsPrinterName));
            Refused("Delivery note 80001 is shipped with shipment " + shipment.ShipmentNumber + " already.", F.ShipmentFunctions.CreateNewShipment(80001));
            var unknown = F.ShipmentFunctions.CreateNewShipment(99999);
            Assert.Equal(("Delivery note 99999 not found.", (long?)null), (unknown.ErrorMessage, unknown.ShipmentNumber));
        }

        [Fact]
        public void Job12_PurchaseOrders_ListCheckReceiveAndFinish()
        {
            var p = F.PurchaseOrderFunctions;
            // Orders can be filtered by item in the first argument or by supplier number in the
            // second; an unknown item is refused rather than giving an empty list.
            Assert.Equal(new long?[] { 40002 }, p.GetPurchaseOrders("2000", null, null).PurchaseOrders.Select(o => o.PurchaseOrderNumber));
            Assert.Equal(new long?[] { 40001, 40003 }, p.GetPurchaseOrders(null, 70001, null).PurchaseOrders.Select(o => o.PurchaseOrderNumber));
            Refused("Item 4711 not found.", p.GetPurchaseOrders("4711", null, null));
            Assert.Equal((true, false), (p.GetIsPurchaseOrderNumberValid(40002).IsValid, p.GetIsPurchaseOrderNumberValid(49999).IsValid));
            // An unlocked purchase order yields no error, while one locked by another user is
            // refused with that user's name.
            Assert.Null(p.GetIsPurchaseOrderLocked(40002).ErrorMessage);
            Refused("Purchase order 40003 is locked by user SYSADM.", p.GetIsPurchaseOrderLocked(40003));

            // Each position gives the item, its quantity and the customer's first name line, which
            // is null for the line without a customer.
            Assert.Equal(new[] { ("2000", 2m, "Alpine Technik AG"), ("3000", 400m, null) }, Positions(40002).Select(x => (x.ItemNumber, x.Quantity.Value, x.CustomerName1)));
            var note = p.CreatePurchaseDeliveryNoteFromPurchaseOrder(40002, new DateTime(2025, 6, 30), "LS-1");
            Assert.Equal((70002L, "Hydrotec AG", true), (note.SupplierNumber.Value, note.SupplierName, note.PurchaseDeliveryNoteNumber != null));

            // A list containing an unknown number is refused, and 40002 from that list stays open,
            // as the following count shows; finishing 40002 alone then empties the supplier's open
            // list.
            Refused("Purchase order 49999 not found.", p.FinishPurchaseOrders(new List<long> { 40002, 49999 }));
            Assert.Single(p.GetPurchaseOrders(null, 70002, null).PurchaseOrders);
            Assert.Null(p.FinishPurchaseOrders(new List<long> { 40002 }).ErrorMessage);
            Assert.Empty(p.GetPurchaseOrders(null, 70002, null).PurchaseOrders);
        }

        [Fact]
        public void Job13_PurchaseDeliveryNotes_CheckAddChangeAndFinish()
        {
            var d = F.PurchaseDeliveryNoteFunctions;
            Assert.Equal((true, false), (d.GetIsPurchaseDeliveryNoteNumberValid(48001).IsValid, d.GetIsPurchaseDeliveryNoteNumberValid(49999).IsValid));
            Assert.Null(d.GetIsPurchaseDeliveryNoteLocked(48001).ErrorMessage);
            Refused("Purchase delivery note 48002 is locked by user SYSADM.", d.GetIsPurchaseDeliveryNoteLocked(48002));

            // PrintItemLabelCount makes the add also queue a label job; LabelTanInx on the result
            // is that job's number, and its label count is 2.
            var added = d.AddNewPurchaseDeliveryNoteItem(48001, Lines(new PurchaseDeliveryNoteItem { ItemNumber = "3000", StockNumber = 1, Quantity = 50, PrintItemLabelCount = 2 }));
            Assert.Equal(2, _fixture.Erp.Data.PrintJobs.Single(j => j.JobNumber == added.LabelTanInx).CountLabels);

            // One line carries Weposinx 1 with item, quantity and unit, and the other Beposinx 2
            // with a quantity only. The 12 KRT come back as 1200, which is 100 per KRT in this
            // data.
            var change = Lines(new PurchaseDeliveryNoteItem { Weposinx = 1, ItemNumber = "1000", Quantity = 12, QuantityUnit = "KRT" }, new PurchaseDeliveryNoteItem { Beposinx = 2, Quantity = 500 });
            Assert.True(d.AddOrUpdatePurchaseDeliveryNoteItem(48001, change).AddOrUpdateSuccess);
            Assert.Equal(new decimal?[] { 1200, 500 }, Positions(40001).Select(x => x.PurchaseDeliveryNotePosQuantity));
            // A Beposinx the purchase order does not have is refused, naming the order and the
            // position.
            Refused("Purchase order 40001 has no position 4.", d.AddOrUpdatePurchaseDeliveryNoteItem(48001, Lines(new PurchaseDeliveryNoteItem { Beposinx = 4, Quantity = 1 })));

            // Once the note is finished, the same change is refused with AddOrUpdateSuccess false
            // and a message.
            Assert.True(d.FinishPurchaseDeliveryNote(48001, new List<PurchaseDeliveryNoteItem>()).FinishSuccess);
            var late = d.AddOrUpdatePurchaseDeliveryNoteItem(48001, change);
            Assert.Equal((false, "Purchase delivery note 48001 is finished."), (late.AddOrUpdateSuccess, late.ErrorMessage));
        }
    }
}
