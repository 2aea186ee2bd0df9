/*
 * Wraps remote calls with logging, wait-cursor handling, timing and a registry-backed reversal
 * scheme for top-up requests. The registry holds one pending request: its id, product, date and a
 * pending flag. The _WithReversal methods first send a TopupReversal for any such request and
 * clear the flag, then run the requested call through Call. The Topup and Hosts variants write the
 * new request into the registry before execute runs and clear the flag on success. On failure they
 * leave the flag set only for connection-like errors found in the exception chain, so the next
 * wrapped call reverses the request.
 */
using IxveliaRetail_Common;
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaNex;
using IxveliaRetail_DAL_Remote;
using System.Net;
using System.Diagnostics;

namespace PeldeTra
{
    public static class Execution
    {
        /// <summary>
        /// Runs execute and returns the time it took; if execute throws, the exception propagates
        /// and no duration is returned.
        /// </summary>
        public static TimeSpan GetDuration(Action execute)
        {
            var sw = new Stopwatch();
            sw.Start();
            execute();
            sw.Stop();

            return sw.Elapsed;
        }

        /// <summary>
        /// Settles any earlier pending request before the new call: the stored request is reversed,
        /// and only then is execute run through Call. If the reversal itself throws, it is wrapped
        /// in a ReversalException and the requested call is never made.
        /// </summary>
        public static ReturnT RemoteCall_WithReversal<ReturnT>(string methodName, string extra,
            Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            if (RegistrySettings.RequestPending)
            {
                // Read once into locals so the reversal and its log line refer to the same request
                // even if the registry changes meanwhile.
                int pendingRequestId = RegistrySettings.RequestPendingId;
                DateTime requestDate = RegistrySettings.RequestDate;
                int productId = RegistrySettings.RequestProductId;

                GenericResult reversalResult;
                try
                {
                    reversalResult = Call("TopupReversal", $"R{pendingRequestId}",
                        () =>
                        {
                            BusinessLayerPOS.TopupReversal(productId, pendingRequestId.ToString(),
                            requestDate, out int errorId, out string errorMessage);

                            return new GenericResult(errorId, errorMessage);
                        }, GenericResult.InstanceToString);
                }
                catch (Exception ex)
                {
                    throw new ReversalException("Reversal failed", ex);
                }

                Logger.Info($"Topup reversal result (requestId:{pendingRequestId}" +
                    $", errorId:{reversalResult.ErrorCode}" +
                    $", errorMessage:{reversalResult.ErrorMessage ?? "null"}" +
                    $", topupId:{productId})");

                // The flag is cleared whatever ErrorCode the reversal returned, but only while the
                // stored id is still the one reversed, so a request registered in the meantime
                // stays pending.
                if (RegistrySettings.RequestPendingId == pendingRequestId)
                {
                    RegistrySettings.RequestPending = false;
                    Logger.Info("Mark pending none");
                }
            }

            return Call(methodName, extra, execute, resultToString);
        }
        /// <summary>
        /// Same reversal step as RemoteCall_WithReversal, but the call goes through Call_Hosts,
        /// which registers req and prodid as the new pending request before execute runs.
        /// </summary>
        public static ReturnT RemoteCall_WithReversal_Hosts<ReturnT>(string methodName, string extra, int req, int prodid,
            Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            if (RegistrySettings.RequestPending)
            {
                int pendingRequestId = RegistrySettings.RequestPendingId;
                DateTime requestDate = RegistrySettings.RequestDate;
                int productId = RegistrySettings.RequestProductId;

                GenericResult reversalResult;
                try
                {
                    reversalResult = Call("TopupReversal", $"R{pendingRequestId}",
                        () =>
                        {
                            BusinessLayerPOS.TopupReversal(productId, pendingRequestId.ToString(),
                            requestDate, out int errorId, out string errorMessage);

                            return new GenericResult(errorId, errorMessage);
                        }, GenericResult.InstanceToString);
                }
                catch (Exception ex)
                {
                    throw new ReversalException("Reversal failed", ex);
                }

                Logger.Info($"Topup reversal result (requestId:{pendingRequestId}" +
                    $", errorId:{reversalResult.ErrorCode}" +
                    $", errorMessage:{reversalResult.ErrorMessage ?? "null"}" +
                    $", topupId:{productId})");

                if (RegistrySettings.RequestPendingId == pendingRequestId)
                {
                    RegistrySettings.RequestPending = false;
                    Logger.Info("Mark pending none");
                }
            }

            return Call_Hosts(methodName, extra, req, prodid, execute, resultToString);
        }

        public static ReturnT RemoteCall_WithReversal<ReturnT>(string methodName, Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            return RemoteCall_WithReversal<ReturnT>(methodName, null, execute, resultToString);
        }
        public static ReturnT RemoteCall_WithReversal_Hosts<ReturnT>(string methodName, int reqid, int prodid, Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            return RemoteCall_WithReversal_Hosts<ReturnT>(methodName, null , reqid, prodid, execute, resultToString);
        }

