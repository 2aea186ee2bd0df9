/*
 * Reads and writes typed per-user registry values through two private helpers: Get opens the
 * chosen key read-only and returns the raw value or null, and Set creates the key if needed and
 * then writes or deletes. Each public pair maps one .NET type onto one registry kind: booleans and
 * ints to DWORD, dates in their 64-bit ToBinary form to QWORD, and versions, decimals, int arrays
 * and custom objects to strings. Reads cast the raw value straight to the expected kind, so a
 * value stored as another kind throws instead of giving the default. GuidStorage packs several
 * small fields into one GUID string value with read-modify-write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// Typed values under HKEY_CURRENT_USER\Software\Ixvelia: the plain members use the key of this
    /// program (named after the entry assembly), the _Common members the key "Common" shared by all
    /// Ixvelia programs. A missing value reads as the default; setting null deletes the value.
    /// </summary>
    public static class IxveliaRegistry
    {
        public static string IsTransactional = "1";

        /// <summary>
        /// Without an entry assembly, the program key falls back to a fixed name.
        /// </summary>
        private static readonly string AppKey = @"Software\Ixvelia\" + (Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().GetName().Name : "QuateBex");
        private const string CommonKey = @"Software\Ixvelia\Common";

        private static object Get(bool common, string name)
        {
            // OpenSubKey opens read-only and gives null for a missing key, so a read never creates
            // the key.
            using (var key = Registry.CurrentUser.OpenSubKey(common ? CommonKey : AppKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        private static void Set(bool common, string name, object value, RegistryValueKind kind)
        {
            // CreateSubKey opens the key writable, creating it when missing; passing false to
            // DeleteValue makes deleting an absent value do nothing.
            using (var key = Registry.CurrentUser.CreateSubKey(common ? CommonKey : AppKey))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value, kind);
            }
        }

        /// <summary>
        /// Any non-zero DWORD reads as true; the int cast throws for a value of another kind.
        /// </summary>
        private static bool ToBoolean(object value, bool defaultValue) { return value == null ? defaultValue : (int)value != 0; }
        private static DateTime ToDateTime(object value, DateTime defaultValue) { return value == null ? defaultValue : DateTime.FromBinary((long)value); }

        public static bool GetBoolean(string name, bool defaultValue) { return ToBoolean(Get(false, name), defaultValue); }
        public static void SetBoolean(string name, bool value) { Set(false, name, value ? 1 : 0, RegistryValueKind.DWord); }
        public static bool GetBoolean_Common(string name, bool defaultValue) { return ToBoolean(Get(true, name), defaultValue); }
        public static void SetBoolean_Common(string name, bool value) { Set(true, name, value ? 1 : 0, RegistryValueKind.DWord); }

        /// <summary>
        /// The nullable cast turns a missing value into the default, but throws for a value that is
        /// not a DWORD.
        /// </summary>
        public static int GetInt32(string name, int defaultValue) { return (int?)Get(false, name) ?? defaultValue; }
        public static void SetInt32(string name, int value) { Set(false, name, value, RegistryValueKind.DWord); }
        public static int GetInt32_Common(string name, int defaultValue) { return (int?)Get(true, name) ?? defaultValue; }
        public static void SetInt32_Common(string name, int value) { Set(true, name, value, RegistryValueKind.DWord); }

        // DateTime is kept as DateTime.ToBinary in a QWORD.
        public static DateTime GetDateTime(string name, DateTime defaultValue) { return ToDateTime(Get(false, name), defaultValue); }
        /// <summary>
        /// ToBinary keeps the DateTime's Kind as well as its ticks, so FromBinary gives back a
        /// local, UTC or unspecified value just as it was written.
        /// </summary>
        public static void SetDateTime(string name, DateTime value) { Set(false, name, value.ToBinary(), RegistryValueKind.QWord); }
        public static DateTime GetDateTime_Common(string name, DateTime defaultValue) { return ToDateTime(Get(true, name), defaultValue); }
        public static void SetDateTime_Common(string name, DateTime value) { Set(true, name, value.ToBinary(), RegistryValueKind.QWord); }
        public static DateTime? GetDateTimeNullable_Common(string name)
        {
            var value = Get(true, name);
            return value == null ? (DateTime?)null : DateTime.FromBinary((long)value);
        }
        /// <summary>
        /// Null deletes the value, so reading it back then gives null.
        /// </summary>
        public static void SetDateTimeNullable_Common(string name, DateTime? value) { Set(true, name, value.HasValue ? (object)value.Value.ToBinary() : null, RegistryValueKind.QWord); }

        /// <summary>
        /// A value of another kind throws on the string cast; an empty string is returned as is,
        /// not replaced by the default.
        /// </summary>
        public static string GetString(string name, string defaultValue) { return (string)Get(false, name) ?? defaultValue; }
        public static void SetString(string name, string value) { Set(false, name, value, RegistryValueKind.String); }
        public static string GetString_Common(string name, string defaultValue) { return (string)Get(true, name) ?? defaultValue; }
        public static void SetString_Common(string name, string value) { Set(true, name, value, RegistryValueKind.String); }

        public static Version GetVersion(string name, Version defaultValue)
        {
            var text = GetString(name, null);
            // Text such as "1.2.3" parses to that version; malformed text throws.
            return text == null ? defaultValue : new Version(text);
        }
        public static void SetVersion(string name, Version value) { SetString(name, value == null ? null : value.ToString()); }

        public static decimal GetDecimal_Common(string name, decimal defaultValue)
        {
            var text = GetString_Common(name, null);
            // Invariant culture keeps "12.5" readable whatever decimal separator the machine uses.
            return text == null ? defaultValue : decimal.Parse(text, CultureInfo.InvariantCulture);
        }
        public static void SetDecimal_Common(string name, decimal value) { SetString_Common(name, value.ToString(CultureInfo.InvariantCulture)); }

        // An int[] is kept as its numbers separated by ",".
        public static int[] GetInt32Array_Common(string name, int[] defaultValue)
        {
            var text = GetString_Common(name, null);
            // Empty entries are dropped: "1,,2," gives {1, 2}, and an empty string gives an empty
            // array rather than the default; a non-number throws.
            return text == null ? defaultValue : text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }
        /// <summary>
        /// Null deletes the value; an empty array is written as an empty string.
        /// </summary>
        public static void SetInt32Array_Common(string name, int[] value) { SetString_Common(name, value == null ? null : string.Join(",", value)); }

        public static byte[] GetByteArray(string name, byte[] defaultValue) { return (byte[])Get(false, name) ?? defaultValue; }
        public static void SetByteArray(string name, byte[] value) { Set(false, name, value, RegistryValueKind.Binary); }

        // Objects are kept as the string their toString gives; parse also receives null for a missing value.
        public static T GetObject<T>(string name, Func<string, T> parse) { return parse(GetString(name, null)); }
        /// <summary>
        /// A toString that returns null deletes the value, since SetString hands null on to Set.
        /// </summary>
        public static void SetObject<T>(string name, T value, Func<T, string> toString) { SetString(name, toString(value)); }
        public static T GetObject_Common<T>(string name, Func<string, T> parse) { return parse(GetString_Common(name, null)); }
        public static void SetObject_Common<T>(string name, T value, Func<T, string> toString) { SetString_Common(name, toString(value)); }

        /// <summary>Deletes the value of that name (not a subkey).</summary>
        public static void DeleteKey(string name) { Set(false, name, null, RegistryValueKind.Unknown); }
        public static void DeleteKey_Common(string name) { Set(true, name, null, RegistryValueKind.Unknown); }

        /// <summary>
        /// Fields packed into the 16 bytes of one GUID value (stored as its "D" text). While the
        /// value is missing every field reads as its default, and the first write starts from the
        /// default GUID.
        /// </summary>
        public class GuidStorage
        {
            private readonly string ValueName;
            private readonly bool Common; // true: the value lives in the Common key (like RequestGenId)
            private readonly Guid DefaultValue;
            /// <summary>
            /// Maps a field name to {offset, length} within the GUID's 16 bytes; Add throws on a
            /// repeated name.
            /// </summary>
            private readonly Dictionary<string, int[]> Fields = new Dictionary<string, int[]>();

            public GuidStorage(string valueName, bool common, Guid defaultValue)
            {
                ValueName = valueName;
                Common = common;
                DefaultValue = defaultValue;
            }

            /// <summary>
            /// Ranges are not checked here: offset plus length must stay within 16, and length
            /// within the size of the type written, or the copies below throw. Example:
            /// Add("Count", 0, 4) and Add("Stamp", 4, 8) use bytes 0-3 and 4-11.
            /// </summary>
            public void Add(string field, int offset, int length)
            {
                Fields.Add(field, new[] { offset, length });
            }

            public int GetInt32(string field, int defaultValue)
            {
                // Bytes are null only when the whole value is missing; once any field has been
                // written, an unwritten field reads from the DefaultValue GUID's bytes, not from
                // defaultValue.
                var bytes = GetBytes(field);
                return bytes == null ? defaultValue : BitConverter.ToInt32(bytes, 0);
            }
            public void SetInt32(string field, int value) { SetBytes(field, BitConverter.GetBytes(value)); }

            public DateTime GetDateTime(string field, DateTime defaultValue)
            {
                var bytes = GetBytes(field);
                return bytes == null ? defaultValue : DateTime.FromBinary(BitConverter.ToInt64(bytes, 0));
            }
            public void SetDateTime(string field, DateTime value) { SetBytes(field, BitConverter.GetBytes(value.ToBinary())); }

            private byte[] GetBytes(string field)
            {
                var text = (string)Get(Common, ValueName);
                if (text == null)
                    return null;
                // An unregistered field name throws KeyNotFoundException.
                var range = Fields[field];
                // The buffer holds 8 zeroed bytes, so a field shorter than the 4 or 8 bytes
                // BitConverter reads gets zeros past its length.
                var bytes = new byte[8];
                Array.Copy(new Guid(text).ToByteArray(), range[0], bytes, 0, range[1]);
                return bytes;
            }

            private void SetBytes(string field, byte[] bytes)
            {
                // The stored GUID is reread on each write so the other fields keep their bytes;
                // only this field's range is overwritten.
                var text = (string)Get(Common, ValueName);
                var all = (text == null ? DefaultValue : new Guid(text)).ToByteArray();
                var range = Fields[field];
                Array.Copy(bytes, 0, all, range[0], range[1]);
                // The "D" format is the hyphenated 36-character text that new Guid(text) parses
                // back.
                Set(Common, ValueName, new Guid(all).ToString("D"), RegistryValueKind.String);
            }
        }
    }
}
