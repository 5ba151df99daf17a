/*
 * Maps Euro, the US dollar and pound sterling to their signs; any other currency falls back to its
 * Code.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    public static class CurrencyCodeToCurrencySymbolMap
    {
        private static readonly Dictionary<CurrencyCode, string> _map;

        static CurrencyCodeToCurrencySymbolMap()
        {
            _map = new Dictionary<CurrencyCode, string>();
            _map.Add(CurrencyCodes.Euro, "€");
            _map.Add(CurrencyCodes.UnitedStatusDollar, "$");
            _map.Add(CurrencyCodes.BritishPoundSterling, "£");
        }

        public static string GetCurrencySymbol(CurrencyCode currencyCode)
        {
            // A currency missing from the table needs no prior check: NorwegianKrone, for
            // instance, returns its Code instead of a sign.
            return _map.ContainsKey(currencyCode) ? _map[currencyCode] : currencyCode.Code;
        }
    }
}
