/*
 * Checks how RegistrySettings stores values in the registry: the pending request packed into one
 * value, the wrapping request counter, form window state, e-mail registration info, and nullable
 * settings that delete their value when set to null. Each test saves or deletes what it touches
 * and puts it back in finally, because the registry outlives the test run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxveliaRetail_Common;
using PeldeTra;
using Xunit;

namespace QuateBex.Tests
{
    // These touch the real (Mono: file-backed) registry; each restores what it changed.
    public class RegistryTests
    {
        [Fact]
        public void PendingRequestIsPackedInOneGuidValue()
        {
            // Starting from a deleted value, no request is pending.
            IxveliaRegistry.DeleteKey_Common("RequestGuid");
            try
            {
                Assert.False(RegistrySettings.RequestPending);
                var date = new DateTime(2024, 3, 1, 9, 5, 7, DateTimeKind.Local);
                RegistrySettings.RequestProductId = 7;
                RegistrySettings.RequestDate = date;
                RegistrySettings.RequestPendingId = 42;
                // The three values set above share the single RequestGuid value, which is stored
                // as text that parses as a Guid, and each of them still reads back.
                Assert.True(Guid.TryParse(IxveliaRegistry.GetString_Common("RequestGuid", null), out _));
                Assert.Equal(42, RegistrySettings.RequestPendingId);
                Assert.Equal(7, RegistrySettings.RequestProductId);
                Assert.Equal(date, RegistrySettings.RequestDate);

                // Clearing the pending flag resets the id to -1 but keeps the product and the
                // date.
                RegistrySettings.RequestPending = false;
                Assert.Equal(-1, RegistrySettings.RequestPendingId);
                Assert.Equal(7, RegistrySettings.RequestProductId);
                Assert.Equal(date, RegistrySettings.RequestDate);
            }
            finally
            {
                IxveliaRegistry.DeleteKey_Common("RequestGuid");
            }
        }

        [Fact]
        public void NextRequestIdCountsUpAndWrapsToOne()
        {
            int saved = IxveliaRegistry.GetInt32_Common("RequestGenId", 0);
            try
            {
                // Starting one below int.MaxValue, the next id is int.MaxValue, and the one after
                // wraps to 1 rather than to zero or a negative value. The stored counter follows
                // the returned id.
                IxveliaRegistry.SetInt32_Common("RequestGenId", int.MaxValue - 1);
                Assert.Equal(int.MaxValue, RegistrySettings.GetNextRequestId());
                Assert.Equal(1, RegistrySettings.GetNextRequestId());
                Assert.Equal(1, IxveliaRegistry.GetInt32_Common("RequestGenId", 0));
            }
            finally
            {
                IxveliaRegistry.SetInt32_Common("RequestGenId", saved);
            }
        }

        [Fact]
        public void FormStateRoundTripsAndMalformedIsEmpty()
        {
            using (var form = new Form { Name = "RegistryTestsForm" })
            {
                try
                {
                    // Position, size, window state and a tag are written as
                    // "{x,y}|{w,h}|State|tag", under a key made from the form's Name.
                    var state = new FormWindowCompleteState(new Point(10, 20), new Size(800, 600), FormWindowState.Maximized, "v2");
                    RegistrySettings.SetFormState(form, state);
                    Assert.Equal("{10,20}|{800,600}|Maximized|v2", IxveliaRegistry.GetString("FormState_RegistryTestsForm", null));
                    Assert.Equal(state, RegistrySettings.GetFormState(form));

                    // A non-number in the size plus a missing tag makes the whole value
                    // unreadable, and GetFormState then gives Empty instead of throwing.
                    IxveliaRegistry.SetString("FormState_RegistryTestsForm", "{10,20}|{800,x}|Maximized");
                    Assert.Equal(FormWindowCompleteState.Empty, RegistrySettings.GetFormState(form));
                }
                finally
                {
                    IxveliaRegistry.DeleteKey("FormState_RegistryTestsForm");
                }
                // With the value deleted, the result is also Empty.
                Assert.Equal(FormWindowCompleteState.Empty, RegistrySettings.GetFormState(form));
            }
        }

        [Fact]
        public void EmailRegistrationInfoIsStoredInItsFormat()
        {
            string saved = IxveliaRegistry.GetString_Common("EmailRegistrationInfo", null);
            try
            {
                // The address itself contains '|', which is also the field separator.
                RegistrySettings.EmailRegistrationInfo = new RegistrySettings.EmailSettings(2, "a|b@x.gr", true, new DateTime(2024, 3, 1, 9, 5, 7, 250), false);
                // Fields are joined with '|': the first number 2, the address as given, 1 for
                // true, the date as yyyyMMddHHmmssfff (2024-03-01 09:05:07.250 gives
                // 20240301090507250), and 0 for false.
                Assert.Equal("2|a|b@x.gr|1|20240301090507250|0", IxveliaRegistry.GetString_Common("EmailRegistrationInfo", null));
                var read = RegistrySettings.EmailRegistrationInfo;
                // The address still reads back whole with its '|', so the extra separator does not
                // shift the other fields.
                Assert.Equal("a|b@x.gr", read.EmailAddress);
                Assert.Equal(new DateTime(2024, 3, 1, 9, 5, 7, 250), read.SubmittedDate);
                Assert.True(read.EmailAccept);

                // Month 13 makes the date invalid, and the whole setting then reads as null rather
                // than as a partial value.
                IxveliaRegistry.SetString_Common("EmailRegistrationInfo", "2|a@x.gr|1|20241301090507250|0");
                Assert.Null(RegistrySettings.EmailRegistrationInfo);
                // Setting null deletes the value, which then reads as null.
                RegistrySettings.EmailRegistrationInfo = null;
                Assert.Null(IxveliaRegistry.GetString_Common("EmailRegistrationInfo", null));
            }
            finally
            {
                IxveliaRegistry.SetString_Common("EmailRegistrationInfo", saved);
            }
        }

        [Fact]
        public void MissingValuesReadAsDefaultsAndNullDeletes()
        {
            // Both settings are saved here and restored in finally, even if they were unset.
            DateTime? saved = RegistrySettings.RemoteMessageDismissedDate;
            string savedPrinter = RegistrySettings.TopupPrinter;
            try
            {
                var date = new DateTime(2024, 3, 1, 9, 5, 7);
                // A nullable setting round-trips its value, and setting null deletes it so the
                // getter returns null.
                RegistrySettings.RemoteMessageDismissedDate = date;
                Assert.Equal(date, RegistrySettings.RemoteMessageDismissedDate);
                RegistrySettings.RemoteMessageDismissedDate = null;
                Assert.Null(RegistrySettings.RemoteMessageDismissedDate);

                RegistrySettings.TopupPrinter = "RegistryTestsPrinter";
                Assert.Equal("RegistryTestsPrinter", RegistrySettings.TopupPrinter);
                RegistrySettings.TopupPrinter = null;
                Assert.Null(RegistrySettings.TopupPrinter);
            }
            finally
            {
                RegistrySettings.RemoteMessageDismissedDate = saved;
                RegistrySettings.TopupPrinter = savedPrinter;
            }
        }
    }
}
