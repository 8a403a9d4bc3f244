/*
 * Extension method that parses a decimal from user text in the current culture.
 */
using System;
using System.Globalization;

namespace SelroTro.Ogolne
{
    public static class Konwersje
    {
        public static decimal ToDecimal(this string iTekst)
        {
            string vSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Removes spaces and non-breaking spaces and maps both ',' and '.' to the culture
            // separator, so under pl-PL "1 234.5" becomes "1234,5".
            string vTekst = iTekst.Replace(" ", "").Replace("\u00A0", "").Replace(",", vSeparator).Replace(".", vSeparator);

            return Decimal.Parse(vTekst, NumberStyles.Number, CultureInfo.CurrentCulture);
        }
    }
}
