/*
 * Converts loosely typed text and values to numbers, and numbers back to text, with the invariant
 * culture throughout. Text first passes through Normalize and then decimal or double parsing, and
 * anything that fails gives 0. The object overloads dispatch on the runtime type and send strings
 * and unrecognised types down that text path. Extensions exposes the object overloads as extension
 * methods.
 */
using System;
using System.Globalization;
using System.Text;

namespace ALSARIA.Utility
{
    /// <summary>
    /// Tolerant conversions: null, empty and non-numbers give 0; Persian and Arabic digits,
    /// thousands separators and the Arabic decimal sign are accepted. Culture-independent.
    /// </summary>
    public static class Types
    {
        #region Parsing

        /// <summary>Latin digits, '.' as decimal sign, no thousands separators or spaces.</summary>
        internal static string Normalize(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return "";
            var sb = new StringBuilder(text.Length);
            foreach (char c in text.Trim())
            {
                // Persian and Arabic-Indic digits map by their offset from zero, so "۱٬۲۵۰٫۵"
                // becomes "1250.5". Commas are always dropped and never read as a decimal sign, so
                // "1,5" gives 15.
                if (c >= '۰' && c <= '۹') sb.Append((char)('0' + (c - '۰')));
                else if (c >= '٠' && c <= '٩') sb.Append((char)('0' + (c - '٠')));
                else if (c == '٫') sb.Append('.');
                else if (c == ',' || c == '٬' || c == '،' || char.IsWhiteSpace(c)) continue;
                else if (c == '−') sb.Append('-');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public static decimal ToDecimal(string text)
        {
            // NumberStyles.Number allows a sign and a decimal point but no exponent, so "1e3"
            // gives 0 here.
            return decimal.TryParse(Normalize(text), NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0m;
        }

        public static double ToDouble(string text)
        {
            // Float allows an exponent, so "1e3" gives 1000. Texts such as "NaN" or "Infinity",
            // which invariant parsing accepts, are turned into 0.
            return double.TryParse(Normalize(text), NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
                && !double.IsNaN(d) && !double.IsInfinity(d) ? d : 0d;
        }

        /// <summary>Whole part of the value; 0 when it isn't a number or doesn't fit.</summary>
        public static int ToInt(object value)
        {
            // The int case must come before the IConvertible one. A string goes through ToDecimal
            // and then the numeric case: "12.9" gives 12.9m and then 12, while "3000000000"
            // overflows the cast and gives 0.
            switch (value)
            {
                case null:
                case DBNull _:
                    return 0;
                case int i:
                    return i;
                case string s:
                    return ToInt(ToDecimal(s));
                case Enum e:
                    return ToInt(Convert.ToInt64(e));
                case double d:
                    // Out-of-range values give 0, and so does NaN, for which both comparisons are
                    // false. The cast drops the fraction toward zero, so -3.7 gives -3.
                    return d >= int.MinValue && d <= int.MaxValue ? (int)d : 0;
                case float f:
                    return ToInt((double)f);
                // Reached only by the integer types and decimal, since double and float are
                // matched above.
                case IConvertible c when IsNumber(c):
                    try { return (int)decimal.Truncate(c.ToDecimal(CultureInfo.InvariantCulture)); }
                    catch (OverflowException) { return 0; }
                default:
                    // Booleans, chars, dates and other objects go through their text: '7' gives 7,
                    // while true gives "True" and so 0.
                    return ToInt(value.ToString());
            }
        }

        internal static double ToDouble(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return 0d;
                case string s:
                    return ToDouble(s);
                case IConvertible c when IsNumber(c):
                    return c.ToDouble(CultureInfo.InvariantCulture);
                default:
                    return ToDouble(value.ToString());
            }
        }

        /// <summary>
        /// Relies on TypeCode numbering, where SByte through Decimal are the numeric codes;
        /// Boolean, Char and DateTime fall outside.
        /// </summary>
        private static bool IsNumber(IConvertible c)
        {
            TypeCode t = c.GetTypeCode();
            return t >= TypeCode.SByte && t <= TypeCode.Decimal;
        }

        #endregion

        #region Formatting

        /// <summary>e.g. 1500 → "1,500" (or "1500"), 2.5 → "2.5": decimals only when there are any.</summary>
        public static string ToString(double value, bool thousandsSeparator)
        {
            // Up to ten decimals are kept and any more are rounded: 1234567.5 with the separator
            // gives "1,234,567.5".
            return value.ToString(thousandsSeparator ? "#,0.##########" : "0.##########", CultureInfo.InvariantCulture);
        }

        public static string ToString(decimal value, bool thousandsSeparator)
        {
            return value.ToString(thousandsSeparator ? "#,0.##########" : "0.##########", CultureInfo.InvariantCulture);
        }

        #endregion
    }

    public static class Extensions
    {
        /// <summary>
        /// As an extension on object, it can be called on a null reference, and then it gives 0.
        /// </summary>
        public static int ToInt(this object value)
        {
            return Types.ToInt(value);
        }

        public static double ToDouble(this object value)
        {
            return Types.ToDouble(value);
        }
    }
}
