/*
 * Covers master-data calls against the fixture's ERP service. It tests global localisation and
 * select lists, reached both directly and through an IHtmlHelper extension, then stored settings,
 * item search and barcodes, customer search and item label printing. The IHtmlHelper is a
 * DispatchProxy that answers only ViewContext. That is enough for GlobalFunctions() to find the
 * functions object stored on the HttpContext. Tests that add ERP data, such as barcodes, assert
 * only on values they add themselves or that the seed data fixes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.ConnectionModels.Models.Areas.Administration.Settings;
using OBDALIA.Mobile.ConnectionModels.Models.Global;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Customers;
using OBDALIA.Mobile.ViewModels.Models.MasterData.Items;
using WELROFEN.Translation;
using Xunit;

namespace OBDALIA.Mobile.Tests.Jobs
{
    public class MasterDataTests : IClassFixture<ErpFixture>
    {
        private readonly ErpFixture _fixture;

        public MasterDataTests(ErpFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void GlobalFunctions_LocaliseAndSelectLists()
        {
            var context = new DefaultHttpContext();
            context.SetFunctions(_fixture.Functions);
            // DispatchProxy.Create builds an IHtmlHelper whose every call goes to
            // HtmlHelperProxy.Invoke; casting through object reaches the proxy instance and its
            // ViewContext field.
            var helper = DispatchProxy.Create<IHtmlHelper, HtmlHelperProxy>();
            ((HtmlHelperProxy)(object)helper).ViewContext = new ViewContext { HttpContext = context };
            var global = _fixture.Functions.GlobalFunctions;
            var english = new LocalisationParameter { Language = Language.English };

            // GlobalFunctions() on the helper must return the very instance held by the functions
            // set on the context.
            Assert.Same(global, helper.GlobalFunctions());
            Assert.Equal("Item information", helper.GlobalFunctions().Localise(11913, english).Text);
            // Localise has no text for 11938, while Translate still returns an English text for
            // it; with null localisation parameters Translate yields the text passed in.
            Assert.Null(helper.GlobalFunctions().Localise(11938, english).Text);
            Assert.Equal("Item information", Cache.Current.Translate(global, 11913, "x", english));
            Assert.Equal("Single stock transfers", Cache.Current.Translate(global, 11938, "x", english));
            Assert.Equal("Warenkorb", Cache.Current.Translate(global, 1, "Warenkorb", null));

            // Without the empty entry the list holds only the payment condition codes. With it, an
            // extra first item has empty text and a null value, which shifts the real entries by
            // one.
            var plain = global.GetSelectList(SelectListType.PaymentCondition, false).SelectList;
            Assert.Equal(new[] { "30N", "10S2" }, plain.Select(i => i.Value));
            var withEmpty = helper.GlobalFunctions().GetSelectList(SelectListType.PaymentCondition, true).SelectList.Cast<SelectListItem>().ToList();
            Assert.Equal(("", null, "30 Tage netto"), (withEmpty[0].Text, withEmpty[0].Value, withEmpty[1].Text));
            // SelectListType.Undefined yields a null list rather than an empty one.
            Assert.Null(global.GetSelectList(SelectListType.Undefined, true).SelectList);
            // A SOAP host's XML data contract serializer writes the request too.
            new DataContractSerializer(typeof(GetSelectListRequest)).WriteObject(Stream.Null, new GetSelectListRequest { Type = SelectListType.PaymentCondition });
        }

        [Fact]
        public void SettingsFunctions_StoresDefaultsThatGetSettingsReturns()
        {
            var settings = _fixture.Functions.SettingsFunctions;

            // A setting with an empty key makes InitDefaultSettings return false. Afterwards the
            // page size reads 20, while the printer key is expected to keep LABEL-01 although
            // LABEL-02 was passed.
            Assert.True(settings.InitDefaultSettings(new List<Setting> { new Setting { Key = "Mobile.PageSize", Value = "20" }, new Setting { Key = "Mobile.LabelPrinter", Value = "LABEL-02" } }));
            Assert.False(settings.InitDefaultSettings(new List<Setting> { new Setting { Key = "", Value = "1" } }));

            var stored = settings.GetSettings().ToDictionary(s => s.Key, s => s.Value);
            Assert.Equal("20", stored["Mobile.PageSize"]);
            Assert.Equal("LABEL-01", stored["Mobile.LabelPrinter"]);
        }

        [Fact]
        public void ItemsFunctions_SearchDataUnitsAndBarcodes()
        {
            var items = _fixture.Functions.ItemsFunctions;

            // A barcode as the first argument finds exactly one item, text as the second can match
            // several, and an unknown barcode comes back with an error message.
            Assert.Equal("1000", items.SearchItems("4006381333931", null).Items.Single().ItemNumber);
            Assert.Contains(items.SearchItems(null, "100").Items, i => i.ItemNumber == "1001");
            Assert.NotEmpty(items.SearchItems("0000000000000", null).ErrorMessage);
            Assert.Equal("9000", items.SearchEmptiesItems().Items.Single().ItemNumber);
            Assert.Equal("l", items.GetItemData("3000").ItemData.QuantityUnit);
            Assert.True(items.GetIsItemNumberValid("1001").ItemNumberValid);
            Assert.False(items.GetIsItemNumberValid("4711").ItemNumberValid);
            Assert.True(items.GetIsEndProduct("2000").IsEndProduct);
            Assert.False(items.GetIsEndProduct("1000").IsEndProduct);

            // Packaging units come back in the order KRT, then PAL; the error out value is not
            // checked here.
            var units = items.GetPackagingUnits(new ItemPackagingUnitsModel { ItemNumber = "1000" }, out string error);
            Assert.Equal(new[] { "KRT", "PAL" }, units.PackagingUnits.Select(u => u.PackagingUnit));

            // The barcode round trip adds a code, finds the item by it, deletes it by its Inx and
            // checks it is gone, so the added code does not stay in the shared data.
            Assert.Empty(items.AddItemBarcode("1001", "4006381399999", "Stk", 70001).ErrorMessage ?? "");
            var added = items.GetItemBarcodes("1001").Barcodes.Single(b => b.Barcode == "4006381399999");
            Assert.Equal("1001", items.SearchItems("4006381399999", null).Items.Single().ItemNumber);
            Assert.True(items.DeleteItemBarcode(added.Inx).Successful);
            Assert.DoesNotContain(items.GetItemBarcodes("1001").Barcodes, b => b.Barcode == "4006381399999");
        }

        [Fact]
        public void CustomersFunctions_SearchByTextAndNumber()
        {
            var customers = _fixture.Functions.CustomersFunctions;

            // A search key matches by text; a customer number fills SearchedCustomer instead, and
            // an unknown number leaves it null with the message in error.
            var byText = customers.SearchCustomers(new SearchCustomerModel { SearchKey = "BAU" }, out string error);
            Assert.Equal(10002, byText.Customers.Single().CustomerNumber);
            var byNumber = customers.SearchCustomers(new SearchCustomerModel { CustomerNumber = 10003 }, out error);
            Assert.Equal(("ALPINE", "Zürich"), (byNumber.SearchedCustomer.SearchKey, byNumber.SearchedCustomer.City));

            var unknown = customers.SearchCustomers(new SearchCustomerModel { CustomerNumber = 99999 }, out error);
            Assert.Null(unknown.SearchedCustomer);
            Assert.NotEmpty(error);
        }

        [Fact]
        public void PrintFunctions_PrintsItemLabelsOfKnownItems()
        {
            var printed = _fixture.Functions.PrintFunctions.PrintItemLabels(new ItemLabelModel { ItemNumber = "1000", StockNumber = 1, Quantity = 3 }, out string error);

            Assert.Equal("1000", printed.ItemNumber);
            // Single holds only while this is the one print job made through this class's fixture.
            var job = _fixture.Erp.Data.PrintJobs.Single();
            Assert.Equal(("1000", 3, "LABEL-01"), (job.ItemNumber, job.CountLabels, job.PrinterName));

            // An unknown item yields a result with a null ItemNumber and the message in error.
            var unknown = _fixture.Functions.PrintFunctions.PrintItemLabels(new ItemLabelModel { ItemNumber = "4711" }, out error);
            Assert.Null(unknown.ItemNumber);
            Assert.Equal("Item 4711 not found.", error);
        }

        /// <summary>
        /// Proxy target for IHtmlHelper: only the ViewContext getter answers, and every other
        /// member returns null.
        /// </summary>
        public class HtmlHelperProxy : DispatchProxy
        {
            public ViewContext ViewContext;

            protected override object Invoke(MethodInfo targetMethod, object[] args) => targetMethod.Name == "get_ViewContext" ? ViewContext : null;
        }
    }
}
