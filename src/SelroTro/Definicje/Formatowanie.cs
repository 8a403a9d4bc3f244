/*
 * Turns quantities, prices, monetary values, dates and free text into display strings. Number and
 * date methods treat null and DBNull as zero or blank, and send values through private helpers
 * that call String.Format. The string overloads parse the input first and hand the parsed value
 * back through an out parameter. The text helpers flatten line breaks, swap semicolons for commas
 * and strip Polish diacritics.
 */
using System;

using SelroTro.Ogolne;

namespace SelroTro.Definicje
{
    public sealed class Formatowanie
    {
        //http://www.csharp-examples.net/string-format-double/
        //http://msdn.microsoft.com/en-us/library/txafckwd.aspx

        const string def_Ilosc_Wewnetrzna = "{0:### ### ##0}";
        /// <summary>
        /// In these patterns the spaces are literal characters and the digits fill from the right.
        /// So 1234.5 comes out as 1 234 and 50 hundredths, with any unused leading groups left as
        /// spaces. The decimal mark comes from the current culture.
        /// </summary>
        const string def_Ilosc_Rynkowa = "{0:### ### ##0.00}";
        const string def_Wartosc = "{0:### ### ##0.00}";
        const string def_Cena = "{0:### ### ##0.00}";

        #region Ilosci
        /// <summary>
        /// Null and DBNull are formatted as 0, so a missing database value shows as zero with two
        /// decimals rather than as an empty cell.
        /// </summary>
        public static string DajIlosc(object iIlosc)
        {
            if (iIlosc == null || iIlosc == DBNull.Value)
            {
                return DajIlosc_Prv(0);
            }

            return DajIlosc_Prv(iIlosc);
        }

        /// <summary>
        /// An empty input returns "" and leaves oWartosc null, which lets callers tell "no entry"
        /// apart from an entered zero. Any other text goes through ToDecimal before formatting.
        /// </summary>
        public static string DajIlosc(string iIlosc, out object oWartosc)
        {
            oWartosc = null;

            if (string.IsNullOrEmpty(iIlosc))
            {
                return "";
            }

            decimal vWartosc = iIlosc.ToDecimal();

            oWartosc = vWartosc;

            return DajIlosc_Prv(vWartosc);
        }

        /// <summary>
        /// A dash appears only when the value's text is exactly "0", such as a boxed int 0. A
        /// decimal 0.00 prints as "0.00" and is still formatted with digits. Null also gives
        /// formatted zero, not a dash.
        /// </summary>
        public static string DajIloscZeroKreska(object iIlosc)
        {
            if (iIlosc == null || iIlosc == DBNull.Value)
            {
                return DajIlosc_Prv(0);
            }

            if (iIlosc.ToString() == "0")
            {
                return " - ";
            }

            return DajIlosc_Prv(iIlosc);
        }
        
        /// <summary>
        /// Quantities use the two-decimal pattern, so an integer quantity of 7 is shown with two
        /// zero decimals.
        /// </summary>
        private static string DajIlosc_Prv(object iIlosc)
        {
            return String.Format(def_Ilosc_Rynkowa, iIlosc);
        }
        #endregion Ilosci

        #region Ceny
        public static string DajCene(object iCena)
        {
            if (iCena == null || iCena == DBNull.Value)
            {
                return DajCene_Prv(0);
            }

            return DajCene_Prv(iCena);
        }

        public static string DajCene(string iCena, out object oWartosc)
        {
            oWartosc = null;

            if (string.IsNullOrEmpty(iCena))
            {
                return "";
            }
            
            decimal vWartosc = iCena.ToDecimal();

            oWartosc = vWartosc;

            return DajCene_Prv(vWartosc);
        }
        
        private static string DajCene_Prv(object iCena)
        {
            return String.Format(def_Cena, iCena);
        }
        #endregion Ceny

        #region Wartosci
        public static string DajWartosc(object iWartosc)
        {
            if (iWartosc == null || iWartosc == DBNull.Value)
            {
                return DajWartosc_Prv(0);
            }

            return DajWartosc_Prv(iWartosc);
        }

        /// <summary>
        /// This follows the same rule as DajIloscZeroKreska: only a value whose ToString() is "0"
        /// becomes " - ".
        /// </summary>
        public static string DajWartoscZeroKreska(object iWartosc)
        {
            if (iWartosc == null || iWartosc == DBNull.Value)
            {
                return DajWartosc_Prv(0);
            }

            if (iWartosc.ToString() == "0")
            {
                return " - ";
            }

            return DajWartosc_Prv(iWartosc);
        }

