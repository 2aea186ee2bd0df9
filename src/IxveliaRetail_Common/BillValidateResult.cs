using System;

namespace IxveliaRetail_Common
{
    /// <summary>
    /// The bill as validated by the server; handed whole to the collect call.
    /// </summary>
    public class BillValidateResult
    {
        public string Barcode1 { get; set; }
        public string Barcode2 { get; set; }
        public string PaymentCode { get; set; }
        public decimal PaymentAmount { get; set; }
        public DateTime ExpirationDateInput { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string PayerName { get; set; }
        public string PayerPhone { get; set; }
    }
}
