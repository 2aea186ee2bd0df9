using System;

namespace IxveliaProductsXml
{
    /// <summary>The local product record a sale is logged against (Item.RetailProduct).</summary>
    public class RetailProduct
    {
        public Guid ProductId { get; private set; }

        public RetailProduct(Guid productId)
        {
            ProductId = productId;
        }
    }
}
