/*
 * Pins down how AmountToWords spells amounts in French: DH by default with plural DHs, cents as
 * centimes joined by "et", "et un" in 21 and 71, the plural s on vingts and cents only when
 * nothing follows, millions, negatives, and a decimal overload that takes a currency name.
 */
using System;
using Mitenia.Sdk.Core.Util;
using Xunit;
namespace Mitenia.Sdk.Core.Tests
{
    public class AmountToWordsTests
    {
        [Fact]
        public void WritesAmountWithCurrencyAndCents()
        {
            Assert.Equal("Mille deux cent trente-quatre DHs et cinquante-six centimes", AmountToWords.ToWords(1234.56));
        }
        [Theory]
        [InlineData(0, "Zéro DH")]
        [InlineData(21, "Vingt et un DHs")]
        [InlineData(71, "Soixante et onze DHs")]
        [InlineData(80, "Quatre-vingts DHs")]
        [InlineData(81, "Quatre-vingt-un DHs")]
        [InlineData(200, "Deux cents DHs")]
        [InlineData(201, "Deux cent un DHs")]
        [InlineData(200000, "Deux cent mille DHs")]
        [InlineData(2000000, "Deux millions DHs")]
        [InlineData(0.75, "Soixante-quinze centimes")]
        [InlineData(1.01, "Un DH et un centime")]
        [InlineData(-3, "Moins trois DHs")]
        public void FollowsFrenchRules(double amount, string expected)
        {
            Assert.Equal(expected, AmountToWords.ToWords(amount));
        }
        [Fact]
        public void DecimalOverloadMakesPluralFromName()
        {
            Assert.Equal("Douze euros et cinquante centimes", AmountToWords.ToWords(12.5m, "euro"));
        }
        [Fact]
        public void EmptyCurrencyThrows()
        {
            // An empty currency name counts as missing and raises ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => AmountToWords.ToWords(1m, ""));
        }
    }
}
