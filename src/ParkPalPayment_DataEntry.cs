/*
 * Prices a ParkPal parking session on the server before the clerk confirms it. The base form
 * validates zone, plate and minutes and then calls Lookup. This override sends them, with a fresh
 * request id and the catalogue's ParkPal product id, through a reversible remote query and keeps
 * the quote in ParkPalResult. Lookup returns true only when that call returns; any exception shows
 * a message and returns false, so the form stays open with ParkPalResult unchanged.
 */
namespace PeldeTra
{
    using IxveliaProductsXml;
    using IxveliaRetail_Common;
    using IxveliaRetail_DAL_Remote;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The parking form for ParkPal: the server prices the parking (ParkPalQuery), and that quote
    /// is what the clerk confirms and pays.
    /// </summary>
    public class ParkPalPayment_DataEntry : Parking_DataEntry
    {
        public ParkPalOnlineResult ParkPalResult { get; private set; }

        public int Minutes
        {
            get { return int.Parse(duration); }
        }

        // The catalogue's ParkPal product.
        public int ParkPalProductId
        {
            // Searches every menu on each read. If no item has the ParkPal_Payment action key,
            // First throws; inside Lookup that lands in the general catch as an error box.
            get { return Products.Default.Menus.SelectMany(m => m.Items).First(i => i.ActionKey == "ParkPal_Payment").TopupId; }
        }

        public ParkPalPayment_DataEntry()
        {
            Text = "ParkPal - ΕΙΣΠΡΑΞΗ ΤΕΛΩΝ ΣΤΑΘΜΕΥΣΗΣ";
        }

        protected override bool Lookup()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                int requestId = RegistrySettings.GetNextRequestId();
                ParkPalResult = Execution.RemoteCall_WithReversal("ParkPalQuery", () =>
                {
                    ParkPalOnlineResult result;
                    IxveliaRetailDAL_Remote.ParkPalQuery(ParkPalProductId, zone, plate, Minutes, requestId.ToString(), out result);
                    return result;
                }, ParkPalOnlineResult.InstanceToString);
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (TopupException exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowExclamation_WithSupportButton(this, "Σφάλμα κατά τον υπολογισμό του κόστους στάθμευσης.\n\nΜήνυμα: " + exception.Message, Text);
            }
            catch (Exception exception)
            {
                Cursor.Current = Cursors.Default;
                MessageBoxEx.ShowError(this, "Πρόβλημα κατά τον υπολογισμό του κόστους στάθμευσης.", exception);
            }
            // Reached only from either catch, so the base form does not set DialogResult.
            return false;
        }
    }
}