        public static string DajWartosc(string iWartosc, out object oWartosc)
        {
            oWartosc = null;

            if (string.IsNullOrEmpty(iWartosc))
            {
                return "";
            }
            
            decimal vWartosc = iWartosc.ToDecimal();

            oWartosc = vWartosc;

            return DajWartosc_Prv(vWartosc);
        }
        
        private static string DajWartosc_Prv(object iWartosc)
        {
            return String.Format(def_Wartosc, iWartosc);
        }
        #endregion Wartosci

        #region Daty
        /// <summary>
        /// A value with non-empty text is cast straight to DateTime, so a boxed value of any other
        /// type throws InvalidCastException. DateTime.MinValue is treated as "no date" and gives
        /// "". Null and DBNull skip the cast and format to an empty string.
        /// </summary>
        public static string DajKrotkaData(object iData)
        {
            if (iData != null && iData.ToString() != "")
            {
                if ((DateTime)iData == DateTime.MinValue)
                {
                    return "";
                }
            }

            return String.Format("{0:d}", iData);
        }

        public static string DajKrotkaData(string iData, out object oWartosc)
        {
            oWartosc = null;

            if (string.IsNullOrEmpty(iData))
            {
                return "";
            }

            // Convert.ToDateTime parses with the current culture and throws on text it cannot
            // read.
            DateTime vWartosc = Convert.ToDateTime(iData);

            oWartosc = vWartosc;

            return String.Format("{0:d}", vWartosc);
        }
        #endregion Daty

        #region Teksty
        public static string DajTekst(object iWartosc)
        {
            // Only "\n" is replaced, so a "\r\n" pair becomes "\r." and keeps its carriage return.
            // A null argument throws.
            return iWartosc.ToString().Replace("\n", ".");
        }

        public static string DajTekst_SrednikOut(object iWartosc)
        {
            // The newline handling of DajTekst is applied first, then each semicolon becomes a
            // comma.
            return DajTekst(iWartosc).Replace(';', ',');
        }

        public static string DajTekst_RN(object iWartosc)
        {
            // Each break character becomes its own space, so "a\r\nb" turns into "a  b" with two
            // spaces.
            return iWartosc.ToString().Replace("\r", " ").Replace("\n", " ");
        }

        public static string DajTekst_SrednikOut_RN(object iWartosc)
        {
            return iWartosc.ToString().Replace("\r", " ").Replace("\n", " ").Replace(';', ',');
        }
        /// <summary>
        /// Each Polish letter is swapped for its base Latin letter in place, in upper and lower
        /// case. Both ż and ź map to z, so the output keeps the input's length, and every other
        /// character passes through unchanged.
        /// </summary>
        public static string UsunPolskieZnaki(string s)
        {
            char[] ch_PL = s.ToCharArray();
            for (int i = 0; i < ch_PL.Length; i++)
            {
                switch (ch_PL[i])
                {
                    case 'ą':
                        ch_PL[i] = 'a';
                        break;
                    case 'ć':
                        ch_PL[i] = 'c';
                        break;
                    case 'ę':
                        ch_PL[i] = 'e';
                        break;
                    case 'ł':
                        ch_PL[i] = 'l';
                        break;
                    case 'ń':
                        ch_PL[i] = 'n';
                        break;
                    case 'ó':
                        ch_PL[i] = 'o';
                        break;
                    case 'ś':
                        ch_PL[i] = 's';
                        break;
                    case 'ż':
                        ch_PL[i] = 'z';
                        break;
                    case 'ź':
                        ch_PL[i] = 'z';
                        break;
                    case 'Ą':
                        ch_PL[i] = 'A';
                        break;
                    case 'Ć':
                        ch_PL[i] = 'C';
                        break;
                    case 'Ę':
                        ch_PL[i] = 'E';
                        break;
                    case 'Ł':
                        ch_PL[i] = 'L';
                        break;
                    case 'Ń':
                        ch_PL[i] = 'N';
                        break;
                    case 'Ó':
                        ch_PL[i] = 'O';
                        break;
                    case 'Ś':
                        ch_PL[i] = 'S';
                        break;
                    case 'Ż':
                        ch_PL[i] = 'Z';
                        break;
                    case 'Ź':
                        ch_PL[i] = 'Z';
                        break;
                }
            }

            return new string(ch_PL);
        }
        #endregion Teksty
    }
}
