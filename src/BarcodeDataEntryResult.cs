/*
 * Holds one record of values: fifteen private fields, each behind a get/set property with no
 * checks. It is filled either one property at a time after the empty constructor, or all at once
 * through the fifteen-argument constructor. Nothing here computes or validates anything, so any
 * link between the amounts, and the format of the text values, is up to the code that fills it.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
using IxveliaRetail_DAL_Remote;
using log4net;
using System.Data.SqlClient;
using IxveliaRetail_Common;
using IxveliaPromosXml;
using PeldeTra;

namespace PeldeTra
{
    public class BarcodeDataEntryResult
    {
        /// <summary>
        /// Until they are set, string fields are null, decimal fields are 0m and TransactionId is
        /// 0.
        /// </summary>
        private string barcode1;
        private string barcode2;
        private string paymentCode;
        private decimal paymentAmount;
        private string customerName;
        private string customerPhone;
        private string supplyNumber;
        /// <summary>
        /// The four amounts are stored separately and none is derived from the others, so PaidTotal
        /// is not computed from ScanValue, ScanFee and ScanFeeTax in this type.
        /// </summary>
        private decimal scanValue;
        private decimal scanFee;
        private decimal scanFeeTax;
        private decimal paidTotal;
        private string stationUserCode;
        /// <summary>
        /// Date and Time are plain strings, so no parsing or format check happens here, and
        /// comparing them compares text rather than moments.
        /// </summary>
        private string date;
        private string time;
        private int transactionId;

        public string Barcode1
        {
            get { return barcode1; }
            set { barcode1 = value; }
        }

        public string Barcode2
        {
            get { return barcode2; }
            set { barcode2 = value; }
        }

        public string PaymentCode
        {
            get { return paymentCode; }
            set { paymentCode = value; }
        }

        public decimal PaymentAmount
        {
            get { return paymentAmount; }
            set { paymentAmount = value; }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public string CustomerPhone
        {
            get { return customerPhone; }
            set { customerPhone = value; }
        }

        public string SupplyNumber
        {
            get { return supplyNumber; }
            set { supplyNumber = value; }
        }

        public decimal ScanValue
        {
            get { return scanValue; }
            set { scanValue = value; }
        }

        public decimal ScanFee
        {
            get { return scanFee; }
            set { scanFee = value; }
        }

        public decimal ScanFeeTax
        {
            get { return scanFeeTax; }
            set { scanFeeTax = value; }
        }

        public decimal PaidTotal
        {
            get { return paidTotal; }
            set { paidTotal = value; }
        }

        public string StationUserCode
        {
            get { return stationUserCode; }
            set { stationUserCode = value; }
        }

        public string Date
        {
            get { return date; }
            set { date = value; }
        }

        public string Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// 0 is both the unset default and a storable value, so a zero TransactionId alone does not
        /// show whether the property was assigned.
        /// </summary>
        public int TransactionId
        {
            get { return transactionId; }
            set { transactionId = value; }
        }


        /// <summary>
        /// Leaves every field at its default, so callers must set each property they later read.
        /// </summary>
        public BarcodeDataEntryResult()
        {

        }

        /// <summary>
        /// Four decimal parameters sit side by side (scanValue, scanFee, scanFeeTax, paidTotal), so
        /// swapping two arguments still compiles and silently stores amounts in the wrong
        /// properties.
        /// </summary>
        public BarcodeDataEntryResult(string barcode1, string barcode2, string paymentCode, decimal paymentAmount,
            string customerName, string customerPhone, string supplyNumber, decimal scanValue, decimal scanFee, decimal scanFeeTax, decimal paidTotal,
            string stationUserCode, string date, string time, int transactionId)
        {
            // The parameters shadow the fields, so assigning through the capitalised properties is
            // what reaches the fields; writing barcode1 = barcode1 would only assign the parameter
            // to itself.
            Barcode1 = barcode1;
            Barcode2 = barcode2;
            PaymentCode = paymentCode;
            PaymentAmount = paymentAmount;
            CustomerName = customerName;
            CustomerPhone = customerPhone;
            SupplyNumber = supplyNumber;
            ScanValue = scanValue;
            ScanFee = scanFee;
            ScanFeeTax = scanFeeTax;
            PaidTotal = paidTotal;
            StationUserCode = stationUserCode;
            Date = date;
            Time = time;
            TransactionId = transactionId;
        }


    }
}
