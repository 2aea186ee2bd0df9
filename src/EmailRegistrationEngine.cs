#if PELDETRA

using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using IxveliaRetail_Common;
using MiriLio;
using IxveliaRetail_DAL_Remote.SupportService;
using Ixvelia.Tasks;

namespace PeldeTra
    {
    public static class EmailRegistrationEngine
        {
        #region TaskCallback

        public static void TaskCallback(TaskExecutionContext executionContext)
            {
            SubmitEmailIfNeeded_Safe();
            }

        #endregion TaskCallback

        #region SubmitEmail

        public static void SubmitEmailIfNeeded_OnThread_Safe()
            {
            new Thread(SubmitEmailIfNeeded_Safe) { IsBackground = true }.Start();
            }

        public static void SubmitEmailIfNeeded_Safe()
            {
            try
                {
                SubmitEmailIfNeeded();
                }
            catch (Exception xc)
                {
                Logger.Error("EmailRegistrationEngine.SubmitEmailIfNeeded", xc);
                }
            }

        public static void SubmitEmailIfNeeded()
            {
            var emailInfo = RegistrySettings.EmailRegistrationInfo;

            if (emailInfo != null && !emailInfo.SavedRemote)
                {
                Logger.Info("EmailRegistrationEngine.SubmitEmail started");
                var baseService = CallbackEngine.GetService();
                if (baseService == null)
                    return;

                var ds = new DataSet();

                var credDT = new DataTable("Credentials");
                credDT.Columns.Add("Store_Id"   , typeof(Guid));
                credDT.Columns.Add("Terminal_Id", typeof(Guid));
                credDT.Columns.Add("User_Id"    , typeof(Guid));
                credDT.Rows.Add(
                    IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.StoreId),
                    IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.TerminalId),
                    IxveliaRetailDAL_Local.ConvertFromGuid(IxveliaRetailSettings.UserId)
                    );
                ds.Tables.Add(credDT);

                var emailDT = new DataTable("EmailSettings");
                emailDT.Columns.Add("EmailOption"   , typeof(int));
                emailDT.Columns.Add("EmailAddress"  , typeof(string));
                emailDT.Columns.Add("EmailAccept"   , typeof(bool));
                emailDT.Columns.Add("SubmittedOn"   , typeof(DateTime));
                emailDT.Rows.Add(
                    emailInfo.EmailOption,
                    emailInfo.EmailAddress,
                    emailInfo.EmailAccept,
                    emailInfo.SubmittedDate
                    );
                ds.Tables.Add(emailDT);

                var succeeded = baseService.SubmitEmail(ds);
                Logger.Info($"EmailRegistrationEngine.SubmitEmail {(succeeded ? "succeeded" : "failed")}");

                if (succeeded)
                    {
                    emailInfo.SavedRemote           = true;
                    RegistrySettings.EmailRegistrationInfo = emailInfo;
                    }
                }
            else
                {
                Logger.Info("EmailRegistrationEngine.SubmitEmail skipped");
                }
            }

        #endregion SubmitEmail

        #region Email prompt and data entry

        public static void EmailPromptIfNeeded_Safe(Form form)
            {
            try
                {
                EmailPromptIfNeeded(form);
                }
            catch (Exception xc)
                {
                Logger.Error("EmailRegistrationEngine.EmailPromptIfNeeded", xc);
                }
            }

        static void EmailPromptIfNeeded(Form form)
            {
            var emailInfo   = RegistrySettings.EmailRegistrationInfo;
            var storeEmail  = Utils.NullIfEmpty(IxveliaRetailSettings.Store_email1) ?? Utils.NullIfEmpty(IxveliaRetailSettings.Store_email2);

            // emailInfo != null -> has made a choice
            // storeEmail != null -> has update from server for store email
            if (emailInfo == null && storeEmail == null)
                {
                DateTime promptStopDate;
                if (RegistrySettings.EmailPromptDate == DateTime.MinValue)
                    {
                    promptStopDate = DateTime.MinValue;
                    }
                else
                    {
                    var days = 5 * Math.Pow(1.4, Math.Max(RegistrySettings.EmailPromptCount - 1, 0));
                    try
                        {
                        promptStopDate = RegistrySettings.EmailPromptDate.AddDays(days);
                        }
                    catch
                        {
                        promptStopDate = DateTime.MaxValue;
                        }
                    }

                if (promptStopDate <= DateTime.Now)
                    {
                    IxveliaUI.OnTimer(() => EmailPrompt(form), 1500);
                    }
                }
            else
                {
                Logger.Debug("EmailRegistrationEngine prompt skipped");
                }
            }

        static void EmailPrompt(Form form)
            {
            Logger.Info("EmailRegistrationEngine about to prompt for email");

            RegistrySettings.EmailPromptDate = DateTime.Now;
            RegistrySettings.EmailPromptCount++;

            var result = MessageDialog.Show("Μήνυμα από τη Ixvelia:\r\n\r\nΔεν έχετε καταχωρήσει το e-Mail σας.\r\nΘέλετε να το καταχωρήσετε τώρα;", "ΚΑΤΑΧΩΡΗΣΗ e-MAIL", MessageBoxButtons.YesNo, MessageBoxIcon.Question, false);
            Logger.Info($"EmailRegistrationEngine prompt result: {result}");
            if (result == DialogResult.Yes)
                {
                ShowDataEntryForm(form);
                }
            }

        public static void ShowDataEntryForm(Form parentForm)
            {
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            var popup = new EmailDataEntry();
            popup.Shown += IxveliaUI.OnEventCursorDefault;
            IxveliaUI.ShowDialogAsync(popup, parentForm, result =>
                {
                if (result == DialogResult.OK)
                    {
                    MessageDialog.Show(parentForm, "Η καταχώρηση του e-Mail σας ολοκληρώθηκε με επιτυχία.", popup.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // reset e-mail prompt stored settings
                    IxveliaRetail_Common.IxveliaRegistry.DeleteKey_Common("EmailPromptDate");
                    IxveliaRetail_Common.IxveliaRegistry.DeleteKey_Common("EmailPromptCount");

                    SubmitEmailIfNeeded_OnThread_Safe();
                    }
                }
                );
            }

        #endregion Email prompt and data entry
        }
    }

#endif
