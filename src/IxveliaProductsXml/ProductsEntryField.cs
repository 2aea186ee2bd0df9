namespace IxveliaProductsXml
{
    /// <summary>The data-entry fields of a bill; each bill product names the ones it shows and needs.</summary>
    public enum ProductsEntryField
    {
        Barcode1,
        Barcode2,
        PaymentCode1,
        PaymentCode2,
        PaymentAmount,
        ExpirationDate,
        CustomerName,
        CustomerPhone,
        PayerName,
        PayerPhone,
        PayerCheckBox,
    }
}
