/*
 * Mirrors the product data returned by the source platform, for JSON deserialisation. A product
 * carries an id, title, description, image URLs and price ranges. It also lists SKUs with their
 * price, stock and attribute values, plus general attributes. Prices stay as the strings that were
 * sent. Property names must match the JSON keys, ignoring case, because the client deserialises
 * the body with default Json.NET settings.
 */
using System.Collections.Generic;

namespace SSFXSDK.Domain.ItemGetData
{
    /// <summary>
    /// 1688商品
    /// </summary>
    public class ProductInfo
    {
        public long ProductID { get; set; }

        public string Subject { get; set; }

        public string Description { get; set; }

        public ProductImageInfo Image { get; set; }

        public ProductSaleInfo SaleInfo { get; set; }

        public List<ProductSKUInfo> SkuInfos { get; set; }

        public List<Attributes> Attributes { get; set; }
    }

    public class ProductImageInfo
    {
        public List<string> Images { get; set; }
    }

    public class ProductSaleInfo
    {
        public List<ProductPriceRange> PriceRanges { get; set; }
    }

    public class ProductPriceRange
    {
        public string Price { get; set; }
    }

    public class ProductSKUInfo
    {
        public long SKUId { get; set; }

        public string SpecId { get; set; }

        public string Price { get; set; }

        public int AmountOnSale { get; set; }

        public List<SKUAttrInfo> Attributes { get; set; }
    }

    public class SKUAttrInfo
    {
        public long AttributeID { get; set; }

        public string AttributeValue { get; set; }

        public string SKUImageUrl { get; set; }
    }

    /// <summary>
    /// 商品属性
    /// </summary>
    public class Attributes
    {
        public long AttributeID { get; set; }

        public string AttributeName { get; set; }

        public string Value { get; set; }
    }
}
