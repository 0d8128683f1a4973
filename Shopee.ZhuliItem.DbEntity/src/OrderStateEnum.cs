namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 淘宝系统订单状态
    /// </summary>
    public enum OrderStateEnum
    {
        /// <summary>
        /// Values are not in order: waiting for payment is 6 while waiting for shipment is 0, so
        /// never compare states with &lt; or &gt;.
        /// </summary>
        等待付款 = 6,

        等待发货=0,

        等待确认收货=1,

        交易成功=3,

        交易关闭=4,

        /// <summary>
        /// Refund in progress is 5.
        /// </summary>
        InRefund = 5
    }

    /// <summary>
    /// 交易评价状态
    /// </summary>
    public enum AppraiseStateEnum
    {
        /// <summary>
        /// A bit pattern: 1 means rated by the buyer, 2 by the seller, 3 by both.
        /// </summary>
        RATE_UNBUYER_UNSELLER = 0,
        RATE_BUYER = 1,
        RATE_SELLER = 2,
        RATE_BUYER_SELLER = 3
    }

    /// <summary>
    /// 店铺平台标识
    /// </summary>
    public enum ShopSysIdEnum
    {
        Taobao = 1,//淘宝
        Paipai=2,//拍拍
    }

    /// <summary>
    /// 物流方式
    /// </summary>
    public enum LogisticsTypeEnum
    {
        /// <summary>
        /// 0 is express delivery and 1 is pickup.
        /// </summary>
        express = 0,//快递

        fetch = 1//"自提",
    }


    /// <summary>
    /// 评价等级
    /// </summary>
    public enum AppraiseLevelEnum
    {
        /// <summary>
        /// The level equals the star count, from 1 to 5.
        /// </summary>
        five=5,
        four=4,
        three=3,
        two=2,
        one=1
        
    }
}
