/*
 * Shows the reservation returned by a Ticket365 online query for confirmation, in a form titled
 * Ticket Plus.
 */
namespace PeldeTra
{
    using IxveliaRetail_Common;

    /// <summary>
    /// The reservation the server answered (holder, event, amount).
    /// </summary>
    public class Ticket365_Confirmation : Payment_Confirmation
    {
        private readonly Ticket365OnlineResult queryResult;

        public Ticket365_Confirmation(Ticket365OnlineResult queryResult)
        {
            this.queryResult = queryResult;
            Text = "Ticket Plus";
        }

        /// <summary>
        /// The rows come in display order: reservation, the holder's first and last name joined by
        /// a space, event, and amount followed by a euro sign.
        /// </summary>
        protected override LabelValueList Details()
        {
            LabelValueList list = new LabelValueList();
            list.Add("Κράτηση", queryResult.reservation);
            list.Add("Όνομα", queryResult.fname + " " + queryResult.lname);
            list.Add("Εκδήλωση", queryResult.eventName);
            list.Add("Ποσό", queryResult.amount + " €");
            return list;
        }
    }
}
