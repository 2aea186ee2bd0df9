using System;
using DevExpress.XtraEditors;
using Ixvelia.Tasks;

namespace PeldeTra
{
    /// <summary>
    /// One-shot task: loads the DevExpress controls early by building one form off-screen, so the
    /// clerk's first dialog opens quickly. Never throws.
    /// </summary>
    internal static class DevXPreloader
    {
        internal static void TaskCallback(TaskExecutionContext executionContext)
        {
            try
            {
                using (XtraForm form = new XtraForm())
                {
                    form.Controls.Add(new SimpleButton());
                    form.Controls.Add(new TextEdit());
                }
                Logger.Info("DevXPreloader finished");
            }
            catch (Exception ex)
            {
                Logger.Error("DevXPreloader", ex);
            }
        }
    }
}
