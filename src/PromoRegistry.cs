using System;
using System.Linq;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote.SupportServiceCE.NMessages;

namespace PeldeTra
{
    /// <summary>
    /// The transaction ids of the airtime receipts that showed a promo. They are kept in the
    /// registry (RegistrySettings.PromoRegistry) until the message task sends them.
    /// </summary>
    public static class PromoRegistry
    {
        private static readonly object SyncLock = new object();

        public static int Count
        {
            get { return (RegistrySettings.PromoRegistry ?? new int[0]).Length; }
        }

        public static void Add(int topupTrnId)
        {
            lock (SyncLock)
            {
                RegistrySettings.PromoRegistry = (RegistrySettings.PromoRegistry ?? new int[0]).Concat(new[] { topupTrnId }).ToArray();
            }
        }

        /// <summary>
        /// Sends the ids held to the message service and drops them; on failure they stay, and the
        /// exception is logged and handed back.
        /// </summary>
        public static void TransmitSafe(out Exception exception)
        {
            exception = null;
            try
            {
                int[] ids = RegistrySettings.PromoRegistry ?? new int[0];
                new NMessages { Url = RemoteMessageEngine.ServiceUrl, Timeout = 15000 }.SPR("RETAIL-" + IxveliaRetailSettings.RemoteSerialNumber, ids);
                lock (SyncLock)
                {
                    // Ids added while sending stay for the next run.
                    RegistrySettings.PromoRegistry = RegistrySettings.PromoRegistry.Skip(ids.Length).ToArray();
                }
                Logger.Info("PromoRegistry transmitted (" + ids.Length + ")");
            }
            catch (Exception ex)
            {
                exception = ex;
                Logger.Error("PromoRegistry.TransmitSafe failed", ex);
            }
        }
    }
}
