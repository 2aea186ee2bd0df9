namespace PeldeTra
{
    /// <summary>
    /// Printer fix for Zonerich receipt printers. Only the state kept in the registry value
    /// ZonerichFixInfo is here so far; the engine's members come with their callers.
    /// </summary>
    public static class ZonerichFix_Engine
    {
        /// <summary>The text of the registry value ZonerichFixInfo; a missing value is null.</summary>
        public class Info
        {
            public string Text { get; private set; }

            public static Info Parse(string text)
            {
                return text == null ? null : new Info { Text = text };
            }

            public static string ToString(Info info)
            {
                return info == null ? null : info.Text;
            }
        }
    }
}
