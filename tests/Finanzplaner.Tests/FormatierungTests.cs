/*
 * Checks the German number, currency, percent and date formatting extension methods and the
 * parsing methods that read their output back.
 */
using System;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FormatierungTests
    {
        [Fact]
        public void BetraegeUndProzenteInDeutscherSchreibweise()
        {
            Assert.Equal("1.234,57 €", 1234.5678.toEuroString());
            Assert.Equal("-1.234,50 €", (-1234.5).toEuroString());
            // −0.001 rounds to zero and prints without a minus sign.
            Assert.Equal("0,00 €", (-0.001).toEuroString());
            Assert.Equal("-", 0.0.toEuroString(eStringFormatZero.line));
            Assert.Equal("", 0.0.toEuroString(eStringFormatZero.ZeroIsEmpty));
            // With these arguments a negative amount prints as 0,00 €.
            Assert.Equal("0,00 €", (-5.0).toEuroString(eStringFormatZero.value, false));
            Assert.Equal("1.235 €", 1234.5.toEuroStringOhneCents());
            Assert.Equal("-1.235", (-1234.5).toEuroStringOhneCents(false, true));
            Assert.Equal("3,00 %", 3.0.toProzentString());
            Assert.Equal("3,50", 3.5.toProzentString(false));
            // toProzentString100 takes a fraction and scales it by 100, while toProzentString3
            // keeps three decimals.
            Assert.Equal("3,50 %", 0.035.toProzentString100());
            Assert.Equal("1,875 %", 1.875.toProzentString3());
            Assert.Equal("31.12.2024", new DateTime(2024, 12, 31).toShortGermanDateString());
        }

        [Fact]
        public void GeschriebeneTexteWerdenZurueckgelesen()
        {
            Assert.Equal(-1234.56, (-1234.56).toEuroString().toBetrag(), 6);
            Assert.Equal(3.5, 3.5.toProzentString().toDouble(false), 6);
            Assert.Equal(1.5, "1.5".toDouble(), 6);
            // Empty text reads as 0; unreadable text throws unless false is passed, in which case
            // it also gives 0.
            Assert.Equal(0, "".toDouble());
            Assert.Throws<FormatException>(() => "abc".toDouble());
            Assert.Equal(0, "abc".toDouble(false));
            Assert.Equal(new DateTime(2024, 12, 31), "31.12.2024".toDateTime());
            // An unreadable date gives DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, "kein Datum".toDateTime());
            Assert.True(true.ToString().toBoolean());
            Assert.Equal(7, "x".toInt(7));
            // MonateGesamt gives a running month count, so the difference of two values is the
            // number of months between them, here 13.
            Assert.Equal(13, new DateTime(2025, 3, 1).MonateGesamt() - new DateTime(2024, 2, 1).MonateGesamt());
        }
    }
}
