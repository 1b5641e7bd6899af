/*
 * Builds a minimal ASP.NET Core MVC service provider and uses its metadata provider to check how
 * the view-model attributes supply display names and client-side validation attributes. Display
 * names are read under a temporarily switched German UI culture. One test hands a fake
 * global-functions service to AssignDisplayNameData to see which localisation parameters reach the
 * generated text. The validation tests run the same ValidationHtmlAttributeProvider an editor
 * template uses, with a chosen HTML field prefix, and inspect the resulting data- attributes,
 * including that keys already present are not overwritten.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;
using OBDALIA.Mobile.Data.Functions.Global;
using OBDALIA.Mobile.Interfaces;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using OBDALIA.Mobile.ViewModels.Models.StockManagement.StockInformation;
using Xunit;

namespace OBDALIA.Mobile.Tests.ViewModels
{
    public class ViewModelAttributesTests
    {
        /// <summary>
        /// Registers only the services that metadata and validation-attribute rendering need; each
        /// call builds a new container, so each test gets its own metadata provider.
        /// </summary>
        private static IServiceProvider Mvc() =>
            new ServiceCollection().AddLogging().AddMvcCore().AddDataAnnotations().AddViews().Services.BuildServiceProvider();

        /// <summary>
        /// Passes a default TModel instance as the container model so the explorer for the named
        /// property has a parent; TModel therefore needs a public parameterless constructor.
        /// </summary>
        private static ModelExplorer Property<TModel>(IServiceProvider mvc, string name) where TModel : new() =>
            mvc.GetRequiredService<IModelMetadataProvider>().GetModelExplorerForType(typeof(TModel), new TModel()).GetExplorerForProperty(name);

        /// <summary>
        /// Restores the previous UI culture in finally, even when the action throws, so later code
        /// on the same thread is not left in German.
        /// </summary>
        private static T InGerman<T>(Func<T> action)
        {
            var culture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
                return action();
            }
            finally
            {
                CultureInfo.CurrentUICulture = culture;
            }
        }

        /// <summary>Renders the client validation attributes of a property as MVC does inside its editor template.</summary>
        private static IDictionary<string, string> ClientValidation<TModel>(string property, string prefix, IDictionary<string, string> attributes = null) where TModel : new()
        {
            var mvc = Mvc();
            var viewData = new ViewDataDictionary<TModel>(mvc.GetRequiredService<IModelMetadataProvider>(), new ModelStateDictionary());
            // The dependent-property ids written by the stock validation are built from this
            // prefix, as the Source case in the last test shows.
            viewData.TemplateInfo.HtmlFieldPrefix = prefix;
            var viewContext = new ViewContext { ViewData = viewData, ClientValidationEnabled = true, FormContext = new FormContext() };
            // A caller's dictionary is filled in place and returned, which lets a test pass in
            // keys that are already set.
            attributes ??= new Dictionary<string, string>();
            mvc.GetRequiredService<ValidationHtmlAttributeProvider>().AddValidationAttributes(viewContext, Property<TModel>(mvc, property), attributes);
            return attributes;
        }

        private class GlobalFunctionsFake : ITCGlobalFunctions
        {
            /// <summary>
            /// Echoes the code and every localisation parameter into the text, so the assertion can
            /// tell which parameter object reached the attribute.
            /// </summary>
            public ITCGlobalFunctionsLocaliseResult Localise(int code, LocalisationParameter p) =>
                new GlobalFunctions.LocaliseResult { Text = $"{code} {p.Language} {p.Area}/{p.Viewname}/{p.Theme}/{p.SubLanguage}" };

            public IGetSelectListResult GetSelectList(Enum type, bool withEmptyEntry) => throw new NotImplementedException();
        }

        [Fact]
        public void DisplayName_GivesTheGermanTextOfItsCode_OrTheDefaultForCodeZero()
        {
            // Quantity carries a translating display attribute, and its display name comes back as
            // a span with the translate code as a data attribute around the German text.
            var quantity = Property<ItemBarcodeScanModel>(Mvc(), nameof(ItemBarcodeScanModel.Quantity));

            Assert.Equal("<span class=\"translated-text\" data-translate-code=\"9\">Menge</span>", InGerman(() => quantity.Metadata.GetDisplayName()));
            // The plain variant returns the bare text without the span markup.
            Assert.Equal("Warenkorb", InGerman(() => new DisplayTranslatedPlainAttribute(114, "x").DisplayName));
            // Code 0 falls back to the default text given to the constructor instead of a
            // looked-up translation.
            Assert.Equal("Vorgabe", InGerman(() => new DisplayTranslatedAttribute(0, "Vorgabe").DisplayName));
        }

        [Fact]
        public async Task AssignDisplayNameData_HandsGlobalFunctionsAndLocalisationToTheAttributes()
        {
            var mvc = Mvc();
            // Setting ModelExplorer makes viewData.ModelMetadata the Quantity property's metadata,
            // which is where the display name is read at the end.
            var viewData = new ViewDataDictionary(mvc.GetRequiredService<IModelMetadataProvider>(), new ModelStateDictionary())
            {
                ModelExplorer = Property<ItemBarcodeScanModel>(mvc, nameof(ItemBarcodeScanModel.Quantity))
            };
            var parameter = new LocalisationParameter { Area = "Stock", Viewname = "Scan", Theme = "dark", SubLanguage = "at" };

            viewData.Model.AssignDisplayNameData(new GlobalFunctionsFake(), viewData, parameter);
            // Another request renders the same model meanwhile; it keeps its own values.
            await Task.Run(() => viewData.Model.AssignDisplayNameData(new GlobalFunctionsFake(), viewData, new LocalisationParameter { Area = "Other" }));

            // Area, view, theme and sublanguage must come from the first call's parameter, not
            // from the concurrent call with Area Other; the Language part is expected as German
            // although neither parameter sets it.
            Assert.Equal($"9 {Language.German} Stock/Scan/dark/at", InGerman(() => viewData.ModelMetadata.GetDisplayName()));
        }

        [Fact]
        public void ClientValidation_WritesGs1GarletixAndStockValidationDataAttributes()
        {
            // The field prefix equals the property name, as for a field at the top level of a
            // form.
            var item = ClientValidation<ItemBarcodeScanModel>(nameof(ItemBarcodeScanModel.ItemNumber), "ItemNumber");
            var stock = ClientValidation<SelectStockModel>(nameof(SelectStockModel.StockNumber), "StockNumber");

            // The item number gets plain data-gs1 and data-britetor markers with fixed values and
            // no data-val wrapper.
            Assert.Equal("241", item["data-gs1"]);
            Assert.Equal("10", item["data-britetor"]);
            // Stock validation uses the unobtrusive data-val form: its type and booking direction
            // as options, and the field it depends on as a property name.
            Assert.Equal("true", stock["data-val"]);
            Assert.Equal("StockNumber", stock["data-val-stockvalidation-type"]);
            Assert.Equal("None", stock["data-val-stockvalidation-bookingdirection"]);
            Assert.Equal("StockLocationName", stock["data-val-stockvalidation-dependentproperty"]);
        }

        [Fact]
        public void ClientValidation_KeepsPresentKeys_AndBuildsDependentIdsFromTheFieldPrefix()
        {
            // Pre-filled values that the attribute code must leave alone.
            var present = new Dictionary<string, string> { { "data-gs1", "a" }, { "data-britetor", "b" }, { "data-val-stockvalidation-type", "c" } };

            // Both calls share the present dictionary, so the second call still adds the
            // dependent-property key, which was not there yet.
            ClientValidation<ItemBarcodeScanModel>(nameof(ItemBarcodeScanModel.LotNumber), "LotNumber", present);
            ClientValidation<SelectStockModel>(nameof(SelectStockModel.StockLocationName), "StockLocationName", present);
            // With the prefix Source, the dependent id becomes Source_StockNumber, the prefix and
            // property name joined by an underscore as in an HTML id.
            var nested = ClientValidation<SelectStockModel>(nameof(SelectStockModel.StockLocationName), "Source");

            Assert.Equal(("a", "b", "c"), (present["data-gs1"], present["data-britetor"], present["data-val-stockvalidation-type"]));
            Assert.Equal("StockNumber", present["data-val-stockvalidation-dependentproperty"]);
            Assert.Equal("Source_StockNumber", nested["data-val-stockvalidation-dependentproperty"]);

            // Two dependent properties reach the page together.
            var mvc = Mvc();
            var provider = mvc.GetRequiredService<IModelMetadataProvider>();
            var two = new Dictionary<string, string>();
            // Calls AddValidation on the attribute directly with two dependent property names and
            // an unprefixed view context; the names are joined with a comma into one attribute
            // value.
            new StockValidationLocaleAttribute(StockValidationLocaleAttribute.StockValidationType.StockNumber, "StockLocationName", "StockName")
                .AddValidation(new ClientModelValidationContext(new ViewContext { ViewData = new ViewDataDictionary(provider, new ModelStateDictionary()) }, Property<SelectStockModel>(mvc, nameof(SelectStockModel.StockNumber)).Metadata, provider, two));
            Assert.Equal("StockLocationName,StockName", two["data-val-stockvalidation-dependentproperty"]);
        }
    }
}
