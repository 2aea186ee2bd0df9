/*
 * Reports the installed program version to two remote endpoints when a scheduled task fires, then
 * runs two other engines' safe routines. TaskCallback calls SetApplicationVersion. That method
 * first sends the version through a mirror service that GetService builds from the static
 * ServiceUrl, then sends it through the business-layer call. It records the time of a successful
 * report in the registry, so later callbacks skip until a newer install date is stored. Any
 * exception from the version step, including a failed mirror call, is logged and does not stop the
 * two engine calls that follow.
 */
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaRetail_DAL_Remote.SupportService.Base;
using System;
using System.Reflection;
using System.Globalization;

using System.Data;

namespace PeldeTra
{
    public static class CallbackEngine
    {
        /// <summary>
        /// Backing field for ServiceUrl and shared static state for every GetService call; it stays
        /// null until something sets it.
        /// </summary>
        static string CallbackUrl;

        public static void TaskCallback(Ixvelia.Tasks.TaskExecutionContext executionContext)
        {
            try
            {
                // Wrapped on its own so a throw here, such as the mirror's ApplicationException,
                // is only logged and the two engine calls below still run.
                SetApplicationVersion();
            }
            catch (Exception ex)
            {
                Logger.Error("SetApplicationVersion failed", ex);
            }

            LocalMachineInfo_Engine.Process_Safe();
            ZonerichFix_Engine.SubmitZonerichFixInfo_IfNeeded_Safe();
        }

        private static void SetApplicationVersion()
        {
            string programName = Assembly.GetEntryAssembly().GetName().Name;

            DateTime callbackVersionDate = RegistrySettings.CallbackInstalledVersionDate;
            DateTime currentVersionDate = RegistrySettings.InstalledVersionDate;
            // A successful report stores the current time, which is later than the install date,
            // so later callbacks land here. For example, an install at time T and a report at T
            // plus five minutes make every following check skip until a new install writes a date
            // past that report.
            if (callbackVersionDate > currentVersionDate)
            {
                // Ignore previous program version callback
                Logger.Info("SetCurrentApplicationVersion skipped");
                return;
            }

            Version currentVersion = RegistrySettings.InstalledVersion;
            Version previousVersion = RegistrySettings.InstalledVersionPrevious;
            // Missing registry versions become "Unknown" and an empty comment rather than null.
            var programVersion = currentVersion != null ? currentVersion.ToString() : "Unknown";
            var programComment = previousVersion != null ? "Previous version " + previousVersion.ToString() : "";

            // Priority = Last setup date
            SetApplicationVersion_Mirror(programName, programVersion, currentVersionDate, programComment);

            // Reached only when the mirror step did not throw. The date goes out as text: day and
            // month without leading zeros, a four-digit year and 24-hour time, formatted
            // invariantly so the local culture cannot change the separators.
            bool success = RaldaNex.BusinessLayerPOS.SetCurrentApplicationVersion(
                programName, programVersion, currentVersionDate.ToString("d/M/yyyy HH:mm:ss", CultureInfo.InvariantCulture) , programComment);
            if (success)
            {
                // Only a successful call moves the stored date forward; after a failure the next
                // callback tries both reports again.
                RegistrySettings.CallbackInstalledVersionDate = DateTime.Now;
            }
            Logger.Info("SetCurrentApplicationVersion " + programName + " " + programVersion + " (" + (success ? "success" : "failed") + ")");
        }

        internal static string ServiceUrl
        {
            get => CallbackUrl;
            set => CallbackUrl = value;
        }

        public static Base GetService()
        {
            // Runs before the URL check, so it happens even when null is returned.
            IxveliaRetail_Application.EnsureSslCertificateValidationOK();
            if (string.IsNullOrEmpty(ServiceUrl))
            {
                Logger.Warn("CallbackEngine - ServiceUrl is not initialized");
                // Callers get null rather than an exception when no URL is set, and
                // SetApplicationVersion_Mirror then skips the mirror report silently.
                return null;
            }
            // Timeout is in milliseconds, so each call through this service may take up to 20
            // seconds.
            return new Base
            {
                Url = ServiceUrl,
                Timeout = 20000
            };
        }

        /// <summary>
        /// A DataSet holding the "Credentials" table (store, terminal and user ids) every Base
        /// service call starts with.
        /// </summary>
        internal static DataSet NewCredentialsDataSet()
        {
            var ds = new DataSet();
            var dtCredentials = new DataTable("Credentials");
            dtCredentials.Columns.Add("Store_Id", typeof(Guid));
            dtCredentials.Columns.Add("Terminal_Id", typeof(Guid));
            dtCredentials.Columns.Add("User_Id", typeof(Guid));
            // One row whose values follow the column order: store, terminal, user.
            dtCredentials.Rows.Add(
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.StoreId),
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.TerminalId),
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.UserId));
            ds.Tables.Add(dtCredentials);
            return ds;
        }

        #region ProgramDate callback

        /// <summary>
        /// Sends the version in a two-table DataSet: the same Credentials table that
        /// NewCredentialsDataSet builds, plus an ApplicationVersion table with one row. Returns
        /// quietly when no service URL is configured, but throws when SCAV reports false.
        /// </summary>
        private static void SetApplicationVersion_Mirror(string programName, string programVersion, DateTime programDate,
            string programComment)
        {
            var mirrorService = GetService();
            if (mirrorService == null) return;


            var ds = new DataSet();

            var dtCredentials = new DataTable("Credentials");
            dtCredentials.Columns.Add("Store_Id", typeof(Guid));
            dtCredentials.Columns.Add("Terminal_Id", typeof(Guid));
            dtCredentials.Columns.Add("User_Id", typeof(Guid));
            dtCredentials.Rows.Add(
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.StoreId),
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.TerminalId),
                MiriLio.IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.UserId)
            );
            ds.Tables.Add(dtCredentials);

            var dt = new DataTable("ApplicationVersion");
            dt.Columns.Add("ProgramName", typeof(string));
            dt.Columns.Add("ProgramVersion", typeof(string));
            dt.Columns.Add("ProgramDate", typeof(DateTime));
            dt.Columns.Add("ProgramComment", typeof(string));
            // Unlike the business-layer call, the date stays a DateTime value here, not formatted
            // text.
            dt.Rows.Add(programName, programVersion, programDate, programComment);
            ds.Tables.Add(dt);

            var retMirror = mirrorService.SCAV(ds);
            if (!retMirror)
            {
                // The throw leaves SetApplicationVersion, so the business-layer report is skipped
                // for this callback and CallbackInstalledVersionDate is left unchanged.
                throw new ApplicationException("SCAV Failed");
            }
        }
        #endregion
    }
}
