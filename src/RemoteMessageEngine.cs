/*
 * Polls a remote message web service for one current message, keeps that message's view, print,
 * read and dismiss statistics in registry settings, and shows it through a DevExpress status bar
 * item and a modal dialog. A scheduled task calls TaskCallback, which first transmits pending
 * promo data and then runs FetchMessage. FetchMessage sends the stored statistics through GM3 and
 * builds a Message from any reply whose Id is positive; the new-message event is then raised
 * through the task's execution context. The UI entry points read CurrentMessage, fetch it by the
 * stored id when only the registry still knows it, and update statistics as the user views or
 * confirms it. SyncLock guards the groups of registry message fields that both the background task
 * and the UI code read and change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Ixvelia.Tasks;
using IxveliaRetail_Common;
using IxveliaRetail_DAL_Remote;
using IxveliaRetail_DAL_Remote.SupportServiceCE.NMessages;

namespace PeldeTra
{
	/// <summary>
	/// Διαχειρίζεται την ανάκτηση μηνυμάτων από την Ixvelia, και παρέχει στοιχεία νέου μηνύματος.
	/// </summary>
	public static class RemoteMessageEngine
	{
		/// <summary>
		/// Backing delegate for NewMessage. The Synchronized accessors on a static event lock on
		/// the type, so concurrent subscribe and unsubscribe calls cannot lose a handler.
		/// </summary>
		private static EventHandler newMessage;
		/// <summary>
		/// Must be set before any fetch can reach the server. While it is empty, GetService returns
		/// null and every fetch quietly yields no message.
		/// </summary>
		internal static string ServiceUrl { get; set; }
		/// <summary>
		/// Shared by the engine and the nested Message class, so snapshots in FetchMessage never
		/// see a half-updated set of statistics.
		/// </summary>
		private static readonly object SyncLock = new object();
		/// <summary>
		/// Null means there is nothing to show. In that case NewMessageProcess hides the status
		/// label, and ShowCurrentMessageIfExists reports that no message exists.
		/// </summary>
		private static Message currentMessage;
		
		/// <summary>
		/// Builds a new proxy on each call. It returns null instead of throwing when the URL or
		/// serial number is missing, so callers read null as "not configured". The certificate
		/// validation setup runs first, even on those null paths.
		/// </summary>
		private static NMessages GetService()
		{
			IxveliaRetail_Application.EnsureSslCertificateValidationOK();

			if (string.IsNullOrEmpty(ServiceUrl))
			{
				Logger.Warn("RemoteMessageEngine - ServiceUrl is not initialized");
				return null;
			}
			
			if (string.IsNullOrEmpty(IxveliaRetailSettings.RemoteSerialNumber))
			{
				Logger.Warn("RemoteMessageEngine - RemoteSerialNumber is not set");
				return null;
			}
			
			return new NMessages
			{
				Url = ServiceUrl,
				Timeout = 15000, // 15 seconds
			};
		}

		/// <summary>
		/// Each public overload wraps the DevExpress item and passes a null balloon, so only the
		/// status label part of the private method below acts.
		/// </summary>
		internal static void NewMessageProcess(System.Windows.Forms.Form form, BarStaticItem statusLabel)
		{
			NewMessageProcess(form, new StatusLabelWrapper(statusLabel), null);
		}
		
		internal static void ShowLastMessage(System.Windows.Forms.Form parent, BarStaticItem statusLabel)
		{
			ShowLastMessage(parent, new StatusLabelWrapper(statusLabel), null);
		}

		internal static void StatusNewMessage_ItemClick(System.Windows.Forms.Form parent, BarStaticItem statusLabel)
		{
			StatusNewMessage_ItemClick(parent, new StatusLabelWrapper(statusLabel), null);
		}

		/// <summary>
		/// Carries the dialog result together with the form's Feedback and CallbackImmediate
		/// values, so the caller needs no reference to the form.
		/// </summary>
		private delegate void RemoteMessageOnCloseDelegate(System.Windows.Forms.DialogResult result, string feedback, bool callbackImmediate);
		
		private static void RemoteMessageShowDialog(System.Windows.Forms.Form parent, Message message, bool showReadButtons, RemoteMessageOnCloseDelegate onClose)
		{
			var form = new RemoteMessage(message, showReadButtons);
			// The lambda reads form.Feedback and form.CallbackImmediate only when the result
			// callback runs, so it gets the user's final choices rather than the values the form
			// opened with.
			IxveliaUI.ShowDialogAsync(form, parent, result => onClose(result, form.Feedback, form.CallbackImmediate));
		}
		
		/// <summary>
		/// Call the <see cref="NMessages"/> web service but only if <see cref="ServiceUrl"/> is not <c>null</c>,
		/// and <see cref="IxveliaRetailSettings.RemoteSerialNumber"/> is also not <c>null</c>.
		/// </summary>
		/// <returns>
		/// Returns null if one of the necessary properties are missing.
		/// </returns>
		private static GMResult Call_NMessages_GM3(
		int messageId, bool isChanged,
			DateTime receivedDate, DateTime dismissedDate, DateTime viewDateFirst, DateTime viewDateLast,
			int viewCount, int printCount, DateTime readDate, string feedback, int specificMessageId)
		{
			// A null service ends the call with a null result, which FetchMessage treats the same
			// as no reply: no settings update and no change flag cleared.
			var service = GetService();
			if (service == null)
				return null;
			
			// The serial number is prefixed, for example "A1" is sent as "RETAIL-A1".
			var cs = "RETAIL-" + IxveliaRetailSettings.RemoteSerialNumber;

			// A stored id of 0 (nothing tracked yet) or below is logged as undefined instead of as
			// a number.
			Logger.Info($"RemoteMessageEngine about to call NMessages.GM3({cs}, {(messageId <= 0 ? "undefined" : messageId.ToString())})");

			// Dates that are not set arrive here as DateTime.MinValue, converted in FetchMessage.
			// The smid field carries the caller's choice: 0 from FetchNextApplicableMessageSafe,
			// -1 from SendChangesSafe, or the stored id from FetchCurrentMessageIfNeeded.
			var request = new GMRequest
			{
				st  = GMRequestStore.RETAIL,
				sn  = cs,
				an  = System.Reflection.Assembly.GetEntryAssembly().GetName().Name,
				mid = messageId,
				ic  = isChanged,
				rcd = receivedDate,
				dd  = dismissedDate,
				vdf = viewDateFirst,
				vdl = viewDateLast,
				vc  = viewCount,
				pc  = printCount,
				rdd = readDate,
				fb  = feedback,
				smid= specificMessageId,
			};

			// This call is synchronous and bounded by the proxy timeout. Any exception propagates
			// to the Safe wrappers or to the UI catch blocks.
			var result = service.GM3(request);

			// A reply with Id 0 is logged as empty; FetchMessage builds no Message from it.
			Logger.Info($"RemoteMessageEngine result: {(result == null ? "(null)" : result.Id == 0 ? "(empty)" : "#" + result.Id)}");

			return result;
		}

		private static void ShowInfo(System.Windows.Forms.Form owner, string text, string caption)
		{
			MessageBoxEx.ShowInfo(owner, text, caption);
		}
		
		private static void ShowAndLogError(System.Windows.Forms.Form owner, string text, Exception exception)
		{
			MessageBoxEx.ShowAndLogError(owner, text, exception);
		}
		
		/// <summary>
		/// The property itself takes no lock. SetAsCurrent assigns it inside SyncLock, while UI
		/// code reads it directly.
		/// </summary>
		internal static Message CurrentMessage
		{
			get { return currentMessage; }
			set { currentMessage = value; }
		}

		internal static event EventHandler NewMessage
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { newMessage += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { newMessage -= value; }
		}
		
		/// <summary>
		/// Runs through executionContext.Invoke from TaskCallback. Handlers receive a null sender
		/// and empty args, so they must read CurrentMessage themselves.
		/// </summary>
		private static void OnNewMessage(Message message)
		{
			if (message != null)
			{
				Logger.Info("RemoteMessageWorker NewMessage #" + message.Id);
			}
			// The local copy keeps a concurrent unsubscribe from nulling the delegate between the
			// check and the call.
			var handler = newMessage;
			if (handler != null) handler(null, EventArgs.Empty);
		}
		
		/// <summary>
		/// Adapts a BarStaticItem to the same Visible and Tag shape as BalloonWrapper. Tag holds
		/// the shown message id as a boxed int, so NewMessageProcess can skip reloading a message
		/// it already shows.
		/// </summary>
		private class StatusLabelWrapper
		{
			private BarStaticItem statusLabel;
			internal StatusLabelWrapper(object statusLabel) { this.statusLabel = (BarStaticItem)statusLabel; }
			/// <summary>
			/// Only BarItemVisibility.Always reads as visible; any other visibility reads as false.
			/// Setting false always writes Never.
			/// </summary>
			internal bool Visible     { get { return statusLabel.Visibility == BarItemVisibility.Always; } set { statusLabel.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; } }
			/// <summary>
			/// The hide is deferred through IxveliaUI.OnTimer with 500, so the label changes after
			/// the dialog's close handler has returned.
			/// </summary>
			internal void HideWithDelay() { IxveliaUI.OnTimer(delegate { statusLabel.Visibility = BarItemVisibility.Never; }, 500); }
			internal object Tag       { get { return statusLabel.Tag; } set { statusLabel.Tag = value; } }
			internal void LoadMessage(Message message)
			{
				// This requires a SuperTip with at least three ToolTipItem entries, in the order
				// subject, body, instruction. Otherwise the indexer or the cast throws, and
				// NewMessageProcess's catch logs it.
				var subject     = (ToolTipItem) statusLabel.SuperTip.Items[0];
				var body        = (ToolTipItem) statusLabel.SuperTip.Items[1];
				var instruction = (ToolTipItem) statusLabel.SuperTip.Items[2];
				subject    .Text = message.Subject;
				// The tooltip shows only a shortened body, limited by the 85 passed to ReduceText.
				// The full text is shown in the RemoteMessage dialog.
				body       .Text = IxveliaUI.ReduceText(message.Body, 85);
				instruction.Text = "Κάντε κλικ για να διαβάσετε ολόκληρο το μήνυμα";
				body.LeftIndent = 0;
				body.ImageToTextDistance = 10;
			}
		}
		
		/// <summary>
		/// Same Visible and Tag contract as StatusLabelWrapper, but over any WinForms Control. A
		/// null control is rejected at construction instead of failing later.
		/// </summary>
		private class BalloonWrapper
		{
			private System.Windows.Forms.Control balloonControl;
			internal BalloonWrapper(object balloonControl)
			{
				if (balloonControl == null) throw new ArgumentNullException("balloonControl");
				this.balloonControl = (System.Windows.Forms.Control)balloonControl;
			}
			internal bool Visible { get { return balloonControl.Visible; } set { balloonControl.Visible = value; } }
			internal object Tag   { get { return balloonControl.Tag; }    set { balloonControl.Tag = value; } }
			internal void LoadMessage(Message message)
			{
			}
		}
		
		/// <summary>
		/// Holds the server's fields for one message. Of its properties, only FeedbackSelected,
		/// IsDismissed and IsRead change after construction, as the user acts. The counters and
		/// dates live in the registry, and each mutator writes them only while the registry id
		/// equals this Id.
		/// </summary>
		public sealed class Message
		{
			internal int Id { get; private set;}
			internal string Sender { get; private set; }
			/// <summary>
			/// A null or empty sender falls back to a fixed default name.
			/// </summary>
			internal string SenderOrDefault { get { return !string.IsNullOrEmpty(Sender) ? Sender : "Ixvelia"; } }
			/// <summary>
			/// Ignores case, and because it goes through SenderOrDefault, a message with no sender
			/// also counts as a match.
			/// </summary>
			internal bool SenderIsIxvelia { get { return SenderOrDefault.Equals("Ixvelia", StringComparison.OrdinalIgnoreCase); } }
			internal DateTime Date { get; private set;}
			internal string Subject { get; private set;}
			internal string Body { get; private set;}
			internal string[] FeedbackList { get; private set; }
			internal string[] FeedbackCallbackList { get; private set; }
			internal string FeedbackSelected { get; private set; }
			internal bool IsDismissed { get; private set; }
			internal bool IsViewed { get; private set; }
			internal bool IsRead { get; private set; }
			/// <summary>
			/// When this message first becomes tracked, SetAsCurrent copies this value into the
			/// registry change flag.
			/// </summary>
			internal bool StartChanged { get; private set; }

			internal Message(int id, string sender, DateTime date, string subject, string body, string[] feedbackList, string[] feedbackCallbackList, string feedbackSelected, bool isDismissed, bool isViewed, bool isRead, bool startChanged)
			{
				Id = id;
				Sender = sender;
				Date = date;
				Subject = subject;
				Body = body;
				FeedbackList = feedbackList;
				FeedbackCallbackList = feedbackCallbackList;
				FeedbackSelected = feedbackSelected;
				IsDismissed = isDismissed;
				IsViewed = isViewed;
				IsRead = isRead;
				StartChanged = startChanged;
			}
			
			/// <summary>
			/// Fills in a null sender and all status flags false.
			/// </summary>
			internal Message(int id, DateTime date, string subject, string body, string[] feedbackList, string[] feedbackCallbackList, string feedbackSelected) :
				this(id, null, date, subject, body, feedbackList, feedbackCallbackList, feedbackSelected, false, false, false, false)
			{
			}
			
			internal Message(int id, DateTime date, string subject, string body) : this(id, date, subject, body, null, null, null)
			{
			}
			
			/// <summary>
			/// Copies every field from the service reply. gmResult must not be null.
			/// </summary>
			internal Message(GMResult gmResult) : this(
				gmResult.Id, gmResult.Sender, gmResult.Date, gmResult.Subject, gmResult.Body,
				gmResult.FeedbackList, gmResult.FeedbackCallbackList, gmResult.FeedbackSelected,
				gmResult.IsDismissed, gmResult.IsViewed, gmResult.IsRead, gmResult.StartChanged)
			{
			}

			/// <summary>
			/// Replaces the tracked message in the registry and resets every counter and date, so
			/// stats from the previous message are never sent under the new id. A message that is
			/// already tracked (fetched again after a restart) keeps its stats. The received date
			/// is local time.
			/// </summary>
			internal void SetAsCurrent()
			{
				lock (SyncLock)
				{
					if (RegistrySettings.RemoteMessageId != Id)
					{
						RegistrySettings.RemoteMessageId = Id;
						RegistrySettings.RemoteMessageViewChanged = StartChanged;
						RegistrySettings.RemoteMessageReceivedDate = DateTime.Now;
						RegistrySettings.RemoteMessageDismissedDate = null;
						RegistrySettings.RemoteMessageViewDateFirst = null;
						RegistrySettings.RemoteMessageViewDateLast = null;
						RegistrySettings.RemoteMessageViewCount = 0;
						RegistrySettings.RemoteMessagePrintCount = 0;
						RegistrySettings.RemoteMessageReadDate = null;
						// The feedback is seeded from the server's selected value rather than
						// cleared, so a previously chosen answer survives.
						RegistrySettings.RemoteMessageFeedback = FeedbackSelected;
					}
					// This runs even when the id already matched, so a refetched instance replaces
					// the older object in memory.
					RemoteMessageEngine.CurrentMessage = this;
				}
				Logger.Info("RemoteMessage #" + Id + " set to registry as current");
			}

			internal void SetAsDismissed()
			{
				// The early return keeps the dismissed date at the first dismissal. The local flag
				// is set even when the registry tracks another id.
				if (IsDismissed) return;
				lock (SyncLock)
				{
					if (RegistrySettings.RemoteMessageId == Id)
					{
						RegistrySettings.RemoteMessageDismissedDate = DateTime.Now;
						RegistrySettings.RemoteMessageViewChanged = true;
					}
				}
				Logger.Info("RemoteMessage #" + Id + " set to registry as dismissed");
				IsDismissed = true;
			}

			internal void ViewIncrement()
			{
				// The timestamp is taken before the lock, so waiting for SyncLock does not shift
				// the recorded view time.
				var viewDate = DateTime.Now;
				lock (SyncLock)
				{
					if (RegistrySettings.RemoteMessageId == Id)
					{
						if (RegistrySettings.RemoteMessageViewDateFirst == null)
						{
							RegistrySettings.RemoteMessageViewDateFirst = viewDate;
						}
						RegistrySettings.RemoteMessageViewDateLast = viewDate;
						// A negative stored count is treated as 0: -3 becomes 1, and 4 becomes 5.
						// IsViewed on the instance is left unchanged.
						RegistrySettings.RemoteMessageViewCount = Math.Max(0, RegistrySettings.RemoteMessageViewCount) + 1;
						RegistrySettings.RemoteMessageViewChanged = true;
						Logger.Info("RemoteMessage #" + Id + " view increment to " + RegistrySettings.RemoteMessageViewCount);
					}
				}
			}

			internal void PrintIncrement()
			{
				lock (SyncLock)
				{
					if (RegistrySettings.RemoteMessageId == Id)
					{
						// The print count uses the same clamp as views, for example -1 becomes 1.
						// The change flag is raised so the next fetch transmits it.
						RegistrySettings.RemoteMessagePrintCount = Math.Max(0, RegistrySettings.RemoteMessagePrintCount) + 1;
						RegistrySettings.RemoteMessageViewChanged = true;
						Logger.Info("RemoteMessage #" + Id + " print increment to " + RegistrySettings.RemoteMessagePrintCount);
					}
				}
			}

			internal void MarkRead(string feedback)
			{
				// This is updated on the instance even when the registry tracks a different
				// message.
				FeedbackSelected = feedback;
				lock (SyncLock)
				{
					if (RegistrySettings.RemoteMessageId == Id)
					{
						// The read date and feedback are stored only the first time. Later
						// confirmations raise the change flag but keep the original feedback in
						// the registry.
						if (RegistrySettings.RemoteMessageReadDate == null)
						{
							RegistrySettings.RemoteMessageReadDate = DateTime.Now;
							RegistrySettings.RemoteMessageFeedback = FeedbackSelected;
						}
						RegistrySettings.RemoteMessageViewChanged = true;
						IsRead = true;
						Logger.Info("RemoteMessage #" + Id + " marked read" + (feedback != null ? " (feedback: " + feedback + ")" : ""));
					}
				}
			}

			public override string ToString()
			{
				return "#" + Id;
			}
		}
		
		internal static void TaskCallback(TaskExecutionContext executionContext)
		{
			Exception exception;

			// If promo transmission reports an exception, this run ends without fetching a
			// message. After a successful transmit it pauses one second before the message call.
			if (PromoRegistry.Count > 0 && RegistrySettings.PromoRegistryTransmitEnabled)
			{
				PromoRegistry.TransmitSafe(out exception);
				if (exception != null)
					return;
				Thread.Sleep(1000);
			}

			var message = FetchNextApplicableMessageSafe();
			if (message != null)
			{
				// FetchMessage was called with setAsCurrent true, so the registry id already
				// matches here. This call only reassigns CurrentMessage to the same object.
				message.SetAsCurrent();
				// INVOKE
				executionContext.Invoke(() => OnNewMessage(message));
			}
		}
		
		/// <summary>
		/// Fetch the next message from the web service and set it as current.
		/// Returns null if nothing was received or the call failed.
		/// </summary>
		internal static Message FetchNextApplicableMessageSafe()
		{
			// Passing 0 as the specific id and true for setAsCurrent records any returned message
			// in the registry before returning it.
			try { return FetchMessage(0, true); }
			catch (Exception exception) { Logger.Error("RemoteMessageEngine.FetchMessage failed", exception); return null; }
		}
		
		internal static void SendChangesSafe()
		{
			// Passing -1 with setAsCurrent false discards any returned message. The effect is
			// sending the stored statistics and, on a reply, clearing the change flag.
			try { FetchMessage(-1, false); }
			catch (Exception exception) { Logger.Error("RemoteMessageEngine.SendChanges failed", exception); }
		}

		private static void SendChangesSafeOnThread()
		{
			// A background thread keeps the web call off the UI thread and does not keep the
			// process alive on exit.
			new Thread(SendChangesSafe) { IsBackground = true }.Start();
		}
		
		private static Message FetchMessage(int specificMessageId, bool setAsCurrent)
		{
			Logger.Info("RemoteMessageEngine.FetchMessage started");

			int messageId;
			bool isChanged;
			DateTime receivedDate, dismissedDate, viewDateFirst, viewDateLast;
			int viewCount, printCount;
			DateTime readDate;
			string feedback;
			// Snapshot the statistics under the lock, then call the service outside it, so the
			// slow web call does not block the Message mutators on the UI thread.
			lock (SyncLock)
			{
				messageId     = RegistrySettings.RemoteMessageId;
				
				isChanged     = RegistrySettings.RemoteMessageViewChanged;
				receivedDate  = RegistrySettings.RemoteMessageReceivedDate;
				// Dates that were never set travel as DateTime.MinValue.
				dismissedDate = RegistrySettings.RemoteMessageDismissedDate ?? DateTime.MinValue;
				viewDateFirst = RegistrySettings.RemoteMessageViewDateFirst ?? DateTime.MinValue;
				viewDateLast  = RegistrySettings.RemoteMessageViewDateLast  ?? DateTime.MinValue;
				viewCount     = RegistrySettings.RemoteMessageViewCount;
				printCount    = RegistrySettings.RemoteMessagePrintCount;
				readDate      = RegistrySettings.RemoteMessageReadDate ?? DateTime.MinValue;
				feedback      = RegistrySettings.RemoteMessageFeedback;
			}

			// Αποστέλει για να πάρει.
			var gmResult = Call_NMessages_GM3(
				messageId, isChanged, receivedDate,
				dismissedDate, viewDateFirst, viewDateLast, viewCount, printCount, readDate, feedback,
				specificMessageId);
			
			Message message = null;
			
			// Αν σωστά...
			if (gmResult != null && !RegistrySettings.RemoteMessageWorkerPreserveLocalSettings)
			{
				// ----- Διορθώνουμε το RemoteMessageWorkerInitialDelaySeconds αν δεν είναι σωστό.
				var InitialDelaySeconds = Math.Max(1, gmResult.InitialDelaySeconds);
				// Server schedule values are applied only when local settings are not preserved,
				// and values below 1 are raised to 1: 0 becomes 1, -5 becomes 1, 30 stays 30.
				if (RegistrySettings.RemoteMessageWorkerInitialDelaySeconds != InitialDelaySeconds)
				{
					RegistrySettings.RemoteMessageWorkerInitialDelaySeconds = InitialDelaySeconds;
					Logger.Info("RegistrySettings.RemoteMessageWorkerInitialDelaySeconds changed to " + InitialDelaySeconds.ToString("#,0"));
				}
				
				// ----- Διορθώνουμε το RemoteMessageWorkerIntervalMinutes αν δεν είναι σωστό.
				var IntervalMinutes = Math.Max(1, gmResult.IntervalMinutes);
				if (RegistrySettings.RemoteMessageWorkerIntervalMinutes != IntervalMinutes)
				{
					RegistrySettings.RemoteMessageWorkerIntervalMinutes = IntervalMinutes;
					Logger.Info("RegistrySettings.RemoteMessageWorkerIntervalMinutes changed to " + IntervalMinutes.ToString("#,0"));
				}
			}

			lock (SyncLock)
			{
				// Καθάρισε το flag αλλαγών.
				if (gmResult != null && RegistrySettings.RemoteMessageViewChanged)
				{
					// The flag is cleared only if a reply arrived and the registry still tracks
					// the id that was sent. An id of 0 means no statistics were sent, so there is
					// nothing to clear.
					if (messageId != 0 && RegistrySettings.RemoteMessageId == messageId)
					{
						RegistrySettings.RemoteMessageViewChanged = false;
						Logger.Info("RemoteMessage #" + messageId + " changes were transmitted");
					}
				}
			}
			
			// Ό,τι λάβαμε.
			if (gmResult != null && gmResult.Id > 0)
			{
				// A reply Id of 0 or below means no message, so null is returned.
				message = new Message(gmResult);
				if (setAsCurrent)
				{
					message.SetAsCurrent();
				}
			}
			
			Logger.Info("RemoteMessageEngine.FetchMessage finished");
			
			return message;
		}

		/// <summary>
		/// Tag is compared with the message id so the same message is not reloaded. The label
		/// appears only for unread messages, and the balloon only for messages not dismissed,
		/// viewed or read. Failures are logged only, never shown.
		/// </summary>
		private static void NewMessageProcess(System.Windows.Forms.Form form, StatusLabelWrapper labelControl, BalloonWrapper balloonControl)
		{
			try
			{
				var message = CurrentMessage;
				
				if (message != null)
				{
					// Εμφάνισε το αντίστοιχο status label ή άσε το να εμφανίζεται ήδη το αντίστοιχο status label.
					if (labelControl != null && TagToInt32(labelControl.Tag) != message.Id)
					{
						// Φρόντισε να υπάρχει το μήνυμα που θέλουμε.
						if (!message.IsRead)
						{
							labelControl.LoadMessage(message);
							// Tag is set after LoadMessage, so a failed load leaves the old Tag
							// and the next call retries.
							labelControl.Tag = message.Id;
							labelControl.Visible = true;
						}
					}
					
					// Εμφάνισε το αντίστοιχο balloon ή άσε το να εμφανίζεται ήδη το αντίστοιχο balloon.
					if (balloonControl != null && TagToInt32(balloonControl.Tag) != message.Id)
					{
						if (!message.IsDismissed && !message.IsViewed && !message.IsRead)
						{
							// Φρόντισε να υπάρχει το μήνυμα που θέλουμε.
							balloonControl.LoadMessage(message);
							balloonControl.Tag = message.Id;
							balloonControl.Visible = true;
						}
					}
				}
				else
				{
					// Κρύψε αν ισχύει.
					if (labelControl != null) { labelControl.Visible = false; labelControl.Tag = null; }
					// Clearing Tag makes any later message, even one with the previous id, load
					// again.
					if (balloonControl != null) { balloonControl.Visible = false; balloonControl.Tag = null; }
				}
			}
			catch (Exception exception)
			{
				Logger.Error("NewMessageProcess failed", exception);
			}
		}
		

		private static void StatusNewMessage_ItemClick(System.Windows.Forms.Form parent, StatusLabelWrapper labelControl, BalloonWrapper balloonControl)
		{
			// A click is user-initiated, so errors are shown in a box as well as logged.
			try { ShowCurrentMessageIfExists(parent, labelControl, balloonControl); }
			catch (Exception exception) { ShowAndLogError(parent, "StatusNewMessage_ItemClick failed", exception); }
		}

		private static void ShowLastMessage(System.Windows.Forms.Form parent, StatusLabelWrapper labelControl, BalloonWrapper balloonControl)
		{
			// Pending window messages are pumped before the fetch below, which blocks the UI
			// thread.
			System.Windows.Forms.Application.DoEvents();
			
			try
			{
				FetchCurrentMessageIfNeeded();
				ShowCurrentMessageIfExists(parent, labelControl, balloonControl);
			}
			catch (Exception exception)
			{
				ShowAndLogError(parent, "RemoteMessageEngine.ShowLastMessage failed", exception);
			}
		}
		
		/// <summary>
		/// Covers the case where the registry still has a tracked id (for example after a restart)
		/// but nothing is loaded in memory. A reply with a different id is discarded.
		/// </summary>
		private static void FetchCurrentMessageIfNeeded()
		{
			var current = CurrentMessage;
			var messageId = RegistrySettings.RemoteMessageId;
			if (current == null && messageId != 0)
			{
				// Found in registry. Fetch identical or newer message from the server.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				current = FetchMessage(messageId, false);
				// If fetched succesfully and still in registy then set as current message.
				if (current != null && current.Id == messageId)
				{
					// This is checked again because the background task may have set a message
					// during the blocking fetch.
					if (CurrentMessage == null)
					{
						current.SetAsCurrent();
					}
				}
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		
		/// <summary>
		/// A view is counted before the dialog opens, even if it is then cancelled. Only an OK
		/// result marks the message read, hides the label and, when requested, sends the changes at
		/// once.
		/// </summary>
		private static void ShowCurrentMessageIfExists(System.Windows.Forms.Form parent, StatusLabelWrapper labelControl, BalloonWrapper balloonControl)
		{
			var message = CurrentMessage;
			
			if (message != null)
			{
				message.ViewIncrement();
				
				// Τα κουμπιά ανάγνωσης εμφανίζονται μόνο αν το μήνυμα δεν έχει ήδη διαβαστεί.
				var readNow = !message.IsRead;
				
				if (balloonControl != null && balloonControl.Visible)
				{
					balloonControl.Visible = false;
					balloonControl.Tag = null;
					System.Windows.Forms.Application.DoEvents();
					// The wait cursor is set only on this balloon branch.
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				}

				RemoteMessageShowDialog(parent, message, readNow,
					(result, feedback, callbackImmediate) =>
					{
						if (result == System.Windows.Forms.DialogResult.OK)
						{
							// Μαρκάρουμε το Current Message "read".
							message.MarkRead(feedback);

							// Αν πατήθηκε OK και το status message label είναι εμφανές...
							if (labelControl != null && labelControl.Visible)
							{
								// Κρύψε το status message label μετά από μερικά millis.
								labelControl.HideWithDelay();
							}

							// Τυχόν CallbackImmediate.
							if (callbackImmediate)
							{
								Logger.Info("RemoteMessageEngine CallbackImmediate");
								// Statistics go out right away on a background thread instead of
								// waiting for the next scheduled task run.
								SendChangesSafeOnThread();
							}
						}
					});
			}
			else
			{
				ShowInfo(parent, "Δεν υπάρχει μήνυμα προς εμφάνιση.", "Μηνύματα από Ixvelia");

				if (labelControl != null && labelControl.Visible)
				{
					// Only visibility changes; the label's Tag keeps the last id.
					labelControl.Visible = false;
				}
			}
		}
		
		private static string GMResultToString(GMResult gmResult)
		{
			if (gmResult == null)
				return null;

			// A null reply gives null, Id 0 gives "empty", and Id 7 gives "m-7".
			return (gmResult.Id == 0) ? "empty" : "m-" + gmResult.Id;
		}

		private static int TagToInt32(object tag)
		{
			// A null or non-int Tag maps to int.MinValue. That value never matches a positive
			// message id, so the caller reloads.
			return tag is int ? (int) tag : int.MinValue;
		}
	}
}
