/*
 * Tests two groups of extension methods. The first are HttpContext helpers that store language,
 * area, view, theme, sub-language, database and a functions object on one request and bundle the
 * localisation values into a single parameter. The second is the bitmap conversion to PNG bytes,
 * which the test decodes again to compare size and pixels.
 */
using System.Drawing;
using System.IO;
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.ExtensionMethods;
using OBDALIA.Mobile.Interfaces;
using Xunit;

namespace OBDALIA.Mobile.Tests.ExtensionMethods
{
    public class ExtensionMethodsTests
    {
        [Fact]
        public void HttpContextHelper_CarriesTheLocalisationOfTheRequest()
        {
            var context = new DefaultHttpContext();
            context.SetCurrentLanguage(Language.English);
            context.SetCurrentArea("StockManagement");
            context.SetCurrentView("SingleStockTransfer");
            context.SetCurrentTheme("dark");
            context.SetCurrentSubLanguage("de-AT");
            context.SetCurrentDatabase("TEST");

            // GetLocalisationParameter gathers what the setters stored on this context; the
            // database is not part of it and is read through CurrentDatabase.
            var parameter = context.GetLocalisationParameter();

            Assert.Equal(Language.English, parameter.Language);
            Assert.Equal("StockManagement", parameter.Area);
            Assert.Equal("SingleStockTransfer", parameter.Viewname);
            Assert.Equal("dark", parameter.Theme);
            Assert.Equal("de-AT", parameter.SubLanguage);
            Assert.Equal("TEST", context.CurrentDatabase());

            // Two contexts with two functions objects show the value is held per context: each one
            // returns exactly the instance it was given.
            var first = new UserFunctions();
            var other = new DefaultHttpContext();
            context.SetFunctions(first);
            other.SetFunctions(new UserFunctions());
            Assert.Same(first, context.Functions());
            Assert.NotSame(first, other.Functions());
        }

        /// <summary>
        /// Minimal ITCFunctions whose only use is to be a distinct reference for the Same and
        /// NotSame checks.
        /// </summary>
        private class UserFunctions : ITCFunctions
        {
            public ITCGlobalFunctions GlobalFunctions => null;
        }

        [Fact]
        public void BitmapToByteArray_GivesPngOfTheSamePixels()
        {
            using var bitmap = new Bitmap(3, 2);
            bitmap.SetPixel(0, 0, Color.Red);
            bitmap.SetPixel(2, 1, Color.Blue);

            byte[] png = bitmap.BitmapToByteArray();

            // Every PNG starts with the byte 0x89 followed by the ASCII letters P, N and G.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[..4]);
            using var loaded = new Bitmap(new MemoryStream(png));
            Assert.Equal(bitmap.Size, loaded.Size);
            // ToArgb is compared because Color equality also compares names, and a named colour
            // would not equal the unnamed pixel read back.
            Assert.Equal(Color.Red.ToArgb(), loaded.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), loaded.GetPixel(2, 1).ToArgb());
        }
    }
}