        public static ReturnT RemoteCall_WithReversal<ReturnT>(string methodName, Func<ReturnT> execute)
        {
            return RemoteCall_WithReversal<ReturnT>(methodName, null, execute, ToStringDefault);
        }

        public static void RemoteCall_WithReversal(string methodName, Action execute)
        {
            // The action is wrapped as a function returning true, and the null formatter keeps any
            // result out of the log line.
            RemoteCall_WithReversal(methodName, null, () => { execute(); return true; }, null);
        }

        /// <summary>
        /// Product, date and request id are written to the registry before execute runs; writing
        /// RequestPendingId is what marks the request pending, and a successful call clears it.
        /// </summary>
        public static IxveliaRetailTopup RemoteCall_WithReversal_Topup(string methodName, string extra,
            int requestId, int productId, Func<IxveliaRetailTopup> execute)
        {
            // Taken once, so the registry and the warning log line carry the same date.
            var requestDate = DateTime.Now;

            try
            {
                return RemoteCall_WithReversal(methodName, extra, () =>
                {
                    // These writes sit inside execute, so they run only after any earlier pending
                    // request has been reversed; writing them first would make the reversal step
                    // cancel this new request instead.
                    RegistrySettings.RequestProductId = productId;
                    RegistrySettings.RequestDate = requestDate;
                    RegistrySettings.RequestPendingId = requestId;

                    IxveliaRetailTopup ixveliaRetailTopup = execute();

                    // Reached only if execute returned without throwing.
                    RegistrySettings.RequestPending = false;

                    return ixveliaRetailTopup;
                }, IxveliaRetailTopup.InstanceToString);
            }
            catch (Exception ex)
            {
                // Not pending on some errors
                if (RegistrySettings.RequestPendingId == requestId)
                {
                    // The id check fails when the reversal step threw before this request was
                    // written, so an older pending request is left alone. Errors suggesting the
                    // request may have reached the server keep the flag set so the next call
                    // reverses it: a WebException, a truncated BinMessage stream or a null
                    // reference anywhere in the inner-exception chain.
                    if (IsWebException(ex) || IsUnexpectedEndOfStreamException(ex) || IsNullReferenceException(ex) || IsNullReferenceException2(ex))
                    {
                        Logger.Warn($"Mark pending R{requestId} P{productId} D{requestDate:yyyyMMdd}");
                        
                    }
                    else
                    {
                        // Some errors will not be pending
                        RegistrySettings.RequestPending = false;
                    }
                }

                // A bare rethrow keeps the original stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Walks the exception and each InnerException, so a WebException wrapped at any depth
        /// counts.
        /// </summary>
        private static bool IsWebException(Exception ex)
        {
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                if (inner is WebException) return true;
            }

            return false;
        }
        private static bool IsNullReferenceException(Exception ex) 
        {
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                if (inner is NullReferenceException) return true;
            }

            return false;
        }

