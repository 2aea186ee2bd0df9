namespace PeldeTra
{
    /// <summary>
    /// Printer fix for Zonerich receipt printers. Only the state kept in the registry value
    /// ZonerichFixInfo is here so far; the engine's members come with their callers.
    /// </summary>
    public static class ZonerichFix_Engine
    {
        /// <summary>
        /// The Zonerich printer noted and whether the support service has it; kept in the registry
        /// as "printer|submitted", a missing value is null.
        /// </summary>
        public class Info
        {
            public string Printer { get; set; }
            public bool Submitted { get; set; }

            public static Info Parse(string text)
            {
                if (text == null) return null;
                int bar = text.LastIndexOf('|');
                return new Info { Printer = text.Substring(0, bar), Submitted = bool.Parse(text.Substring(bar + 1)) };
            }

            public static string ToString(Info info)
            {
                return info == null ? null : info.Printer + "|" + info.Submitted;
            }

            public static implicit operator string(Info info)
            {
                return ToString(info);
            }
        }
    }
}
