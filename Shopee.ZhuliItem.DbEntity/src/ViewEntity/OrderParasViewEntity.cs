/*
 * Gathers extra per-order values for logistics template printing: address parts, source, phone
 * numbers, product codes and name, a carrier code, product type, a user id, an optional sender
 * address and the seller shop name.
 */
using Shopee.ZhuliItem.DbEntity;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class OrderParasViewEntity
    {
        /// <summary>
        /// City, Province and Area are free strings; this class only carries them and checks
        /// nothing.
        /// </summary>
        public string City { get; set; }

        public string Province { get; set; }

        public string Area { get; set; }

        public string SourceFrom { get; set; }

        /// <summary>
        /// 其他物流模板需要（发件人信息）
        /// </summary>
        public string ConsigneePhone { get; set; }

        /// <summary>
        /// 其他物流模板需要（发件人信息）
        /// </summary>
        public string SendPhone { get; set; }


        /// <summary>
        /// 商品编码
        /// </summary>
        public string Codes { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        public string ItemName { get; set; }


        /// <summary>
        /// 百世汇通物流公司代码
        /// </summary>
        public string CpCode { get; set; }

        public string Producttype { get; set; }

        /// <summary>
        /// 淘宝收货地址id
        /// </summary>
        public string User_id { get; set; }

        /// <summary>
        /// 指定的发货人信息（重新发货使用）
        /// </summary>
        public Bill_deliveryAddress DeliveryAddress { get; set; }
        //卖家拍拍带的标志
        public string SellShopName {get; set;}
    }
}
