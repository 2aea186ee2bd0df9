/*
 * Wraps one log4net logger with level methods, writes each exception chain as a single line, and
 * logs when WinForms forms are shown and closed. It also uploads finished log files to a remote
 * service and deletes old ones. Both tasks list the *.log files in the folder of every log4net
 * file appender through LogFile, sorted oldest first. Upload progress is kept in
 * RegistrySettings.LoggerWorkerLastDate, so later runs skip files already handled. Initialize
 * configures log4net, and uploads need ServiceUrl and a remote serial number set.
 */
using log4net;
using Ixvelia.Tasks;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaRetail_DAL_Remote.SupportService.LManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PeldeTra
{
    public static class Logger
    {
        /// <summary>
        /// Every logging method here writes through this one logger, named "Main".
        /// </summary>
        private static log4net.ILog logger = log4net.LogManager.GetLogger("Main");

        public static void Initialize()
        {
            string configPath = PeldeTra.Properties.Settings.Default.Log4net_Config_Path;
            // When the config file is missing, the user is warned and log4net stays unconfigured,
            // so nothing about this failure reaches the log.
            if (!File.Exists(configPath))
            {
                MessageBoxEx.ShowExclamation_WithSupportButton("Failed to obtain logging configuration info.", "IXVELIA INITIALIZATION");
                return;
            }

            // Set before configuring so the XML config can refer to the "Path" property when
            // appenders are created; setting it afterwards would be too late for those appenders.
            log4net.GlobalContext.Properties["Path"] = IxveliaRetail_Application.GetApplicationDataPath();
            // ConfigureAndWatch also reloads the configuration whenever the file changes.
            log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(configPath));
            Info("Logging configured");
        }

        public static void Debug(string message)
        {
            logger.Debug(message);
        }

        public static void Info(string message)
        {
            logger.Info(message);
        }

        public static void Warn(string message)
        {
            logger.Warn(message);
        }

        public static void Warn(string message, Exception exception)
        {
            // Unlike Error, this passes the exception object itself to log4net, so its rendering
            // depends on the configured layout.
            logger.Warn(message, exception);
        }

        public static void Error(string message, Exception exception)
        {
            // Logs one flattened string rather than the exception object, so the entry holds the
            // type name and message of every inner exception but no stack trace.
            logger.Error(ExceptionToStringDeep(message, exception));
        }

        public static void Error(Exception exception)
        {
            // With a null message the entry starts directly with the first exception's type and
            // message.
            Error(null, exception);
        }

        public static void ErrorEx(string message, Exception exception)
        {
            Error(message, exception);
        }

        public static void Fatal(string message, Exception exception, bool final)
        {
            // When final is true a CRLF is appended, which leaves a visible break after the entry.
            logger.Fatal(ExceptionToStringDeep(message, exception) + (final ? "\r\n" : ""));
        }

        public static void Fatal(Exception exception, bool final)
        {
            Fatal(null, exception, final);
        }

        /// <summary>
        /// Joins the optional message and each exception in the InnerException chain with " - ".
        /// For example, "Save failed" with InvalidOperationException "Bad state" wrapping
        /// IOException "Disk full.\r\n Retry" gives "Save failed -
        /// System.InvalidOperationException: Bad state - System.IO.IOException: Disk full. Retry".
        /// A null message and null exception give an empty string.
        /// </summary>
        private static string ExceptionToStringDeep(string message, Exception exception)
        {
            var s = new List<string>();

            if (message != null)
            {
                s.Add(message);
            }

            while (exception != null)
            {
                // Each line break, with any whitespace around it (including \r) and an optional
                // period before it, becomes ". ", so multi-line messages stay on one log line
                // without a doubled period.
                string exceptionMessage = Regex.Replace(exception.Message, @"\.?\s*\n\s*", ". ");

                s.Add(exception.GetType().FullName + ": " + exceptionMessage);

                exception = exception.InnerException;
            }

            return String.Join(" - ", s.ToArray());
        }

        /// <summary>
        /// Both handlers share the closure state, so the form name is built once, at the first
        /// Shown or Closed event, and getExtra sees the form's state at that moment rather than at
        /// registration.
        /// </summary>
        public static void LogFormShownClosed(Form form, Func<string> getExtra)
        {
            string formName = null;
            string extra = null;

            Action ensureFormName = delegate()
            {
                // Once built, the text is reused, so a later change in what getExtra would return
                // is not reflected in the Closed entry.
                if (formName != null) return;

                formName = "Form " + form.Name;

                if (getExtra != null) extra = getExtra();
                // A null extra leaves just "Form " plus the form's Name.
                if (extra != null) formName = formName + " " + extra;
            };

            form.Shown += delegate(object sender, EventArgs e)
            {
               ensureFormName();

                Info(formName + " shown");
            };

            bool closed = false;
            form.Closed += delegate(object sender, EventArgs e)
            {
                // The flag makes the close entry appear at most once for each registration, even
                // if Closed is raised again.
                if (closed) return;

                ensureFormName();

                // DialogResult is added only when it is not None, for example "Form Settings
                // closed (OK)".
                Info(formName + " closed" + (form.DialogResult != DialogResult.None ? " (" + form.DialogResult + ")" : ""));

                closed = true;
            };
        }

        public static void LogFormShownClosed(Form form, string extra)
        {
            // A null extra string behaves like no extra text.
            LogFormShownClosed(form, () => extra);
        }

        public static void LogFormShownClosed(Form form)
        {
            // The cast selects the Func overload, since a bare null would match both this and the
            // string overload.
            LogFormShownClosed(form, (Func<string>)null);
        }

        public static void Log(string message, LogLevel logLevel)
        {
            // A level value that matches no case logs nothing.
            switch (logLevel)
            {
                case LogLevel.Debug:
                    logger.Debug(message);
                    break;
                case LogLevel.Info:
                    logger.Info(message);
                    break;
                case LogLevel.Warn:
                    logger.Warn(message);
                    break;
                case LogLevel.Error:
                    logger.Error(message);
                    break;
                case LogLevel.Fatal:
                    logger.Fatal(message);
                    break;
            }
        }


        #region Upload

        #region Service URL

        /// <summary>
        /// Until this is set, GetService returns null and uploads stop before contacting the
        /// service.
        /// </summary>
        internal static string ServiceUrl { get; set; }

        /// <summary>
        /// SSL validation is set up before anything else. A missing URL or remote serial number is
        /// logged as a warning and gives null, which callers treat as "do not upload". Otherwise a
        /// new client with a Timeout of 20000 is returned on each call.
        /// </summary>
        public static LManager GetService()
        {
            IxveliaRetail_Application.EnsureSslCertificateValidationOK();

            if (String.IsNullOrEmpty(Logger.ServiceUrl))
            {
                Logger.Warn("Logger - ServiceUrl is not initialized");
                return null;
            }

            if (String.IsNullOrEmpty(IxveliaRetailSettings.RemoteSerialNumber))
            {
                Logger.Warn("Logger - RemoteSerialNumber is not set");
                return null;
            }

            return new LManager()
            {
                Url = Logger.ServiceUrl,
                Timeout = 20000
            };
        }

        #endregion Service URL


        #region Task Callback

        /// <summary>
        /// The execution context is not used; the scheduled task runs the same guarded upload as a
        /// manual call.
        /// </summary>
        public static void UploadTaskCallback(TaskExecutionContext executionContext)
        {
            UploadLogs_Safe();
        }

        #endregion Task Callback


        #region UploadLogs

        /// <summary>
        /// Never throws: any failure from UploadLogs is logged here. The summary shows bytes only
        /// when at least one file was sent, for example "files uploaded:3, bytes:12,345".
        /// </summary>
        public static void UploadLogs_Safe()
        {
            try
            {
                Logger.Info("Logger.UploadLogs started");

                int filesUploaded;
                long bytesUploaded;

                var sw = new Stopwatch();
                sw.Start();

                Logger.UploadLogs(out filesUploaded, out bytesUploaded);

                sw.Stop();

                Logger.Info("Logger.UploadLogs finished" +
                            " (files uploaded:" + filesUploaded.ToString("#,0") +
                            (filesUploaded > 0 ? ", bytes:" + bytesUploaded.ToString("#,0") : "") +
                            ", duration:" + Utils.FormatTimeSpanMsec(sw.Elapsed) + ")");
            }
            catch (Exception exception)
            {
                Logger.Error("Logger.UploadLogs failed", exception);
            }
        }

        /// <summary>
        /// 5 × 1024 × 1024 bytes; larger files are counted as large and never sent.
        /// </summary>
        private const int MAX_FILE_SIZE_TO_UPLOAD = 5242880; // 5 MB
        /// <summary>
        /// Age in days beyond which a file the service reports by the LFE2 flag is skipped instead
        /// of uploaded with replace.
        /// </summary>
        private const int MAX_DAYS_OLD_TO_REPLACE = 7;
        /// <summary>
        /// A file must be at least this many hours old before it is sent, so recently closed logs
        /// are left for a later run.
        /// </summary>
        private const int MIN_HOURS_OLD_TO_UPLOAD = 6;

        /// <summary>
        /// Runs at most one pass per day. It filters local log files against the stored watermark,
        /// asks the service whether uploads are enabled, then sends files oldest first, one per
        /// call. The watermark advances after each uploaded or skipped file, so a run that stops
        /// early resumes at the next file on the following run.
        /// </summary>
        public static void UploadLogs(out int filesUploaded, out long bytesUploaded)
        {
            filesUploaded = 0;
            bytesUploaded = 0;

            var now = DateTime.Now;
            var nowDate = now.Date;
            var lastWriteTimeDate = RegistrySettings.LoggerWorkerLastDate;

            if (lastWriteTimeDate > now)
            {
                RegistrySettings.LoggerWorkerLastDate = lastWriteTimeDate = DateTime.MinValue;
                // A stored date in the future, for example after a clock change, would block
                // uploads indefinitely, so it is cleared and this run continues.
                Logger.Info("LoggerWorkerLastDate corrected");
            }
            else
            if (lastWriteTimeDate.Date >= nowDate)
            {
                // A stored date on or after today's date means this run does nothing.
                Logger.Info("LogsUploading is up to date");
                return;
            }

            // The file times are rounded the same way at the old-file test, so a file whose time
            // was stored as the watermark compares equal and is counted as old.
            lastWriteTimeDate = Utils.RoundToMilliseconds(lastWriteTimeDate);

            // Oldest first, so the watermark only moves forward as files are handled.
            LogFile[] logFiles = LogFile.GetAll_SortedByLastWriteTime();

            List<LogFile> logFilesToUpload = new List<LogFile>();
            long totalBytesToUpload = 0;

            int oldIgnored = 0;
            int todayIgnored = 0;
            int youngIgnored = 0;
            int largeIgnored = 0;

            // The first matching test wins. For example, at 02:00 a file last written yesterday at
            // 23:00 is newer than the watermark and before today, but is only 3 hours old, so it
            // counts as young.
            foreach (var logFile in logFiles)
            {
                if (Utils.RoundToMilliseconds(logFile.LastWriteTime) <= lastWriteTimeDate)
                {
                    ++oldIgnored;
                }
                else
                if (logFile.LastWriteTime >= nowDate)
                {
                    // Files written since midnight are never sent on the day they are written.
                    Logger.Debug("Skipped today file: " + Path.GetFileName(logFile.Path) + ", " + logFile.LastWriteTime.ToString("dd/MM/yyyy HH:mm:ss.fffffff"));
                    ++todayIgnored;
                }
                else
                if ((now - logFile.LastWriteTime).TotalHours < Logger.MIN_HOURS_OLD_TO_UPLOAD)
                {
                    Logger.Debug("Skipped young file: " + Path.GetFileName(logFile.Path) + ", " + logFile.LastWriteTime.ToString("dd/MM/yyyy HH:mm:ss.fffffff"));
                    ++youngIgnored;
                }
                else
                if (logFile.Size > MAX_FILE_SIZE_TO_UPLOAD)
                {
                    Logger.Warn("Log file " + Path.GetFileName(logFile.Path) + " is too large to be uploaded (size:" + logFile.Size.ToString("#,0") + " bytes, date:" + logFile.LastWriteTime.ToString("dd/MM/yyyy HH:mm:ss") + ")");
                    ++largeIgnored;
                }
                else
                {
                    logFilesToUpload.Add(logFile);
                    totalBytesToUpload += logFile.Size;
                }
            }

            Logger.Info("Logs Analysis" +
                        ", total:" + logFiles.Length.ToString("#,0") +
                        ", old:" + oldIgnored.ToString("#,0") +
                        ", young:" + youngIgnored.ToString("#,0") +
                        ", today:" + todayIgnored.ToString("#,0") +
                        ", large:" + largeIgnored.ToString("#,0") +
                        ", upload:" + logFilesToUpload.Count.ToString("#,0"));

            // With nothing to send, the service is never contacted.
            if (logFilesToUpload.Count == 0) return;

            Logger.Info("About to upload " + logFilesToUpload.Count.ToString("#,0") +
                        " log " + (logFilesToUpload.Count == 1 ? "file" : "files") +
                        " (total size:" + totalBytesToUpload.ToString("#,0") + " bytes)");

            // GetService has already logged why it returned null.
            var service = Logger.GetService();
            if (service == null)
            {
                return;
            }

            var ds = new DataSet();

            // Credentials

            var dt = new DataTable("Credentials");

            // This single Credentials row is part of the same DataSet passed to LUE, LFE2 and
            // ULF2.
            dt.Columns.Add("Store_Id", typeof(Guid));
            dt.Columns.Add("Terminal_Id", typeof(Guid));
            dt.Columns.Add("User_Id", typeof(Guid));
            dt.Columns.Add("SerialNumber", typeof(string));

            dt.Rows.Add(IxveliaRetailSettings.StoreId, IxveliaRetailSettings.TerminalId, IxveliaRetailSettings.UserId, IxveliaRetailSettings.RemoteSerialNumber);

            ds.Tables.Add(dt);


            // Service status ENABLED?

            try
            {
                // A false result or an exception ends the run without moving the watermark, so the
                // same files are offered again next time.
                bool bret = Execution.Call("LManager.LUE", () => service.LUE(ds));

                Logger.Info("Service status: " + (bret ? "enabled" : "disabled"));
                if (!bret) return;
            }
            catch (Exception loggerException)
            {
                Logger.Error("LUE", loggerException);
                return;
            }



            // Upload

            var dt2 = new DataTable("Files");
            dt2.Columns.Add("FileName", typeof(string));
            dt2.Columns.Add("FileSize", typeof(int));
            // Remaining file count and byte total, counting the current file, clamped to zero by
            // Math.Max.
            dt2.Columns.Add("PendingFilesCount", typeof(int));
            dt2.Columns.Add("PendingFilesSize", typeof(int));
            dt2.Columns.Add("FileContentCompressed", typeof(byte[]));

            ds.Tables.Add(dt2);

            // Once set, every later file with the LFE2 flag true is skipped without checking its
            // age.
            bool replaceMode = false;

            int nr = 0;

            var filesCountToUpload = logFilesToUpload.Count;
            var bytesCountToUpload = totalBytesToUpload;

            foreach (var logFile in logFilesToUpload)
            {
                ++nr;

                string fileNameOnly = Path.GetFileName(logFile.Path);

                // The Files table holds one row at a time, so each service call describes a single
                // file.
                dt2.Rows.Clear();
                // For example, three files totalling 300,000 bytes give pending values 3/300,000
                // for the first row and 2/(300,000 minus the first size) for the second.
                dt2.Rows.Add(fileNameOnly, (int)logFile.Size, Math.Max(0, filesCountToUpload), Math.Max(0, (int)bytesCountToUpload));

                try
                {
                    var sw = new Stopwatch();
                    sw.Start();

                    // The returned flag decides between skipping, uploading with replace, and a
                    // plain upload below.
                    bool replaceExists = Execution.Call("LManager.LFE2", () => service.LFE2(ds));

                    bool skip = false;
                    // Flag true and replaceMode already on: skip. Flag true and file older than 7
                    // days: skip and turn replaceMode on. Flag true and newer: upload with
                    // replace. Flag false: plain upload. For example, a file 9 days old with the
                    // flag set is skipped and starts replaceMode.
                    if (replaceExists)
                    {
                        if (replaceMode)
                        {
                            skip = true;
                        }
                        else
                        if ((now - logFile.LastWriteTime).TotalDays > Logger.MAX_DAYS_OLD_TO_REPLACE)
                        {
                            replaceMode = true;
                            skip = true;
                        }
                    }

                    if (skip)
                    {
                        Logger.Info("Log file upload skipped #" + nr.ToString("#,0") + " " + fileNameOnly +
                                    " (size:" + logFile.Size.ToString("#,0") + " bytes" +
                                    ", date:" + logFile.LastWriteTime.ToString("dd/MM/yyyy HH:mm:ss.fffffff") +
                                    ", duration:" + Utils.FormatTimeSpanMsec(sw.Elapsed) + ")");

                        // To avoid loop in some cases
                        RegistrySettings.LoggerWorkerLastDate = logFile.LastWriteTime;

                        // Skipped files get only a short pause, while uploads wait a full second
                        // below.
                        Thread.Sleep(50);
                    }
                    else
                    {
                        Logger.Info("About to upload log file #" + nr.ToString("#,0") + " " + fileNameOnly + (replaceExists ? " WITH REPLACE" : "") +
                                    " (size:" + logFile.Size.ToString("#,0") + " bytes" +
                                    ", date:" + logFile.LastWriteTime.ToString("dd/MM/yyyy HH:mm:ss.fffffff") + ")");

                        // The file is read as UTF-8 text, re-encoded to UTF-8 bytes, and
                        // gzip-compressed before sending.
                        var strContent = GetFileContent(logFile.Path);
                        var bytesContent = Encoding.UTF8.GetBytes(strContent);

                        var bytesContentCompressed = Utils.CompressGZip(bytesContent);

                        // ULF2 receives the credentials row plus this file row with its compressed
                        // content.
                        dt2.Rows[0]["FileContentCompressed"] = bytesContentCompressed;

                        bool success = Execution.Call("LManager.ULF2", () => service.ULF2(ds));
                        if (success)
                        {
                            Logger.Info("File #" + nr.ToString("#,0") + " uploaded successfully" +
                                        " (" + "duration:" + Utils.FormatTimeSpanMsec(sw.Elapsed) + ")");

                            // NOTE: 'filesCountToUpload' and 'bytesCountToUpload' is approximate value
                            ++filesUploaded;
                            // Counts the original file size, not the compressed bytes sent.
                            bytesUploaded += logFile.Size;

                            // Advancing after each success lets an interrupted run resume after
                            // the last file sent.
                            RegistrySettings.LoggerWorkerLastDate = logFile.LastWriteTime;
                        }
                        else
                        {
                            Logger.Warn("File #" + nr.ToString("#,0") + " upload failed" +
                                        " (" + "duration:" + Utils.FormatTimeSpanMsec(sw.Elapsed) + ")");

                            // Because the watermark stays at the last success, the failed file and
                            // all later ones are offered again on the next run.
                            break; // Do not try to upload remaining files
                        }

                        // Optimization. Limit network workload by the Logger Worker
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception exception)
                {
                    // An exception from LFE2, the file read or ULF2 also stops the loop, and the
                    // watermark keeps its last value.
                    Logger.Error("Failed to upload log file #" + nr.ToString("#,0") + " " + fileNameOnly, exception);
                    break;
                }


                // Reached only when the loop was not broken, so the pending values fall by one
                // file per pass.
                --filesCountToUpload;
                bytesCountToUpload -= logFile.Size;
            }
        }

        private static string GetFileContent(string filePath)
        {
            // FileShare.ReadWrite allows reading a log that an appender still holds open for
            // writing; the stream is closed when the StreamReader is disposed.
            Stream input = File.Open(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            using (var sr = new StreamReader(input, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Snapshot of a log file's path, last write time and size taken when the object is built.
        /// </summary>
        private class LogFile
        {
            public string Path { get; private set; }
            public DateTime LastWriteTime { get; private set; }
            public long Size { get; private set; }

            public LogFile(string filePath)
            {
                var fileInfo = new FileInfo(filePath);
                // If the file no longer exists, Path stays null, LastWriteTime stays
                // DateTime.MinValue and Size stays 0.
                if (!fileInfo.Exists) return;

                this.Path = filePath;
                this.LastWriteTime = fileInfo.LastWriteTime;
                this.Size = fileInfo.Length;
            }

            /// <summary>
            /// It always includes the current log files
            /// </summary>
            public static LogFile[] GetAll_SortedByLastWriteTime()
            {
                var list = new List<LogFile>();
                // Holds full folder paths compared without case, so different spellings of one
                // folder still match.
                var listedFolders = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                // Collects every *.log file in the folder of each file appender, not only the
                // appenders' own files. A folder shared by two appenders is listed once.
                var loggerRepositories = LogManager.GetAllRepositories();
                foreach (var loggerRepository in loggerRepositories)
                {
                    var appenders = loggerRepository.GetAppenders();
                    foreach (var appender in appenders)
                    {
                        var fileAppender = appender as log4net.Appender.FileAppender;
                        if (fileAppender != null)
                        {
                            string logFolder = System.IO.Path.GetDirectoryName(fileAppender.File);
                            if (!Directory.Exists(logFolder))
                            {
                                Logger.Warn("Log folder " + logFolder + " not found.");
                                continue;
                            }

                            // Add returns false for a folder already listed, so its files are not
                            // added twice.
                            if (!listedFolders.Add(System.IO.Path.GetFullPath(logFolder))) continue;

                            // Only the folder itself is searched, not its subfolders.
                            var logFilesArray = Directory.GetFiles(logFolder, "*.log");
                            foreach (var logFilePath in logFilesArray)
                            {
                                list.Add(new LogFile(logFilePath));
                            }
                        }
                    }
                }

                // Ascending by Date
                list.Sort(delegate(LogFile x, LogFile y)
                {
                    // Orders by LastWriteTime ascending; files with equal times have no guaranteed
                    // relative order.
                    return x.LastWriteTime == y.LastWriteTime ? 0 : x.LastWriteTime < y.LastWriteTime ? -1 : 1;
                });

                return list.ToArray();
            }
        }

        #endregion UploadLogs

        #endregion Upload


        #region Cleanup

        /// <summary>
        /// Files last written before this moment are deleted by cleanup; DateTime.MinValue means no
        /// age limit.
        /// </summary>
        public static DateTime Cleanup_MaxDate = DateTime.MinValue;
        /// <summary>
        /// Converts to and from Cleanup_MaxDate relative to the current time. Setting 30 fixes the
        /// date at now minus 30 days, so reading it two days later gives 32.
        /// </summary>
        public static int Cleanup_MaxDays
        {
            get
            {
                return (int)(DateTime.Now - Cleanup_MaxDate).TotalDays;
            }
            set
            {
                Cleanup_MaxDate = DateTime.Now.AddDays(-value);
            }
        }

        /// <summary>
        /// Int32.MaxValue means no limit on file count.
        /// </summary>
        public static int Cleanup_MaxFiles = Int32.MaxValue;
        /// <summary>
        /// Int32.MaxValue means no limit on size; CleanUp multiplies by 1024 as a long, so this
        /// does not overflow.
        /// </summary>
        public static int Cleanup_MaxKBytes = Int32.MaxValue;

        /// <summary>
        /// Never throws: any failure from CleanUp is logged here with the time it took.
        /// </summary>
        public static void CleanUp_Safe()
        {
            try
            {
                Logger.Info("Logger.CleanUp started");

                int filesDeleted;

                var sw = new Stopwatch();
                sw.Start();

                Logger.CleanUp(Cleanup_MaxDate, Cleanup_MaxFiles, Cleanup_MaxKBytes, out filesDeleted);

                sw.Stop();

                Logger.Info("Logger.CleanUp finished" +
                      " (files deleted:" + filesDeleted.ToString("#,0") +
                      ", duration:" + Utils.FormatTimeSpanMsec(sw.Elapsed) + ")");
            }
            catch (Exception exception)
            {
                Logger.Error("Logger.CleanUp failed", exception);
            }
        }

        /// <summary>
        /// Walks files newest first, keeping a running count and byte total. A file is marked when
        /// it is older than maxDate, its position exceeds maxFiles, or the running total exceeds
        /// maxBytes. For example, with maxFiles 2 and files A, B, C from newest to oldest, only C
        /// is marked.
        /// </summary>
        public static void CleanUp(DateTime maxDate, long maxFiles, int maxKBytes, out int filesDeleted)
        {
            filesDeleted = 0;

            // 1024L makes the product a long, so large limits do not overflow int.
            long maxBytes = maxKBytes * 1024L;

            LogFile[] files = LogFile.GetAll_SortedByLastWriteTime();

            int filesFound = 0;
            long bytesFound = 0;

            // Searching files in reverse (newest first) order
            //

            List<LogFile> listFilesToDelete = new List<LogFile>();

            // Newest first, so the limits keep the most recent files.
            Array.Reverse(files);

            foreach (var file in files)
            {
                ++filesFound;
                bytesFound += file.Size;

                // Once the count or byte limit is passed, every older file is also marked, since
                // both totals only grow.
                if (file.LastWriteTime < maxDate ||
                    filesFound > maxFiles ||
                    bytesFound > maxBytes)
                {
                    listFilesToDelete.Add(file);
                }
            }

            Logger.Info("Logs found:" + filesFound.ToString("#,0") + " (" + bytesFound.ToString("#,0") + " bytes), Limit:" + maxFiles.ToString("#,0") + " (" + maxBytes.ToString("#,0") + " bytes)");
            if (listFilesToDelete.Count == 0) return;



            // Start deleting oldest file first
            //

            Logger.Info("About to delete " + listFilesToDelete.Count.ToString("#,0") + " log " + (listFilesToDelete.Count == 1 ? "file" : "files"));

            // Back to oldest first, so files are removed starting with the oldest.
            listFilesToDelete.Reverse();

            foreach (var file in listFilesToDelete)
            {
                try
                {
                    // A failed delete is logged and the loop continues; filesDeleted counts only
                    // files actually removed.
                    File.Delete(file.Path);
                    filesDeleted++;

                    Logger.Info("Log deleted " + Path.GetFileName(file.Path) + " (" + file.Size.ToString("#,0") + " bytes)");
                }
                catch (Exception exception)
                {
                    Logger.Error("Failed to delete log " + Path.GetFileName(file.Path), exception);
                }
            }
        } 

        #endregion Cleanup
    }
}
