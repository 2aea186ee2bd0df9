/*
 * Holds a fixed, in-memory table of sample billing records keyed by biller id, and lets callers
 * look one up. The static constructor builds the shared All collection once, before the type is
 * first used, adding one record per biller. GetByBillerId then reads from that collection by key.
 * The nested Collection class is what makes keyed lookup work, taking each record's key from its
 * BillerId. Records are ordinary mutable objects handed out by reference, so a caller that edits a
 * returned record changes what every later lookup sees.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace PeldeTra {
    /// <summary>
    /// One biller's sample payment data: identifiers, barcode or payment-code strings, an amount
    /// and an expiry date. Any field an initializer leaves out keeps its default: null strings, a
    /// zero amount, and default(DateTime) for the date.
    /// </summary>
    public class BillingValues {
        /// <summary>
        /// Filled by the static constructor. Being readonly fixes only the reference; items can
        /// still be added to or removed from the collection, and its records stay editable.
        /// </summary>
        public static readonly Collection All;
        private int billerId;
        private string billerName;
        private string barcode1;
        private string barcode2;
        private string paymentCode1;
        private string paymentCode2;
        private decimal paymentAmount;
        private DateTime expirationDate;

        /// <summary>
        /// The key the nested Collection uses for lookups, so it must be unique among the records
        /// in All.
        /// </summary>
        public int BillerId {
            get { return billerId; }
            set { billerId = value; }
        }
        public string BillerName {
            get { return billerName; }
            set { billerName = value; }
        }
        /// <summary>
        /// Only the first entries set a barcode (ids 1, 31 and 6), and none sets Barcode2. The
        /// later entries use payment codes instead.
        /// </summary>
        public string Barcode1 {
            get { return barcode1; }
            set { barcode1 = value; }
        }
        public string Barcode2 {
            get { return barcode2; }
            set { barcode2 = value; }
        }
        /// <summary>
        /// Set on every entry from id 65 onward. PaymentCode2 is set only for id 104, so readers of
        /// it must expect null.
        /// </summary>
        public string PaymentCode1 {
            get { return paymentCode1; }
            set { paymentCode1 = value; }
        }
        public string PaymentCode2 {
            get { return paymentCode2; }
            set { paymentCode2 = value; }
        }
        /// <summary>
        /// Id 1 sets no amount, so it reads as 0 there.
        /// </summary>
        public decimal PaymentAmount {
            get { return paymentAmount; }
            set { paymentAmount = value; }
        }
        /// <summary>
        /// Entries that set no date (ids 1, 31 and 6) return default(DateTime), not null, because
        /// DateTime is a value type.
        /// </summary>
        public DateTime ExpirationDate {
            get { return expirationDate; }
            set { expirationDate = value; }
        }

        /// <summary>
        /// Checks Contains before using the indexer, so an unknown id returns null instead of
        /// throwing the KeyNotFoundException the indexer would raise. For example, 31 yields the
        /// entry with amount 12.50, and 2 yields null.
        /// </summary>
        public static BillingValues GetByBillerId(int billerId) {
            return All.Contains(billerId) ? All[billerId] : null;
        }

        #region Default Values

        /// <summary>
        /// Runs once, before All or GetByBillerId is first used. KeyedCollection.Add throws
        /// ArgumentException on a duplicate key, and an exception here would surface as a
        /// TypeInitializationException on every later use of the type. Any new entry therefore
        /// needs a BillerId not already listed.
        /// </summary>
        static BillingValues() {
            All = new Collection();
            // Object initializers set properties through their setters after the parameterless
            // constructor runs, so BillerId is already set when Add asks the collection for the
            // key.
            All.Add(new BillingValues { BillerId = 1, BillerName = "ΔΕΗ", Barcode1 = "10082198601220720000061002" });
            All.Add(new BillingValues { BillerId = 31, BillerName = "HOL", Barcode1 = "9154685231577", PaymentAmount = 12.50m });
            All.Add(new BillingValues { BillerId = 6, BillerName = "WIND", Barcode1 = "72197706752310130", PaymentAmount = 14.50m });
            // From here on, entries use PaymentCode1 with an amount and expiry date instead of a
            // barcode. Several entries share a BillerName but have different ids, which is allowed
            // because only the id is the key.
            All.Add(new BillingValues { BillerId = 65, BillerName = "ΔΕΗ", PaymentCode1 = "600293991033", PaymentAmount = 68.34m, ExpirationDate = new DateTime(2015, 12, 31) });
            All.Add(new BillingValues { BillerId = 62, BillerName = "ΟΤΕ", PaymentCode1 = "061233633", PaymentAmount = 100m, ExpirationDate = new DateTime(2015, 12, 31) });
            All.Add(new BillingValues { BillerId = 63, BillerName = "COSMOTE", PaymentCode1 = "00041504305201231026", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 5, 1) });
            All.Add(new BillingValues { BillerId = 69, BillerName = "CYTAHELLAS", PaymentCode1 = "19021800177705", PaymentAmount = 30m, ExpirationDate = new DateTime(2015, 12, 31) });
            All.Add(new BillingValues { BillerId = 67, BillerName = "FORTHNET", PaymentCode1 = "052461178460", PaymentAmount = 58.93m, ExpirationDate = new DateTime(2015, 3, 20) });
            All.Add(new BillingValues { BillerId = 73, BillerName = "WIND", PaymentCode1 = "72230936187", PaymentAmount = 133.84m, ExpirationDate = new DateTime(2014, 2, 16) });
            All.Add(new BillingValues { BillerId = 80, BillerName = "HELLAS ON LINE", PaymentCode1 = "9178671049528", PaymentAmount = 17.62m, ExpirationDate = new DateTime(2015, 3, 20) });
            All.Add(new BillingValues { BillerId = 64, BillerName = "ΕΥΔΑΠ", PaymentCode1 = "201400049837429663", PaymentAmount = 10m, ExpirationDate = new DateTime(2015, 12, 31) });
            All.Add(new BillingValues { BillerId = 82, BillerName = "Δ.Ε.Υ.Α. ΛΑΡΙΣΑΣ", PaymentCode1 = "1251502041861027", PaymentAmount = 100.5m, ExpirationDate = new DateTime(2013, 11, 2) });
            All.Add(new BillingValues { BillerId = 71, BillerName = "Ε.Υ.Α ΘΕΣΣΑΛΛΟΝΙΚΗΣ", PaymentCode1 = "00001251506908061025", PaymentAmount = 100.5m, ExpirationDate = new DateTime(2013, 11, 2) });   // 100,50€
            // Sets both payment codes. Code that reads only PaymentCode1 would miss the second
            // value for this biller.
            All.Add(new BillingValues { BillerId = 104, BillerName = "ΔΕΥΑ ΠΑΤΡΑΣ", PaymentCode1 = "00543055", PaymentCode2 = "9010714", PaymentAmount = 34.5m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 97, BillerName = "Δ.Ε.Υ.Α. ΚΑΤΕΡΙΝΗΣ", PaymentCode1 = "201173437974726", PaymentAmount = 100.5m, ExpirationDate = new DateTime(2010, 9, 20) });
            All.Add(new BillingValues { BillerId = 81, BillerName = "Δ.Ε.Υ.Α ΣΕΡΡΩΝ", PaymentCode1 = "1250199464663221", PaymentAmount = 100.5m, ExpirationDate = new DateTime(2014, 10, 6) });
            All.Add(new BillingValues { BillerId = 86, BillerName = "Δ.Ε.Υ.Α ΚΕΡΚΥΡΑΣ", PaymentCode1 = "460401", PaymentAmount = 100.5m, ExpirationDate = new DateTime(2009, 6, 2) });
            All.Add(new BillingValues { BillerId = 87, BillerName = "Δ.Ε.Υ.Α. ΛΑΜΙΑΣ", PaymentCode1 = "463574508", PaymentAmount = 100.50m, ExpirationDate = new DateTime(2009, 11, 26) });
            All.Add(new BillingValues { BillerId = 83, BillerName = "Δ.Ε.Υ.Α. ΤΡΙΠΟΛΗΣ", PaymentCode1 = "200598338871425", PaymentAmount = 7.04m, ExpirationDate = new DateTime(2010, 6, 11) });
            // The literal 100 here is an int, which converts implicitly to decimal, giving the
            // same value as 100m.
            All.Add(new BillingValues { BillerId = 84, BillerName = "Δ.Ε.Υ.Α. ΘΕΡΜΗΣ", PaymentCode1 = "200361092668128", PaymentAmount = 100, ExpirationDate = new DateTime(2013, 12, 18) });
            All.Add(new BillingValues { BillerId = 85, BillerName = "Δ.Ε.Υ.Α ΧΑΝΙΩΝ", PaymentCode1 = "00000201540350068328", PaymentAmount = 100, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 93, BillerName = "ΔΕΥΑ ΝΑΥΠΑΚΤΙΑΣ", PaymentCode1 = "2004931370", PaymentAmount = 93.45m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 92, BillerName = "ΔΕΥΑ ΣΙΚΥΩΝΙΩΝ", PaymentCode1 = "2004931370", PaymentAmount = 93.45m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 89, BillerName = "ΔΕΥΑΜ ΒΟΛΟΥ", PaymentCode1 = "4468784105", PaymentAmount = 14.8m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 100, BillerName = "ΔΕΥΑ ΘΗΡΑΣ", PaymentCode1 = "148663508", PaymentAmount = 14.8m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 94, BillerName = "ΔΕΥΑ ΣΥΡΟΥ", PaymentCode1 = "1011168600", PaymentAmount = 614m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 68, BillerName = "MULTICHOICE/NOVA", PaymentCode1 = "52335401372400", PaymentAmount = 30.50m, ExpirationDate = new DateTime(2014, 9, 29) });
            All.Add(new BillingValues { BillerId = 75, BillerName = "INTERAMERICAN ΖΩΗΣ", PaymentCode1 = "10114090037586870729", PaymentAmount = 88.59m, ExpirationDate = new DateTime(2014, 9, 19) });
            All.Add(new BillingValues { BillerId = 74, BillerName = "INTERAMERICAN ΖΗΜΙΩΝ", PaymentCode1 = "20813110038670070828", PaymentAmount = 37.50m, ExpirationDate = new DateTime(2013, 11, 2) });
            All.Add(new BillingValues { BillerId = 77, BillerName = "ΕΘΝΙΚΗ ΑΣΦΑΛΙΣΤΙΚΗ", PaymentCode1 = "01089119048434562925", PaymentAmount = 192.42m, ExpirationDate = new DateTime(2013, 12, 18) });
            All.Add(new BillingValues { BillerId = 78, BillerName = "ALLIANZ ΕΛΛΑΣ Α.Α.Ε.", PaymentCode1 = "02012023949960074821", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 79, BillerName = "GENERALI HELLAS", PaymentCode1 = "14000007615777675101", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 98, BillerName = "INTERNATIONAL LIFE ΑΕΓΑ (ΖΩΗΣ)", PaymentCode1 = "979950175200", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 99, BillerName = "INTERNATIONAL LIFE ΑΕΑΖ (ΖΗΜΙΩΝ)", PaymentCode1 = "9611091075300", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 76, BillerName = "ING ΖΩΗΣ", PaymentCode1 = "81315900447663176727", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 10, 15) });
            All.Add(new BillingValues { BillerId = 66, BillerName = "ΕΠΑ ΑΤΤΙΚΗΣ", PaymentCode1 = "82000088080079703", PaymentAmount = 618m, ExpirationDate = new DateTime(2014, 2, 3) });
            All.Add(new BillingValues { BillerId = 95, BillerName = "Ε.Π.Α. ΘΕΣ/ΝΙΚΗΣ", PaymentCode1 = "1000000022647278027", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 96, BillerName = "Ε.Π.Α. ΘΕΣΣΑΛΙΑΣ", PaymentCode1 = "1000000022647278027", PaymentAmount = 100m, ExpirationDate = new DateTime(2014, 7, 4) });
            All.Add(new BillingValues { BillerId = 70, BillerName = "VODAFONE", PaymentCode1 = "89920894", PaymentAmount = 142.93m, ExpirationDate = new DateTime(2014, 8, 4) });
        }

        #endregion


        /// <summary>
        /// Wraps a list together with a key lookup. Insertion order is kept for enumeration, while
        /// Contains and the int indexer go by BillerId rather than by position.
        /// </summary>
        public class Collection : System.Collections.ObjectModel.KeyedCollection<int, BillingValues> {
            /// <summary>
            /// The key is read when an item is added, so changing a record's BillerId afterwards
            /// leaves the lookup under the old id unless the collection's ChangeItemKey is used.
            /// </summary>
            protected override int GetKeyForItem(BillingValues item) {
                return item.BillerId;
            }
        }
    }
}
