/*
 * Culture names and matching country identifiers for the two supported languages, Czech and
 * Slovak.
 */
using System;

namespace GarbeVia.BusinessLayer
{
    public static class SupportedLanguages
    {
        public const string Czech = "cs-CZ";
        public const string Slovak = "sk-SK";

        public static Guid CzechCountryGuid = new Guid("6D374BAF-D67B-49CB-9AAD-C32741C3C82C");
        public static Guid SlovakCountryGuid = new Guid("943DD01D-BAD6-45C6-A648-821DB764EDE4");
    }
}
