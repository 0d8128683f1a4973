/*
 * Holds each criterion of the advanced order list search: integer codes for shop, payment, order,
 * refund, print, evaluation and remark-colour states; text filters on order, buyer, product,
 * receiver and logistics fields; and three date ranges, each paired with an int state field.
 */
using System;

namespace Shopee.ZhuliItem.DbEntity.ViewEntity
{
    public class OrderListHighSearchConditionEntity
    {
        public int shopId { get; set; }
        public int payType { get; set; }
        public int orderState { get; set; }
        public int refundState { get; set; }
        public int expressPrintState { get; set; }
        public int sendPrintState { get; set; }
        public int evaluateState { get; set; }
        public int remarkColor { get; set; }
        public int billOfLoading { get; set; }
        public string orderCode { get; set; }
        public string buyerNick { get; set; }
        public string productName { get; set; }
        public string productCode { get; set; }
        public string receiverName { get; set; }
        public string receiverPhone { get; set; }
        public string receiverAddress { get; set; }
        /// <summary>
        /// addressProvince, addressCity and addressDistrict are public fields, unlike every other
        /// member here, which is a property.
        /// </summary>
        public string addressProvince;
        public string addressCity;
        public string addressDistrict;
        public string buyerMessage { get; set; }
        public string TradeCode { get; set; }
        public string paypalAccount { get; set; }
        public string logisticsNo { get; set; }
        public string sellerRemark { get; set; }
        public int orderTimeState { get; set; }
        /// <summary>
        /// DateTime is a value type, so an unset start or end time is DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime orderStartTime { get; set; }
        public DateTime orderEndTime { get; set; }
        public int payTimeState { get; set; }
        public DateTime payStartTime { get; set; }
        public DateTime payEndTime { get; set; }
        public int sendtTimeState { get; set; }
        public DateTime sendStartTime { get; set; }
        public DateTime sendEndTime { get; set; }
    }
}
