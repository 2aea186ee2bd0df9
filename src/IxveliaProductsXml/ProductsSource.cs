namespace IxveliaProductsXml
{
    /// <summary>Where Products.Default came from.</summary>
    public enum ProductsSource
    {
        Disk,
        Recources,
        Empty,
    }
}
