/*
 * Runs the library's formatting helpers against command-line input and prints each result, so
 * their output can be checked by hand. It parses the first argument into quantity, price and
 * value, then feeds those parsed objects back into the display methods. The second argument goes
 * through the date helpers in the same two steps. The third goes through the text helpers.
 */
using System;
using System.Globalization;

using SelroTro.Definicje;

namespace Przyklad
{
    public static class Program
    {
        public static int Main(string[] iArgumenty)
        {
            // Uses the same Polish culture as the tests, so culture-dependent parsing and
            // formatting behave the same here.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");

            // All three positional arguments are required; otherwise the program prints usage and
            // exits with code 1.
            if (iArgumenty.Length < 3)
            {
                Console.WriteLine("Użycie: dotnet run --project examples/Przyklad -- <kwota> <data> <tekst>");
                return 1;
            }

            object vIlosc, vCena, vWartosc, vData;

            // These parsing calls fill vIlosc, vCena and vWartosc, which the display calls below
            // reuse, so they must run first.
            Pokaz("DajIlosc(kwota, out)", Formatowanie.DajIlosc(iArgumenty[0], out vIlosc), vIlosc);
            Pokaz("DajCene(kwota, out)", Formatowanie.DajCene(iArgumenty[0], out vCena), vCena);
            Pokaz("DajWartosc(kwota, out)", Formatowanie.DajWartosc(iArgumenty[0], out vWartosc), vWartosc);
            Pokaz("DajIlosc", Formatowanie.DajIlosc(vIlosc), null);
            Pokaz("DajCene", Formatowanie.DajCene(vCena), null);
            Pokaz("DajWartosc", Formatowanie.DajWartosc(vWartosc), null);
            Pokaz("DajIloscZeroKreska", Formatowanie.DajIloscZeroKreska(vIlosc), null);
            Pokaz("DajWartoscZeroKreska", Formatowanie.DajWartoscZeroKreska(vWartosc), null);
            Pokaz("DajKrotkaData(data, out)", Formatowanie.DajKrotkaData(iArgumenty[1], out vData), vData);
            Pokaz("DajKrotkaData", Formatowanie.DajKrotkaData(vData), null);
            Pokaz("DajTekst", Formatowanie.DajTekst(iArgumenty[2]), null);
            Pokaz("DajTekst_SrednikOut", Formatowanie.DajTekst_SrednikOut(iArgumenty[2]), null);
            Pokaz("DajTekst_RN", Formatowanie.DajTekst_RN(iArgumenty[2]), null);
            Pokaz("DajTekst_SrednikOut_RN", Formatowanie.DajTekst_SrednikOut_RN(iArgumenty[2]), null);
            Pokaz("UsunPolskieZnaki", Formatowanie.UsunPolskieZnaki(iArgumenty[2]), null);

            return 0;
        }

        private static void Pokaz(string iNazwa, string iWynik, object iWartosc)
        {
            // With no parsed value the arrow column is dropped; {0,-24} left-aligns the label in
            // 24 characters.
            Console.WriteLine(iWartosc == null ? "{0,-24} \"{1}\"" : "{0,-24} \"{1}\" -> {2}", iNazwa, iWynik, iWartosc);
        }
    }
}
