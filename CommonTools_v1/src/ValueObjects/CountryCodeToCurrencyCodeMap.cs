/*
 * Looks up a country's currency in a fixed table filled once by the static constructor; HasCountry
 * tests whether a country is in it and GetCurrencyCode reads its entry.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    public static class CountryCodeToCurrencyCodeMap
    {
        private static readonly Dictionary<CountryCode, CurrencyCode> _map;

        static CountryCodeToCurrencyCodeMap()
        {
            // A currency may appear for several countries, as Euro does here; adding the same
            // country twice would throw and fail type initialization.
            _map = new Dictionary<CountryCode, CurrencyCode>();
            _map.Add(CountryCodes.Denmark, CurrencyCodes.DanishKrone);
            _map.Add(CountryCodes.Finland, CurrencyCodes.Euro);
            _map.Add(CountryCodes.Netherlands, CurrencyCodes.Euro);
            _map.Add(CountryCodes.Iceland, CurrencyCodes.IcelandicKrona);
            _map.Add(CountryCodes.Norway, CurrencyCodes.NorwegianKrone);
            _map.Add(CountryCodes.Sweden, CurrencyCodes.SwedishKrona);
            _map.Add(CountryCodes.UnitedStates, CurrencyCodes.UnitedStatusDollar);
            _map.Add(CountryCodes.UnitedKingdom, CurrencyCodes.BritishPoundSterling);
        }

        public static bool HasCountry(CountryCode countryCode)
        {
            return _map.ContainsKey(countryCode);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unlisted country, so check HasCountry first.
        /// </summary>
        public static CurrencyCode GetCurrencyCode(CountryCode countryCode)
        {
            return _map[countryCode];
        }
    }
}
