/*
 * Converts a signed 64-bit integer into Russian words by splitting its magnitude into three-digit
 * groups, lowest first. AddTriad spells each nonzero group in the gender it needs, and FormIndex
 * picks the case form of the scale noun that follows it. Each group's words are prepended, so the
 * result reads from the highest group down; zero and the minus sign are handled outside the loop.
 */
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// Writes a whole number in Russian words for printed documents, e.g. 21 001 (Female) gives
    /// "двадцать одна тысяча одна". The gender is that of the counted noun (рубль, копейка).
    /// </summary>
    public static class NumberToRussianString
    {
        public enum WordGender { Male, Female, Neuter }

        static readonly string[] Hundreds = { "", "сто", "двести", "триста", "четыреста", "пятьсот", "шестьсот", "семьсот", "восемьсот", "девятьсот" };
        static readonly string[] Tens = { "", "", "двадцать", "тридцать", "сорок", "пятьдесят", "шестьдесят", "семьдесят", "восемьдесят", "девяносто" };
        static readonly string[] Units = { "", "один", "два", "три", "четыре", "пять", "шесть", "семь", "восемь", "девять", "десять",
            "одиннадцать", "двенадцать", "тринадцать", "четырнадцать", "пятнадцать", "шестнадцать", "семнадцать", "восемнадцать", "девятнадцать" };
        // One / two-four / five and more; тысяча is feminine, the other scale words masculine.
        static readonly string[][] Scales = {
            new[] { "тысяча", "тысячи", "тысяч" },
            new[] { "миллион", "миллиона", "миллионов" },
            new[] { "миллиард", "миллиарда", "миллиардов" },
            new[] { "триллион", "триллиона", "триллионов" },
            new[] { "квадриллион", "квадриллиона", "квадриллионов" },
            new[] { "квинтиллион", "квинтиллиона", "квинтиллионов" } };

        public static string NumberToString(long number, WordGender gender)
        {
            if (number == 0)
                return "ноль";
            // Magnitude as ulong, because -long.MinValue does not fit in a long.
            ulong rest = number < 0 ? (ulong)(-(number + 1)) + 1 : (ulong)number;
            List<string> words = new List<string>();
            // Scale -1 is the group below a thousand and scale k indexes Scales, so 2 005 000
            // yields groups 0, 5, 2 and reads "два миллиона пять тысяч".
            for (int scale = -1; rest > 0; scale++, rest /= 1000)
            {
                int triad = (int)(rest % 1000);
                // Skipping empty groups keeps a scale word like "тысяч" out of 1 000 000.
                if (triad == 0)
                    continue;
                List<string> part = new List<string>();
                // The caller's gender applies only to the lowest group; thousands need the
                // feminine, so 2000 gives "две тысячи", while millions and above use the
                // masculine.
                AddTriad(part, triad, scale < 0 ? gender : scale == 0 ? WordGender.Female : WordGender.Male);
                if (scale >= 0)
                    part.Add(Scales[scale][FormIndex(triad)]);
                words.InsertRange(0, part);
            }
            if (number < 0)
                words.Insert(0, "минус");
            return string.Join(" ", words.ToArray());
        }

        static void AddTriad(List<string> words, int triad, WordGender gender)
        {
            words.Add(Hundreds[triad / 100]);
            int n = triad % 100;
            if (n >= 20)
            {
                words.Add(Tens[n / 10]);
                n %= 10;
            }
            // Only 1 and 2 change with gender; teens like 11 and 12 keep n below 20 and come
            // unchanged from Units.
            if (n == 1 && gender != WordGender.Male)
                words.Add(gender == WordGender.Female ? "одна" : "одно");
            else if (n == 2 && gender == WordGender.Female)
                words.Add("две");
            else
                words.Add(Units[n]);
            // Hundreds[0] and Units[0] add empty strings, e.g. for triad 20; removing them keeps
            // the final Join free of double spaces.
            words.RemoveAll(string.IsNullOrEmpty);
        }

        // 1, 21, 101 take the first form; 2-4, 22-24 the second; 0, 5-20, 25-30 the third.
        static int FormIndex(int triad)
        {
            int lastTwo = triad % 100, last = triad % 10;
            if (lastTwo >= 11 && lastTwo <= 19)
                return 2;
            return last == 1 ? 0 : last >= 2 && last <= 4 ? 1 : 2;
        }
    }
}
