// Stand-in for the NMessages support web service (see README): answers from the messages posted to it and keeps the read/view state terminals report.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxveliaRetail_DAL_Remote.SupportServiceCE.NMessages
{
    public enum GMRequestStore
    {
        RETAIL
    }

    /// <summary>
    /// mid = the terminal's current message and its state (ic = changed); smid: 0 next message,
    /// -1 report only, > 0 that message or a newer one.
    /// </summary>
    public class GMRequest
    {
        public GMRequestStore st { get; set; }
        public string sn { get; set; }
        public string an { get; set; }
        public int mid { get; set; }
        public bool ic { get; set; }
        public DateTime rcd { get; set; }
        public DateTime dd { get; set; }
        public DateTime vdf { get; set; }
        public DateTime vdl { get; set; }
        public int vc { get; set; }
        public int pc { get; set; }
        public DateTime rdd { get; set; }
        public string fb { get; set; }
        public int smid { get; set; }
    }

    /// <summary>
    /// Id 0 = no message.
    /// </summary>
    public class GMResult
    {
        public int Id { get; set; }
        public string Sender { get; set; }
        public DateTime Date { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string[] FeedbackList { get; set; }
        public string[] FeedbackCallbackList { get; set; }
        public string FeedbackSelected { get; set; }
        public bool IsDismissed { get; set; }
        public bool IsViewed { get; set; }
        public bool IsRead { get; set; }
        public bool StartChanged { get; set; }
        public int InitialDelaySeconds { get; set; }
        public int IntervalMinutes { get; set; }
    }

    public class NMessages
    {
        // The schedule the server asks terminals to poll at.
        private const int InitialDelaySeconds = 90;
        private const int IntervalMinutes = 90;

        private static readonly List<GMResult> messages = new List<GMResult>();
        private static readonly List<KeyValuePair<string, int>> promos = new List<KeyValuePair<string, int>>();

        public string Url { get; set; }
        public int Timeout { get; set; }

        /// <summary>
        /// Posts a message for the terminals; returns its id.
        /// </summary>
        public static int PostMessage(string sender, string subject, string body, params string[] feedbackList)
        {
            lock (messages)
            {
                var message = new GMResult
                {
                    Id = messages.Count + 1, Sender = sender, Date = DateTime.Now, Subject = subject, Body = body,
                    FeedbackList = feedbackList, InitialDelaySeconds = InitialDelaySeconds, IntervalMinutes = IntervalMinutes
                };
                messages.Add(message);
                return message.Id;
            }
        }

        /// <summary>
        /// Keeps the transaction ids of a terminal's receipts that showed a promo.
        /// </summary>
        public void SPR(string sn, int[] trnIds)
        {
            lock (promos) promos.AddRange(trnIds.Select(id => new KeyValuePair<string, int>(sn, id)));
        }

        public GMResult GM3(GMRequest request)
        {
            lock (messages)
            {
                GMResult current = messages.FirstOrDefault(m => m.Id == request.mid);
                if (current != null && request.ic)
                {
                    current.IsViewed = request.vc > 0;
                    current.IsRead = request.rdd != DateTime.MinValue;
                    current.IsDismissed = request.dd != DateTime.MinValue;
                    current.FeedbackSelected = request.fb;
                }

                GMResult answer = request.smid > 0 ? messages.FirstOrDefault(m => m.Id >= request.smid)
                                : request.smid == 0 ? messages.FirstOrDefault(m => m.Id > request.mid)
                                : null;
                return answer ?? new GMResult { InitialDelaySeconds = InitialDelaySeconds, IntervalMinutes = IntervalMinutes };
            }
        }
    }
}
