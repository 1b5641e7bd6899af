/*
 * Checks translation through the process-wide Cache.Current and a standalone LanguageDictionary:
 * known codes per language, fallback to a default or a marker, placeholder replacement, HTML
 * wrapping and language-independent markers. It also checks the mapping of Language values to and
 * from ISO codes and names. Cache.Current is shared, so the first test clears it to make first
 * loads race.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using OBDALIA.Mobile.Interfaces;
using WELROFEN.Translation;
using Xunit;

namespace OBDALIA.Mobile.Tests.Translation
{
    public class TranslationTests
    {
        private static LocalisationParameter In(Language language) => new LocalisationParameter { Language = language };

        [Fact]
        public void Translate_GivesTheShippedTextOfEachLanguage()
        {
            Assert.Equal("Warenkorb", Cache.Current.Translate(null, 114, "x", In(Language.German)));
            Assert.Equal("Basket", Cache.Current.Translate(null, 114, "x", In(Language.English)));

            // Parallel first calls on an empty cache all get the loaded text.
            var texts = new string[64];
            for (var round = 0; round < 10; round++)
            {
                Cache.Current.Clear();
                // Sixty-four calls on up to 16 threads hit the just-cleared cache at once,
                // repeated ten times to make overlapping first loads likely.
                Parallel.For(0, texts.Length, new ParallelOptions { MaxDegreeOfParallelism = 16 }, i => texts[i] = Cache.Current.Translate(null, 114, "x", In(Language.German)));
                Assert.All(texts, text => Assert.Equal("Warenkorb", text));
            }
        }

        [Fact]
        public void Translate_MissingCodeOrLanguage_FallsBackToDefaultOrMarker()
        {
            Assert.Equal("Vorgabe", Cache.Current.Translate(null, 999999, "Vorgabe", In(Language.German)));
            // With neither a text for the code nor a default, the result is a marker holding the
            // code.
            Assert.Equal("<OHNE_ÜBERSETZUNG: 999999>", Cache.Current.Translate(null, 999999, null, In(Language.English)));
            // French has no text for 114 here, so the default is used and <NR> is replaced by 7.
            Assert.Equal("Vorgabe 7", Cache.Current.Translate(null, 114, "Vorgabe <NR>", In(Language.French), replacements: new Replacement("NR", 7)));
            // The fifth argument, true, wraps the text in a span carrying the code.
            Assert.Equal("<span class=\"translated-text\" data-translate-code=\"114\">Warenkorb</span>", Cache.Current.Translate(null, 114, "x", In(Language.German), true));
        }

        [Fact]
        public void LanguageIndependentText_ResolvesMarkersAndReplacements()
        {
            var dictionary = new LanguageDictionary(Language.German, new Dictionary<long, string> { { 5, "Artikel <NR> fehlt in <LAGER>" }, { 6, "Lager" } });
            // The marker packs the code and each replacement as {NAME==value}; translating
            // resolves it even inside surrounding text.
            var text = Core.CreateLanguageIndependentText(5, new Replacement("NR", "4711"), new Replacement("LAGER", "1"));

            Assert.Equal("<dllnr:5{NR==4711}{LAGER==1}>", text);
            Assert.Equal("Vorher: Artikel 4711 fehlt in 1!", dictionary.Translate("Vorher: " + text + "!"));
            // Code 0 yields no marker, only null.
            Assert.Null(Core.CreateLanguageIndependentText(0));
            // Code 7 is absent, so the default is used, and its replacement value is itself a
            // marker that resolves to text 6.
            Assert.Equal("Lager fehlt", dictionary.Translate(7, "<X> fehlt", new Replacement("X", Core.CreateLanguageIndependentText(6))));
            // A marker for a code the dictionary lacks becomes the error text.
            Assert.Equal("[translate-error]", dictionary.Translate("<dllnr:8>"));
        }

        [Fact]
        public void LanguageHelper_MapsBothWays()
        {
            Assert.Equal(Language.German, "de".GetLanguage());
            Assert.Equal(Language.Czech, "tschech".GetLanguage());
            // An unknown name falls back to English.
            Assert.Equal(Language.English, "xx".GetLanguage());
            Assert.Equal("de", Language.German.GetIsoCode());
            Assert.Equal("Französisch", Language.French.GetName());
            // For each of these six languages, both the XML name and the ISO code map back to the
            // same language.
            foreach (var language in new[] { Language.German, Language.English, Language.French, Language.Chinese, Language.Spanish, Language.Hungarian })
            {
                Assert.Equal(language, language.GetNameXML().GetLanguage());
                Assert.Equal(language, language.GetIsoCode().GetLanguage());
            }
            Assert.Throws<System.NotImplementedException>(() => Language.None.GetIsoCode());
        }
    }
}
