using System;
using System.Data;

namespace PeldeTra
{
    /// <summary>
    /// Sends the plain facts of this machine (name, Windows version, processors) to the Base
    /// service; the CallbackWorker task runs it once a start. Never throws.
    /// </summary>
    public static class LocalMachineInfo_Engine
    {
        public static void Process_Safe()
        {
            try
            {
                var baseService = CallbackEngine.GetService();
                if (baseService == null)
                    return;

                var ds = CallbackEngine.NewCredentialsDataSet();

                var infoDT = new DataTable("LocalMachineInfo");
                infoDT.Columns.Add("MachineName", typeof(string));
                infoDT.Columns.Add("OSVersion", typeof(string));
                infoDT.Columns.Add("Is64Bit", typeof(bool));
                infoDT.Columns.Add("ProcessorCount", typeof(int));
                infoDT.Rows.Add(Environment.MachineName, Environment.OSVersion.VersionString, Environment.Is64BitOperatingSystem, Environment.ProcessorCount);
                ds.Tables.Add(infoDT);

                Logger.Info("LocalMachineInfo_Engine.Process " + (baseService.SLMI(ds) ? "succeeded" : "failed"));
            }
            catch (Exception ex)
            {
                Logger.Error("LocalMachineInfo_Engine.Process", ex);
            }
        }
    }
}
