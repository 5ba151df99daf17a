/*
 * Gives a CurrencyCode its symbol, or its code when the symbol map has none.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    public static class CurrencyCodeExtensions
    {
        public static string GetSymbol(this CurrencyCode currencyCode)
        {
            return CurrencyCodeToCurrencySymbolMap.GetCurrencySymbol(currencyCode);
        }
    }
}
