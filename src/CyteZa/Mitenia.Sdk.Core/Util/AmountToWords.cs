/*
 * Converts a money amount to French words with currency and cent units. With the double overload's
 * defaults, 21.50 becomes "Vingt et un DHs et cinquante centimes". The amount is rounded to two
 * places and split into a whole part and a cents part, and NumberToFrenchWords spells each part.
 * NumberToFrenchWords breaks a number into billion, milliard, million and thousand groups. Each
 * group below a thousand is spelled through ConvertBelowOneThousand and ConvertBelowOneHundred,
 * and the final text gets a capital first letter.
 */
using System;
using System.Globalization;
using System.Text;
namespace Mitenia.Sdk.Core.Util
{
    public static class AmountToWords
    {
        /// <summary>
        /// Casts to decimal and forwards; the cast throws OverflowException for NaN, infinities or
        /// values outside the decimal range.
        /// </summary>
        public static string ToWords(double amount, string currencyName = "DH", string currencyPlural = "DHs", string centsName = "centime", string centsPlural = "centimes")
        {
            return ToWords((decimal)amount, currencyName, currencyPlural, centsName, centsPlural);
        }
        public static string ToWords(decimal amount, string currencyName, string currencyPlural = null, string centsName = "centime", string centsPlural = "centimes")
        {
            // The currency name is required because both the zero case and every whole amount
            // print it.
            if (string.IsNullOrWhiteSpace(currencyName))
                throw new ArgumentNullException(nameof(currencyName));
            // Rounding comes before the split, so 0.004 becomes zero and 1.005 becomes 1.01.
            amount = Math.Round(amount, 2, MidpointRounding.AwayFromZero);
            // Zero needs its own branch because the builders below skip zero parts and would
            // return an empty string; the result is "Zéro DH"-style, with the singular unit.
            if (amount == 0m)
                return CapitalizeFirst($"zéro {GetCurrencyName(0, currencyName, currencyPlural)}");
            var isNegative = amount < 0;
            var absAmount = Math.Abs(amount);
            // The decimal-to-long cast throws OverflowException for whole parts beyond long's
            // range.
            var integerPart = (long)Math.Floor(absAmount);
            // After rounding, the fraction has at most two digits, so this gives an exact 0 to 99;
            // 12.07 gives 7.
            var decimalPart = (int)((absAmount - integerPart) * 100m);
            var sb = new StringBuilder();
            if (isNegative)
                sb.Append("moins ");
            if (integerPart > 0)
            {
                sb.Append(NumberToFrenchWords(integerPart));
                sb.Append(' ');
                sb.Append(GetCurrencyName(integerPart, currencyName, currencyPlural));
            }
            if (decimalPart > 0)
            {
                // " et " is added only after a written whole part, so 0.50 reads "Cinquante
                // centimes".
                if (integerPart > 0)
                    sb.Append(" et ");
                sb.Append(NumberToFrenchWords(decimalPart));
                sb.Append(' ');
                // The singular cent name is used only for exactly one cent.
                sb.Append(decimalPart > 1 ? centsPlural : centsName);
            }
            return CapitalizeFirst(sb.ToString().Trim());
        }
        /// <summary>
        /// Counts of 0 or 1 take the singular. Without a plural form, "s" is appended, so "euro"
        /// becomes "euros".
        /// </summary>
        private static string GetCurrencyName(long amount, string currencyName, string currencyPlural)
        {
            if (!string.IsNullOrWhiteSpace(currencyPlural))
                return Math.Abs(amount) <= 1 ? currencyName : currencyPlural;
            return Math.Abs(amount) <= 1 ? currencyName : currencyName + "s";
        }
        /// <summary>
        /// Spells a number by peeling off scale groups from largest to smallest. After the loop,
        /// number holds only the remainder below one thousand.
        /// </summary>
        private static string NumberToFrenchWords(long number)
        {
            if (number == 0)
                return "zéro";
            if (number < 0)
                return "moins " + NumberToFrenchWords(Math.Abs(number));
            // Long-scale names: billion is ten to the twelfth and milliard ten to the ninth. The
            // order of the list matters, because each match removes its group with the modulo
            // below.
            var scales = new (long Value, string Name)[]
            {
                (1_000_000_000_000L, "billion"),
                (1_000_000_000L, "milliard"),
                (1_000_000L, "million"),
                (1_000L, "mille")
            };
            var sb = new StringBuilder();
            foreach (var scale in scales)
            {
                if (number >= scale.Value)
                {
                    var div = number / scale.Value;
                    number %= scale.Value;
                    // Mille is invariable and never preceded by "un": 1000 gives "mille" and 2000
                    // gives "deux mille".
                    if (scale.Value == 1000)
                    {
                        if (div == 1)
                        {
                            sb.Append("mille");
                        }
                        else
                        {
                            var part = ConvertBelowOneThousand((int)div);
                            // Before mille, cents and vingts drop their final s: 200000 gives
                            // "deux cent mille" and 80000 gives "quatre-vingt mille".
                            if (part.EndsWith("cents") || part.EndsWith("vingts"))
                                part = part[..^1];
                            sb.Append(part);
                            sb.Append(" mille");
                        }
                    }
                    else
                    {
                        sb.Append(ConvertBelowOneThousand((int)div));
                        sb.Append(' ');
                        sb.Append(scale.Name);
                        // Million, milliard and billion take a plural s when the group is above
                        // one, so 2000000 gives "deux millions".
                        if (div > 1)
                            sb.Append('s');
                    }
                    // A separating space is added only when a lower part still follows.
                    if (number > 0)
                        sb.Append(' ');
                }
            }
            // Appends the part below one thousand that remains after all scales; 1000 leaves zero
            // here and adds nothing.
            if (number > 0)
                sb.Append(ConvertBelowOneThousand((int)number));
            return sb.ToString().Trim();
        }
        /// <summary>
        /// Returns an empty string for zero, so an empty group contributes no text.
        /// </summary>
        private static string ConvertBelowOneThousand(int number)
        {
            if (number == 0)
                return string.Empty;
            if (number < 0)
                return "moins " + ConvertBelowOneThousand(-number);
            var sb = new StringBuilder();
            var hundreds = number / 100;
            var rest = number % 100;
            if (hundreds > 0)
            {
                // A single hundred is written "cent", never "un cent".
                if (hundreds > 1)
                {
                    sb.Append(Unit(hundreds));
                    sb.Append(' ');
                }
                sb.Append("cent");
                // Cent takes an s only when it is multiplied and ends the group: 300 gives "trois
                // cents", but 301 gives "trois cent un".
                if (rest == 0 && hundreds > 1)
                    sb.Append('s');
                if (rest > 0)
                    sb.Append(' ');
            }
            if (rest > 0)
                sb.Append(ConvertBelowOneHundred(rest));
            return sb.ToString();
        }
        private static string ConvertBelowOneHundred(int number)
        {
            // Values up to 16 come straight from Unit; 17 to 19 are built as dix- plus a unit, so
            // 18 gives "dix-huit".
            if (number < 17)
                return Unit(number);
            if (number < 20)
                return "dix-" + Unit(number - 10);
            // From 20 to 69, a unit of one joins with "et un" (31 gives "trente et un") and other
            // units take a hyphen (45 gives "quarante-cinq").
            if (number < 70)
            {
                var tens = number / 10;
                var unit = number % 10;
                var tensWord = Tens(tens);
                if (unit == 0)
                    return tensWord;
                if (unit == 1)
                    return tensWord + " et un";
                return tensWord + "-" + Unit(unit);
            }
            // 70 to 79 are soixante plus 10 to 19: 71 gives "soixante et onze", 70 gives
            // "soixante-dix" and 75 gives "soixante-quinze".
            if (number < 80)
            {
                var rest60 = number - 60;
                if (rest60 == 11)
                    return "soixante et onze";
                return "soixante-" + ConvertBelowOneHundred(rest60);
            }
            // 80 to 99 are quatre-vingt plus the rest. Only 80 keeps the s; 81 gives
            // "quatre-vingt-un" and 92 gives "quatre-vingt-douze".
            var rest80 = number - 80;
            if (rest80 == 0)
                return "quatre-vingts";
            return "quatre-vingt" + (rest80 == 1 ? "-un" : "-" + ConvertBelowOneHundred(rest80));
        }
        /// <summary>
        /// Covers 0 to 19; any other value falls back to its digits in invariant culture.
        /// </summary>
        private static string Unit(int n) => n switch
        {
            0 => "zéro",
            1 => "un",
            2 => "deux",
            3 => "trois",
            4 => "quatre",
            5 => "cinq",
            6 => "six",
            7 => "sept",
            8 => "huit",
            9 => "neuf",
            10 => "dix",
            11 => "onze",
            12 => "douze",
            13 => "treize",
            14 => "quatorze",
            15 => "quinze",
            16 => "seize",
            17 => "dix-sept",
            18 => "dix-huit",
            19 => "dix-neuf",
            _ => n.ToString(CultureInfo.InvariantCulture)
        };
        /// <summary>
        /// Only tens 2 to 6 have words; 70 to 99 are built by ConvertBelowOneHundred from soixante
        /// and quatre-vingt.
        /// </summary>
        private static string Tens(int ten) => ten switch
        {
            2 => "vingt",
            3 => "trente",
            4 => "quarante",
            5 => "cinquante",
            6 => "soixante",
            _ => ten.ToString(CultureInfo.InvariantCulture)
        };
        /// <summary>
        /// Upper-cases only the first character; null, empty or whitespace input is returned
        /// unchanged.
        /// </summary>
        private static string CapitalizeFirst(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return s;
            if (s.Length == 1)
                return s.ToUpperInvariant();
            return char.ToUpperInvariant(s[0]) + s[1..];
        }
    }
}
