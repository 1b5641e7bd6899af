/*
 * Checks goods receipt, stock availability, stock information, stock locations, transfers,
 * inventory and stock-summary printing against one ERP data set shared through the class fixture.
 * Tests also reach the rows directly through Data, to add a stock and a location or to read the
 * last print job. QuantitiesOf turns an item's stock quantities into a dictionary keyed by
 * stock/location. Take builds a one-line quick-transfer list from stock 1, and the two transfer
 * tests combine both helpers to check what each booking did to item 1001.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ErpService;
using OBDALIA.Mobile.Auxiliary.UserAuthorization;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.Inventory;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockInformation;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockLocations;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.StockManagement.StockTransfer;
using OBDALIA.Mobile.Data.Functions;
using Xunit;

namespace OBDALIA.Mobile.Tests.Jobs
{
    /// <summary>
    /// Jobs 14–20. The tests share one stand-in, so each works on its own items and locations:
    /// only the transfers move stock (item 1001 and lot CH-3000-B), which no other test reads.
    /// </summary>
    public class StockManagementTests : IClassFixture<ErpFixture>
    {
        /// <summary>
        /// xUnit passes the same fixture to every test in the class, so data changes made here
        /// persist across tests.
        /// </summary>
        private readonly ErpFixture _fixture;

        public StockManagementTests(ErpFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Gives direct access to the rows behind the functions, used to add the rows the cache
        /// test needs and to inspect recorded print jobs.
        /// </summary>
        private ErpData Data => _fixture.Erp.Data;

        private Dictionary<string, decimal> QuantitiesOf(string itemNumber)
        {
            // Keys read like "1/A-01-02"; ToDictionary throws if an item lists the same stock and
            // location twice.
            return _fixture.Functions.StockAvailabilityFunctions.GetItemStockQuantities(itemNumber).ItemStockQuantities.ToDictionary(q => q.StockNumber + "/" + q.StockLocationName, q => q.StockQuantity);
        }

        /// <summary>One item to take from a location of stock 1.</summary>
        private static List<QuickTransferItem> Take(string itemNumber, string sourceLocation, decimal quantity, string lotNumber = null)
        {
            // Without a lot number, SerialLotQuantities stays null; with one, a single lot entry
            // carries the whole quantity. The result is a list so callers can concatenate two of
            // them.
            return new List<QuickTransferItem>
            {
                new QuickTransferItem
                {
                    ItemNumber = itemNumber, SourceStockNumber = 1, SourceStockLocationName = sourceLocation, Quantity = quantity,
                    SerialLotQuantities = lotNumber == null ? null : new List<SerialLotQuantity> { new SerialLotQuantity { SerialLotNumber = lotNumber, Quantity = quantity } }
                }
            };
        }

        [Fact]
        public void GoodsReceived_DeliveryNoteFromPurchaseOrder()
        {
            var goods = _fixture.Functions.GoodsReceivedFunctions;
            var order = goods.GetGoodsReceivedPurchaseOrder(40001);
            Assert.Equal((false, 70001L, "SCHRAUB", 2), (order.IsLocked, order.GoodsReceivedPurchaseOrderData.SupplierNumber, order.GoodsReceivedPurchaseOrderData.SearchCode, order.GoodsReceivedPurchaseOrderData.CountOpenPositions));

            // Creating a delivery note from order 40001 returns the new note 48003 with the
            // order's supplier; the note read back has a header address but no positions yet.
            var created = goods.CreatePurchaseDeliveryNoteFromPurchaseOrder(40001, "LS-2025-0901", new DateTime(2025, 9, 1));
            Assert.Equal((40001L, 70001L, "Schraubenwerk Süd GmbH", 48003L), (created.PurchaseOrderNumber, created.SupplierNumber, created.SupplierName, created.PurchaseDeliveryNoteNumber));
            var note = goods.GetGoodsReceivedNoteData(48003).GoodsReceivedNoteData;
            Assert.Equal(("Künzelsau", 0), (note.Header.Address.City, note.Positions.Count));

            // Note 48001 already holds one position, with quantity 5000 and received quantity 1000
            // on location 101.
            var received = goods.GetGoodsReceivedNoteData(48001).GoodsReceivedNoteData.Positions.Single();
            Assert.Equal(("1000", 5000m, 1000m, 40001L, 101L), (received.ItemNumber, received.Quantity.Value, received.GoodsReceivedQuantity.Value, received.PurchaseOrderNumber.Value, received.StockLocationNumber.Value));
        }

        [Fact]
        public void GoodsReceived_ShowsALockedAndAnUnknownPurchaseOrder()
        {
            var goods = _fixture.Functions.GoodsReceivedFunctions;

            Assert.True(goods.GetGoodsReceivedPurchaseOrder(40003).IsLocked);
            // An unknown order comes back with null data and an error message rather than an
            // exception.
            var unknown = goods.GetGoodsReceivedPurchaseOrder(99999);
            Assert.Null(unknown.GoodsReceivedPurchaseOrderData);
            Assert.NotEmpty(unknown.ErrorMessage);
        }

        [Fact]
        public void Availability_QuantitiesPerLocationAndSerialAndLotChecks()
        {
            var availability = _fixture.Functions.StockAvailabilityFunctions;

            var quantities = availability.GetItemStockQuantities("1000").ItemStockQuantities;
            // Item 1000 has one row per stock and location, in this order, and open purchase and
            // order quantities show only on the default location of stock 1.
            Assert.Equal(new[] { (1L, "A-01-01", 500m, true, 4000m, 40m), (2L, "V-01", 40m, false, 0m, 0m) }, quantities.Select(q => (q.StockNumber, q.StockLocationName, q.StockQuantity, q.IsDefaultStockLocation, q.OpenPurchaseQuantity, q.OpenOrderQuantity)));
            Assert.NotEmpty(availability.GetItemStockQuantities("4711").ErrorMessage);

            // A serial counts as available only at the stock and location given: the same serial
            // is not found at stock 2, V-01.
            Assert.True(availability.ExistsSerialNumber("HP200-0011", "2000", 1, "B-01-01").IsAvailable);
            Assert.False(availability.ExistsSerialNumber("HP200-0011", "2000", 2, "V-01").IsAvailable);
            // Lot availability compares the requested quantity: 120 of CH-3000-A at C-01-01 is
            // available, 121 is not.
            Assert.True(availability.ExistsLotNumber("CH-3000-A", "3000", 1, "C-01-01", 120).IsAvailable);
            Assert.False(availability.ExistsLotNumber("CH-3000-A", "3000", 1, "C-01-01", 121).IsAvailable);
        }

        [Fact]
        public void StockInformation_SerialLotAndStorageLocation()
        {
            var info = _fixture.Functions.StockInformationFunctions;

            Assert.Equal("HT-88121", info.GetSupplierSerialNumber("2000", "HP200-0011").SupplierSerialNumber);
            var lot = info.GetLotInformation("3000", "CH-3000-A").Lot;
            Assert.Equal((3.85m, new DateTime(2027, 1, 15)), (lot.InfoPrice, lot.ExpirationDate.Value.Date));

            // Storing at the suggested location is valid; another location is valid only with a
            // reason such as Full for ignoring the suggestion.
            string suggested = info.GetSuggestedItemStorageStockLocation("1000", 1).SuggestedStockLocationName;
            Assert.Equal("A-01-01", suggested);
            Assert.True(info.CheckStorageStockLocation("1000", 1, suggested, suggested, IgnoreSuggestedStockLocationReason.None, null).IsStockLocationValid);
            Assert.False(info.CheckStorageStockLocation("1000", 1, "A-02-01", suggested, IgnoreSuggestedStockLocationReason.None, null).IsStockLocationValid);
            Assert.True(info.CheckStorageStockLocation("1000", 1, "A-02-01", suggested, IgnoreSuggestedStockLocationReason.Full, null).IsStockLocationValid);
        }

        [Fact]
        public void StockLocations_PropertiesPalletAndLabel()
        {
            var locations = _fixture.Functions.StockLocationFunctions;

            // Values come back in the order the properties were requested: K-01 is a pickup
            // location and not locked.
            var properties = locations.GetStockLocationProperties(1, "K-01", null, StockLocationProperty.IsPickup, StockLocationProperty.IsLocked).LocationProperties;
            Assert.Equal(new[] { true, false }, properties.Select(p => p.Value));
            // The return value reports pickup and the out flag reports availability: K-01 is both,
            // A-01-01 is no pickup location, and the unknown Z-99 is neither.
            Assert.True(locations.GetIsPickupLocation(1, "K-01", null, out bool available) && available);
            Assert.False(locations.GetIsPickupLocation(1, "A-01-01", null, out available));
            Assert.False(locations.GetIsPickupLocation(1, "Z-99", null, out available) || available);

            // Each of the first two texts finds its pallet location; the third finds none and gets
            // an error message.
            Assert.Equal("P-01", locations.GetPalletStockLocation(1, "LKW 4711").StockLocationName);
            Assert.Equal("P-02", locations.GetPalletStockLocation(1, "LKW 4712").StockLocationName);
            Assert.NotEmpty(locations.GetPalletStockLocation(1, "LKW 4713").ErrorMessage);

            // With printer and layout passed as null, the recorded job still names LABEL-01 and a
            // layout, so the nulls are not stored as given.
            Assert.Null(locations.PrintStockLocationLabel(null, null, 1, "K-01").ErrorMessage);
            var job = Data.PrintJobs.Last();
            Assert.Equal(("LABEL-01", "Lagerortetikett", 1L, "K-01"), (job.PrinterName, job.PrintLayout, job.StockNumber.Value, job.StockLocationName));
            Assert.NotEmpty(locations.PrintStockLocationLabel(null, null, 1, "Z-99").ErrorMessage);
        }

        [Fact]
        public void StockLocations_ExistsAnswersAndTheSecondCallComesFromTheCache()
        {
            var locations = _fixture.Functions.StockLocationFunctions;
            // These first answers for stock 3 and Q-01 fill the cache while neither exists in the
            // data.
            Assert.True(locations.ExistsStock(1).IsAvailable);
            Assert.Equal(101L, locations.ExistsStockLocation("A-01-01", null, 1).StockLocationNumber);
            Assert.False(locations.ExistsStock(3).IsAvailable);
            Assert.False(locations.ExistsStockLocation("Q-01", null, 3).IsStockLocationAvailable);

            // Adding the rows only after those lookups is what makes cached and fresh answers
            // differ in the lines below.
            Data.Stocks.Add(new StockRow { StockNumber = 3, Description = "Außenlager", IsActive = true });
            Data.StockLocations.Add(new StockLocationRow { StockLocationNumber = 301, StockNumber = 3, StockLocationName = "Q-01" });

            // The stand-in knows both now (another cache key asks it), the cached answers stay.
            Assert.True(locations.ExistsStockLocation("Q-01", 301, null).IsStockAvailable);
            Assert.False(locations.ExistsStock(3).IsAvailable);
            Assert.False(locations.ExistsStockLocation("Q-01", null, 3).IsStockLocationAvailable);

            // Lookups by the location number alone keep their own entries.
            Assert.Equal(("A-01-01", "A-01-02"), (locations.ExistsStockLocation(null, 101, 1).StockLocationName, locations.ExistsStockLocation(null, 102, 1).StockLocationName));
            // A refused call (no valid session) is not kept for the next caller.
            var refused = new Functions(new ConnectionState("MUELLER", "DEMO", null, "no session", "de")).StockLocationFunctions;
            // Stock 2 is asked through the failing connection first, so its error is the first
            // answer any cache could hold for that key.
            Assert.Equal(FunctionResultType.Error, refused.ExistsStock(2).ResultType);
            Assert.True(locations.ExistsStock(2).IsAvailable);
        }

        [Fact]
        public void StockTransfer_QuickTransferFinishAndCompleteTransfer()
        {
            var transfer = _fixture.Functions.StockTransferFunctions;

            // The first QuickTransfer opens a note; passing its number makes the second call add
            // to that note instead of opening another.
            long note = transfer.QuickTransfer(Take("1001", "A-01-02", 30)).StockTransferNoteNumber.Value;
            Assert.Equal(note, transfer.QuickTransfer(Take("3000", "C-01-01", 20, "CH-3000-B"), note).StockTransferNoteNumber);
            // Quick transfer books the stock off at once: 770 left on A-01-02 means 800 before,
            // less 30.
            Assert.Equal(770m, QuantitiesOf("1001")["1/A-01-02"]);

            var items = transfer.GetQuickTransferItems(note).Items;
            Assert.Equal(new[] { ("1001", (string)null, 30m), ("3000", "CH-3000-B", 20m) }, items.Select(i => (i.ItemNumber, i.SerialLot, i.Quantity)));
            // A line is deleted by its Inx, here the lot line, leaving only item 1001 on the note.
            Assert.Null(transfer.DeleteStockTransferPositions(note, new List<long> { items[1].Inx.Value }).ErrorMessage);
            Assert.Single(transfer.GetQuickTransferItems(note).Items);
            Assert.True(_fixture.Functions.StockAvailabilityFunctions.ExistsLotNumber("CH-3000-B", "3000", 1, "C-01-01", 80).IsAvailable);

            // Finishing sends the note's 30 to V-02 of stock 2; the complete transfer then moves
            // all of A-01-02 to A-02-01 under a number greater than the note's.
            Assert.Null(transfer.FinishQuickTransfer(note, 2, "V-02").ErrorMessage);
            Assert.True(transfer.ExecuteCompleteStockTransfer(1, "A-01-02", 1, "A-02-01").StockTransferNumber > note);

            var after = QuantitiesOf("1001");
            // A-02-01 holds the whole 770, K-01 keeps 50, and the emptied A-01-02 no longer
            // appears in the quantities at all.
            Assert.Equal((770m, 30m, 50m, false), (after["1/A-02-01"], after["2/V-02"], after["1/K-01"], after.ContainsKey("1/A-01-02")));
        }

        [Fact]
        public void StockTransfer_TooLittleStockOpensNoNoteAndBooksNothing()
        {
            var transfer = _fixture.Functions.StockTransferFunctions;

            // Two lines take 30 and 21 from K-01, 51 against 50 in stock, so the whole request
            // fails: no note is opened and K-01 still holds 50.
            var tooMuch = transfer.QuickTransfer(Take("1001", "K-01", 30).Concat(Take("1001", "K-01", 21)).ToList());
            Assert.Contains("Not enough stock", tooMuch.ErrorMessage);
            Assert.Null(tooMuch.StockTransferNoteNumber);
            Assert.Equal(50m, QuantitiesOf("1001")["1/K-01"]);

        }

        [Fact]
        public void Inventory_CountShowsItsDifferenceToThePlannedQuantity()
        {
            var inventory = _fixture.Functions.InventoryFunctions;
            // Each request counts item 1000 at A-01-01 of stock 1 into inventory 1; allowMultiple
            // decides whether a second count of the same line is accepted.
            AddInventoryItemRequest Count(decimal quantity, bool allowMultiple) => new AddInventoryItemRequest { ItemNumber = "1000", StockNumber = 1, StockLocationName = "A-01-01", Quantity = quantity, InventoryNumber = 1, AllowMultipleEntries = allowMultiple };

            var added = inventory.AddInventoryItem(Count(495, false));
            Assert.Equal((1L, 495m), (added.InventoryNumber.Value, added.SumItemQuantity));
            var line = inventory.GetInventoryItems(1).Items.Single(i => i.ItemNumber == "1000");
            // Planned 500 against counted 495 gives a difference of 495 − 500 = −5.
            Assert.Equal((500m, 495m, -5m, 101L), (line.PlannedQuantity.Value, line.ActualQuantity.Value, line.DifferenceQuantity.Value, line.StockLocationNumber.Value));

            // Without AllowMultipleEntries, a second count is refused; with it, the 5 is added to
            // make 500 and the difference drops to 0.
            Assert.Contains("counted already", inventory.AddInventoryItem(Count(5, false)).ErrorMessage);
            Assert.Equal(500m, inventory.AddInventoryItem(Count(5, true)).SumItemQuantity);
            Assert.Equal(0m, inventory.GetInventoryItems(1).Items.Single(i => i.ItemNumber == "1000").DifferenceQuantity);
            // An unknown inventory gives null Items, not an empty list.
            Assert.Null(inventory.GetInventoryItems(99).Items);
        }

        [Fact]
        public void StockSummary_PrintReportsThePrintJob()
        {
            var stock = _fixture.Functions.StockFunctions;

            // The recorded job keeps the printer, layout and stock given, plus the connection's
            // user name.
            Assert.Null(stock.PrintStockSummary("LABEL-02", "Bestandsliste kompakt", 2, null).ErrorMessage);
            var job = Data.PrintJobs.Last();
            Assert.Equal(("LABEL-02", "Bestandsliste kompakt", 2L, "MUELLER"), (job.PrinterName, job.PrintLayout, job.StockNumber.Value, job.UserName));

            // A print for unknown stock 99 fails and must not add a job, which the unchanged count
            // checks.
            int jobs = Data.PrintJobs.Count;
            Assert.NotEmpty(stock.PrintStockSummary(null, null, 99, null).ErrorMessage);
            Assert.Equal(jobs, Data.PrintJobs.Count);
        }
    }
}