        /// <summary>
        /// Matches on message text rather than type, so exceptions of other types that carry the
        /// null-reference message also count.
        /// </summary>
        private static bool IsNullReferenceException2(Exception ex) 
        {
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                if (inner.Message != null && inner.Message.Contains("Object reference not set to an instance of an object")) return true;
            }
            return false;
        }
        private static bool IsUnexpectedEndOfStreamException(Exception ex)
        {
            for (var inner = ex; inner != null; inner = inner.InnerException)
            {
                // Exact type match: only a plain Exception qualifies, not a subclass, and its
                // message must contain both fragments.
                if (inner.GetType() == typeof(Exception) && inner.Message != null &&
                    inner.Message.Contains("BinMessage") && inner.Message.Contains("Unexpected end of stream"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Logs before and after execute, shows the wait cursor while it runs and restores the
        /// previous cursor on each path. The extra label is appended after a space, so
        /// "TopupReversal" with "R42" logs as "TopupReversal R42". The duration is assigned on the
        /// failure paths too, before the exception is rethrown.
        /// </summary>
        public static ReturnT Call<ReturnT>(string methodName, string extra, Func<ReturnT> execute, Func<ReturnT, string> resultToString, out TimeSpan duration)
        {
            if (extra != null) methodName += " " + extra;
            Logger.Info($"Before call to " + methodName);
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                // Perform the operation
                ReturnT result = execute();

                sw.Stop();
                // Milliseconds are logged with group separators and no decimals, so 1234.6 becomes
                // 1,235 under a culture that groups with commas. A null formatter omits the result
                // part, and a formatter returning null logs "null".
                duration = sw.Elapsed;
                Cursor.Current = oldCursor;

                // Log
                Logger.Info($"After call to " + methodName + " (duration:" + duration.TotalMilliseconds.ToString("#,0") + " msec" + (resultToString == null ? "" : ", result:" + (resultToString(result) ?? "null")) + ")");

                return result;
            }
            catch (TopupException tex)
            {
                // A TopupException is logged as a warning with its code and code type; any other
                // exception is logged as an error together with the exception.
                sw.Stop();
                duration = sw.Elapsed;
                Cursor.Current = oldCursor;

                // Log
                Logger.Warn($"{methodName} failed (duration:{duration.TotalMilliseconds:#,0} msec" +
                    $", errorId:{tex.ErrorCode}-{tex.CodeType}" +
                    $", errorMessage:{tex.Message})");

                throw tex;
            }
            catch (Exception ex)
            {
                sw.Stop();
                duration = sw.Elapsed;
                Cursor.Current = oldCursor;

                Logger.Error(methodName + " failed (duration:" + duration.TotalMilliseconds.ToString("#,0") + " msec)", ex);

                throw ex;
            }
        }

        /// <summary>
        /// Variant that registers the request as pending in the registry before execute, like
        /// RemoteCall_WithReversal_Topup, but has no reversal step of its own. On success the flag
        /// is cleared once the result has been logged.
        /// </summary>
        public static ReturnT Call<ReturnT>(string methodName, string extra, int requestId, int productId, Func<ReturnT> execute, Func<ReturnT, string> resultToString, out TimeSpan duration)
        {
            if (extra != null) methodName += " " + extra;
            Logger.Info($"Before call to " + methodName);
            var oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            var sw = new Stopwatch();
            sw.Start();
            // Captured before execute so the registry date and the warning line agree.
            var requestDate = DateTime.Now;
            try
            {
                RegistrySettings.RequestProductId = productId;
                RegistrySettings.RequestDate = requestDate;
                RegistrySettings.RequestPendingId = requestId;
                
                ReturnT result = execute();
                sw.Stop();
                duration = sw.Elapsed;
                Cursor.Current = oldCursor;

                Logger.Info("After call to " + methodName + " (duration:" + duration.TotalMilliseconds.ToString("#,0") + " msec" + (resultToString == null ? "" : ", result:" + (resultToString(result) ?? "null")) + ")");

                // Reached only after execute and the log line both completed.
                RegistrySettings.RequestPending = false; 

                return result;
            }
            catch (Exception ex)
            {
                sw.Stop();
                duration = sw.Elapsed;
                Cursor.Current = oldCursor;

                Logger.Error(methodName + " failed (duration:" + duration.TotalMilliseconds.ToString("#,0") + " msec)", ex);

                // Special handle for requestId
                if (RegistrySettings.RequestPendingId == requestId)
                {
                    // Same rule as in RemoteCall_WithReversal_Topup: connection-like errors leave
                    // the request pending for the next reversal, and other errors clear the flag.
                    if (IsWebException(ex) || IsUnexpectedEndOfStreamException(ex) || IsNullReferenceException(ex) || IsNullReferenceException2(ex))
                    {
                        Logger.Warn($"Mark pending R{requestId} P{productId} D{requestDate:yyyyMMdd}");
                    }
                    else
                    {
                        // Some errors will not be pending
                        RegistrySettings.RequestPending = false;
                    }
                }

                throw;
            }
        }
        public static ReturnT Call<ReturnT>(string methodName, string extra, Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            return Call(methodName, extra, execute, resultToString, out _);
        }
        /// <summary>
        /// Hosts variant with the registry writes; the duration is discarded.
        /// </summary>
        public static ReturnT Call_Hosts<ReturnT>(string methodName, string extra, int req, int prod, Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            return Call(methodName, extra, req, prod, execute, resultToString, out _);
        }
        public static ReturnT Call<ReturnT>(string methodName, Func<ReturnT> execute, Func<ReturnT, string> resultToString)
        {
            return Call(methodName, null, execute, resultToString);
        }

        public static ReturnT Call<ReturnT>(string methodName, Func<ReturnT> execute)
        {
            return Call(methodName, null, execute, ToStringDefault);
        }

        /// <summary>
        /// Log formatter used when the caller supplies none. Null gives null, bool and int give
        /// their value text, and anything else gives only its type name, so a string "abc" logs as
        /// "String".
        /// </summary>
        public static string ToStringDefault<T>(T item)
        {
            if (item == null) return null;

            if (item is bool || item is int) return item.ToString();

            return item.GetType().Name;
        }

        public class GenericResult
        {
            public int ErrorCode { get; private set; }
            public string ErrorMessage { get; private set; }

            public GenericResult(int errorCode, string errorMessage)
            {
                ErrorCode = errorCode;
                ErrorMessage = errorMessage;
            }

            public static string InstanceToString(GenericResult instance)
            {
                if (instance == null) return null;

                // A zero code logs as "0"; code 5 with message "Timeout" logs as "5-Timeout".
                return instance.ErrorCode == 0 ? instance.ErrorCode.ToString() : instance.ErrorCode + "-" + instance.ErrorMessage;
            }
        }
    }
}
