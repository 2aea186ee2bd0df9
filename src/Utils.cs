/*
 * Stateless helpers used across the forms: null and empty string handling, clamping, time and date
 * formatting, GZip compression, parsing of "{a,b}" pairs and enum names, and a keystream XOR for
 * the products and promos files. The TryValidate* methods share one pattern: a blank field that is
 * not required yields its empty value and true; otherwise IxveliaUI validators check the text and
 * show any error with the form as owner. TryParsePoint and TryParseSize both go through
 * TryParsePair and differ only in the type they build.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PeldeTra
{
    public static class Utils
    {
        /// <summary>
        /// Returns value unchanged when it has any character, whitespace included; null and "" both
        /// give textIfEmpty.
        /// </summary>
        public static string IsNullOrEmpty(string value, string textIfEmpty)
        {
            return string.IsNullOrEmpty(value) ? textIfEmpty : value;
        }

        public static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static string Trim(string value)
        {
            return value == null ? null : value.Trim();
        }

        /// <summary>
        /// A null value gives false; an empty part is found at index 0 of any non-null value, so it
        /// gives true.
        /// </summary>
        public static bool Contains_IgnoreCase(string value, string part)
        {
            return value != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Clamps with Max before Min, so when min exceeds max the result is max: Limit(5, 10, 8)
        /// takes Max(5, 10) = 10, then Min(10, 8) = 8.
        /// </summary>
        public static decimal Limit(decimal value, decimal min, decimal max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        #region Catalogue files

        // Downloaded catalogue files are stored encrypted. The transform is its own inverse
        // (a keystream XORed in place), so the same call encrypts and decrypts.
        public static void DecryptProductsBin(byte[] data)
        {
            XorKeystream(data, "IxveliaProductsXml");
        }

        public static void DecryptPromosBin(byte[] data)
        {
            XorKeystream(data, "IxveliaPromosXml");
        }

        /// <summary>
        /// The keystream comes in 32-byte blocks, the SHA-256 digest size; block n is the hash of
        /// the UTF-8 text key + "/" + n, computed each time i reaches a multiple of 32. Byte 70,
        /// for example, is XORed with byte 6 of block 2. An empty array leaves the loop at once and
        /// hashes nothing.
        /// </summary>
        private static void XorKeystream(byte[] data, string key)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] block = null;
                for (int i = 0; i < data.Length; i++)
                {
                    if (i % 32 == 0)
                    {
                        block = sha.ComputeHash(Encoding.UTF8.GetBytes(key + "/" + (i / 32)));
                    }
                    data[i] ^= block[i % 32];
                }
            }
        }

        #endregion

        public static string FormatTimeSpanMsec(TimeSpan value)
        {
            // The cast truncates toward zero, so 1.9 ms prints as "1ms".
            return ((long)value.TotalMilliseconds) + "ms";
        }

        public static string FormatTimeSpanSec(TimeSpan value)
        {
            // "0.0" rounds to one decimal and uses the current culture's decimal separator, so
            // 1.26 s prints as "1.3s" or "1,3s".
            return value.TotalSeconds.ToString("0.0") + "s";
        }

        public static string FormatDateTime(DateTime value, string format, string nullValue)
        {
            return IxveliaUI.FormatDateTime(value, format, nullValue);
        }

        public static DateTime RoundToMilliseconds(DateTime value)
        {
            // Drops the sub-millisecond ticks rather than rounding: 12,345,678 ticks lose
            // 12,345,678 % 10,000 = 5,678 and become 12,340,000. Kind is carried over.
            return new DateTime(value.Ticks - value.Ticks % TimeSpan.TicksPerMillisecond, value.Kind);
        }

        public static byte[] CompressGZip(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
                {
                    gzip.Write(data, 0, data.Length);
                }
                // ToArray is called after the GZipStream is disposed, since disposing writes the
                // last compressed block and the GZip footer; ToArray still works on the closed
                // MemoryStream.
                return output.ToArray();
            }
        }

        #region Parse

        /// <summary>Parses the "{x,y}" form FormWindowCompleteState writes.</summary>
        public static bool TryParsePoint(string text, out Point point)
        {
            int[] values;
            bool ok = TryParsePair(text, out values);
            point = ok ? new Point(values[0], values[1]) : Point.Empty;
            return ok;
        }

        /// <summary>Parses the "{width,height}" form FormWindowCompleteState writes.</summary>
        public static bool TryParseSize(string text, out Size size)
        {
            int[] values;
            bool ok = TryParsePair(text, out values);
            size = ok ? new Size(values[0], values[1]) : Size.Empty;
            return ok;
        }

        private static bool TryParsePair(string text, out int[] values)
        {
            values = null;
            // Trim removes any run of braces and spaces at both ends, so "{10, 20}", "10,20" and
            // "{{10,20}}" all give two parts; null text becomes "", whose split has one part and
            // fails. Each part is trimmed again for inner spaces, as in " 20".
            string[] parts = (text ?? "").Trim('{', '}', ' ').Split(',');
            // "{1,2,3}" fails here; after a later parse failure values stays allocated and partly
            // filled, but callers read it only when true is returned.
            if (parts.Length != 2)
            {
                return false;
            }
            values = new int[2];
            for (int i = 0; i < 2; i++)
            {
                if (!int.TryParse(parts[i].Trim(), out values[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool TryParseEnum<T>(string text, out T value) where T : struct
        {
            // Enum.TryParse also accepts numeric text such as "99"; IsDefined then rejects numbers
            // that name no member, and combined values like "A, B" unless that combination is
            // itself a member. This overload matches names case-sensitively.
            return Enum.TryParse(text, out value) && Enum.IsDefined(typeof(T), value);
        }

        #endregion

        #region Field validation

        // The TryValidate* methods, on IxveliaUI's validators, show their own message, with the
        // form as owner, and return false on bad input. An empty field that is not required gives
        // the empty value.

        public static bool TryValidateTextField(string fieldLabel, string text, bool required, string emptyValue, int minLength, int maxLength, Form owner, out string value)
        {
            // Set first so every exit gives emptyValue unless the text passes all checks.
            value = emptyValue;
            // Whitespace-only text counts as empty here; a required field goes on to the
            // validator, which reports the missing value.
            if (string.IsNullOrEmpty(Trim(text)) && !required)
            {
                return true;
            }
            string trimmed = IxveliaUI.ValidateRequiredStringField(fieldLabel, text, owner);
            if (trimmed == null)
            {
                return false;
            }
            // Bounds are inclusive and apply to the text the validator returned: with minLength 2
            // and maxLength 5, "ab" and "abcde" pass, "a" and "abcdef" fail.
            if (trimmed.Length < minLength || trimmed.Length > maxLength)
            {
                IxveliaUI.ShowValidationError("Το πεδίο " + fieldLabel + " πρέπει να έχει από " + minLength + " έως " + maxLength + " χαρακτήρες.", owner);
                return false;
            }
            value = trimmed;
            return true;
        }

        public static bool TryValidateCurrencyPositiveField(string fieldLabel, string text, bool required, decimal emptyValue, Form owner, out decimal value)
        {
            value = emptyValue;
            if (string.IsNullOrEmpty(Trim(text)) && !required)
            {
                return true;
            }
            // The validator returns decimal.MinValue after showing its message, so on failure
            // value holds that sentinel rather than emptyValue.
            value = IxveliaUI.ValidateCurrencySalesPositiveField(fieldLabel, text, owner);
            return value != decimal.MinValue;
        }

        public static bool TryValidateDateField(string fieldLabel, string text, bool required, DateTime emptyValue, Form owner, out DateTime value)
        {
            value = emptyValue;
            if (string.IsNullOrEmpty(Trim(text)) && !required)
            {
                return true;
            }
            string trimmed = IxveliaUI.ValidateRequiredStringField(fieldLabel, text, owner);
            if (trimmed == null)
            {
                return false;
            }
            // On a failed parse TryParse leaves value at DateTime.MinValue, not emptyValue.
            // Parsing follows the current culture.
            if (!DateTime.TryParse(trimmed, out value))
            {
                IxveliaUI.ShowValidationError("Το πεδίο " + fieldLabel + " δεν περιέχει έγκυρη ημερομηνία.", owner);
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>Joins the items that are not empty; null when none is.</summary>
        public static string JoinNonEmpty(string separator, string[] items)
        {
            // Only null and "" are dropped; whitespace-only items are kept. A null array gives
            // null, like an all-empty one.
            string[] nonEmpty = (items ?? new string[0]).Where(item => !string.IsNullOrEmpty(item)).ToArray();
            return nonEmpty.Length == 0 ? null : string.Join(separator, nonEmpty);
        }

        /// <summary>Hides the given fraction of each value (its end) behind stars, for logs.</summary>
        public static string[] Starify(string[] values, double fraction)
        {
            if (values == null)
            {
                return null;
            }
            return values.Select(value =>
            {
                if (string.IsNullOrEmpty(value))
                {
                    return value;
                }
                // The hidden count is rounded up: a 9-character value with fraction 0.5 hides
                // Ceiling(4.5) = 5 characters, giving "1234*****". Fraction 0 leaves values
                // unchanged; null and "" entries pass through as they are.
                int hidden = (int)Math.Ceiling(value.Length * fraction);
                return value.Substring(0, value.Length - hidden) + new string('*', hidden);
            }).ToArray();
        }
    }
}
