/*
 * xUnit tests that pin the Polish-culture behaviour of the formatting helpers. They cover amount
 * display and parsing, the dash for zero, short dates, and text cleanup. Each test sets pl-PL
 * first, so the expected strings carry comma decimals and the space groupings seen below.
 */
using System;
using System.Globalization;

using SelroTro.Definicje;
using Xunit;

namespace SelroTro.Tests
{
    public class FormatowanieTests
    {
        public FormatowanieTests()
        {
            // xUnit builds a new instance for each test, so the culture is reset before every
            // test.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
        }

        [Fact]
        public void PokazujeKwote()
        {
            Assert.Equal(" 1 234,50", Formatowanie.DajWartosc(1234.5m));
            Assert.Equal(" 1 234,50", Formatowanie.DajIlosc(1234.5m));
            Assert.Equal(" 1 234,50", Formatowanie.DajCene(1234.5m));
            // Both null and DBNull display as zero rather than an empty string.
            Assert.Equal("  0,00", Formatowanie.DajWartosc(null));
            Assert.Equal("  0,00", Formatowanie.DajWartosc(DBNull.Value));
        }

        [Fact]
        public void CzytaWpisanaKwote()
        {
            object vWartosc;

            Assert.Equal(" 1 234,50", Formatowanie.DajWartosc("1 234,5", out vWartosc));
            Assert.Equal(1234.5m, vWartosc);
            Assert.Equal("  12,50", Formatowanie.DajCene("12.5", out vWartosc));
            Assert.Equal(12.5m, vWartosc);
            // Empty input gives an empty string and a null out value, while unparseable text
            // throws FormatException.
            Assert.Equal("", Formatowanie.DajWartosc("", out vWartosc));
            Assert.Null(vWartosc);
            Assert.Throws<FormatException>(() => Formatowanie.DajWartosc("abc", out vWartosc));
        }

        [Fact]
        public void PokazujeZeroJakoKreske()
        {
            // Exact zero shows as " - ", but any other value keeps the normal two-decimal format.
            Assert.Equal(" - ", Formatowanie.DajIloscZeroKreska(0));
            Assert.Equal("  12,00", Formatowanie.DajIloscZeroKreska(12));
            Assert.Equal(" - ", Formatowanie.DajWartoscZeroKreska(0));
        }

        [Fact]
        public void PokazujeICzytaDate()
        {
            object vWartosc;

            Assert.Equal("10.02.2026", Formatowanie.DajKrotkaData(new DateTime(2026, 2, 10)));
            // DateTime.MinValue is treated like a missing date and formats as an empty string.
            Assert.Equal("", Formatowanie.DajKrotkaData(DateTime.MinValue));
            Assert.Equal("", Formatowanie.DajKrotkaData(null));
            Assert.Equal("10.02.2026", Formatowanie.DajKrotkaData("10.02.2026", out vWartosc));
            Assert.Equal(new DateTime(2026, 2, 10), vWartosc);
        }

        [Fact]
        public void PrzygotowujeTekst()
        {
            // Plain DajTekst keeps ';' and turns "\r\n" into "\r.". The SrednikOut variants
            // replace ';' with ','. The RN variants replace "\r\n" with two spaces.
            Assert.Equal("a;b\r.c", Formatowanie.DajTekst("a;b\r\nc"));
            Assert.Equal("a,b\r.c", Formatowanie.DajTekst_SrednikOut("a;b\r\nc"));
            Assert.Equal("a;b  c", Formatowanie.DajTekst_RN("a;b\r\nc"));
            Assert.Equal("a,b  c", Formatowanie.DajTekst_SrednikOut_RN("a;b\r\nc"));
        }

        [Fact]
        public void UsuwaPolskieZnaki()
        {
            // Each Polish letter, upper or lower case, maps to its plain ASCII base letter.
            Assert.Equal("Zazolc gesla jazn LODZ", Formatowanie.UsunPolskieZnaki("Zażółć gęślą jaźń ŁÓDŹ"));
        }
    }
}
