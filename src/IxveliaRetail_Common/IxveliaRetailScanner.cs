using System.Text;
using System.Windows.Forms;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// The keyboard-wedge barcode scanner: it types each scan as keystrokes between a prefix (STX)
    /// and a suffix (Enter), so a scan can be told from typing.
    /// </summary>
    public static class IxveliaRetailScanner
    {
        private const char Prefix = '\x02';
        private const char Suffix = '\r';

        // The keys of the scan under way; null when none is.
        private static StringBuilder scan;

        public static bool Supported
        {
            get { return IxveliaRetailSettings.Terminal_BarcodeScanner_Supported; }
        }

        // The scanner is set up to frame every scan.
        public static bool SendsPrefixSuffix
        {
            get { return true; }
        }

        public static bool IsPrefix(int keyChar)
        {
            return keyChar == Prefix;
        }

        /// <summary>
        /// Takes the keys of a scan (marking them handled, so they are not typed too) and returns
        /// the whole scan at its suffix; null while a scan is incomplete or for ordinary typing.
        /// </summary>
        public static string ScannerKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar != Prefix && scan == null)
            {
                return null;
            }
            e.Handled = true;
            if (e.KeyChar == Prefix)
            {
                scan = new StringBuilder();
                return null;
            }
            if (e.KeyChar != Suffix)
            {
                scan.Append(e.KeyChar);
                return null;
            }
            string code = scan.ToString();
            scan = null;
            return code;
        }
    }
}
