using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Http;
using OBDALIA.Mobile.Interfaces;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.Auxiliary.Helper;

// Jedes Attribut muss in "ValidationHandler.cs" registriert werden.

namespace OBDALIA.Mobile.ViewModels.Attributes
{
    /// <summary>
    /// Dieses Attribut hängt die GS1-Code-Id dem Html-Tag als "data"-Attribut an.
    /// Tagname: "data-gs1"
    /// </summary>
    public class GS1Attribute : Attribute, IClientModelValidator
    {
        /// <summary>
        /// GS1 Code.
        /// </summary>
        public GS1Type Type { get; set; }

        public GS1Attribute(GS1Type type)
        {
            this.Type = type;
        }

        public void AddValidation(ClientModelValidationContext context)
        {
            // The emitted value is the numeric enum value, e.g. SerialNumber yields data-gs1="21".
            MergeAttribute(context.Attributes, "data-gs1", ((int)Type).ToString());
        }

        /// <summary>
        /// Only the first writer of a key wins; a later duplicate is skipped and reported through
        /// the false result.
        /// </summary>
        internal static bool MergeAttribute(IDictionary<string, string> attributes, string key, string value)
        {
            if (attributes.ContainsKey(key))
            {
                return false;
            }

            attributes.Add(key, value);

            return true;
        }

        /// <summary>
        /// The explicit numbers are the values the client receives; GTIN follows SSCC implicitly as
        /// 1. Changing any value alters the emitted data attribute.
        /// </summary>
        public enum GS1Type
        {
            /// <summary>
            /// Sendungsnummerncode.
            /// </summary>
            SSCC = 0,

            /// <summary>
            /// Globale Artikelnummer.
            /// </summary>
            GTIN,

            /// <summary>
            /// Chargennummer oder Losnummer.
            /// </summary>
            BatchOrLotNumber = 10,

            /// <summary>
            /// Seriennummer.
            /// </summary>
            SerialNumber = 21,

            /// <summary>
            /// Menge.
            /// </summary>
            Quantity = 37,

            ItemNumber = 241
        }
    }
}
