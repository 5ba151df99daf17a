/*
 * Holds each three-letter currency code as a string constant and a shared CurrencyCode built from
 * it; the country and symbol maps use these instances as dictionary keys.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    public static class CurrencyCodes
    {
        //see http://www.iso.org/iso/iso_catalogue/catalogue_tc/catalogue_detail.htm?csnumber=50906
        public const string DanishKroneStr = "DKK";
        public const string EuroStr = "EUR";
        public const string IcelandicKronaStr = "ISK";
        public const string NorwegianKroneStr = "NOK";
        public const string SwedishKronaStr = "SEK";
        public const string UnitedStatesDollarStr = "USD";
        public const string BritishPoundSterlingStr = "GBP";

        /// <summary>
        /// Each instance is created from the matching constant during type initialisation; the
        /// constants stay usable where only compile-time values fit, such as switch cases and
        /// attribute arguments.
        /// </summary>
        public static CurrencyCode DanishKrone = new CurrencyCode(DanishKroneStr);
        public static CurrencyCode Euro = new CurrencyCode(EuroStr);
        public static CurrencyCode IcelandicKrona = new CurrencyCode(IcelandicKronaStr);
        public static CurrencyCode NorwegianKrone = new CurrencyCode(NorwegianKroneStr);
        public static CurrencyCode SwedishKrona = new CurrencyCode(SwedishKronaStr);
        public static CurrencyCode UnitedStatusDollar = new CurrencyCode(UnitedStatesDollarStr);
        public static CurrencyCode BritishPoundSterling = new CurrencyCode(BritishPoundSterlingStr);
    }
}
