using System;
using System.IO;

namespace PeldeTra.Properties
{
    /// <summary>
    /// The program's settings. The Data-Service addresses point at this machine (the stand-in
    /// server runs in-process).
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string DAServerUrl_Debug
        {
            get { return "http://127.0.0.1:8080/IxveliaRetail/DataService"; }
        }

        public string DAServerUrl_Debug2
        {
            get { return "http://localhost:8080/IxveliaRetail/DataService"; }
        }

        /// <summary>The log4net configuration shipped beside the program.</summary>
        public string Log4net_Config_Path
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config"); }
        }
    }
}
