using System;

namespace Shopee.ZhuliItem.DbEntity.Enum
{
    /// <summary>
    /// 下载订单触发系统类型
    /// </summary>
    public enum DownloadOrderSysTypeEnum
    {
        //定时下载订单详情
        DownloadOfLGOrderDetailService=0
    }

    /// <summary>
    /// 淘宝系统下载订单类型
    /// </summary>
    public enum DownloadTypeEnum
    {

        //冗余单同步,插入数据库后再下载订单详情;
        Create,
        //热销单同步，更新数据库的状态等字段，附属表插入覆盖操作
        Update,
    }

    /// <summary>
    /// 订单商品状态
    /// </summary>
    public enum OrderProductStatusEnum
    {
        /// <summary>
        /// 为申明的状态
        /// </summary>
        None=-1,
        /// <summary>
        /// None is -1 and marks an unset state; 0 to 8 follow the order's life cycle.
        /// </summary>
        WaitPayMoney = 0,
        WaitSendGoods = 1,
        Alocatecargo = 2,
        //未出库 缺货状态
        Stockout = 3,
        Delivered = 4,
        Finished = 5,
        InRefundment = 6,
        RefundmentSuccess = 7,
        Canceled = 8
    }

    /// <summary>
    /// 订单备注颜色
    /// </summary>
    public enum RemarkColorEnum
    {
        /// <summary>
        /// -1 means no colour, while 0 is a real colour (gray), so treat 0 as set.
        /// </summary>
        None = -1,
        Gray = 0,
        Red = 1,
        Yellow = 2,
        Green = 3,
        Blue = 4,
        Purple = 5
    }

    /// <summary>
    /// 订单退款状态
    /// </summary>
    public enum RefundStateEnum
    {
        /// <summary>
        /// -1 means no refund; there is no value 1 in this list.
        /// </summary>
        NO_RREFUND=-1,
        退款审核中=0, 
        退款处理中=2,
        退款关闭=3,
        退款成功=4,
        退款取消=5,
        已拒绝退款=6
    }

    /// <summary>
    /// 运费承担方
    /// </summary>
    public enum ShippingTypeEnum
    {
        /// <summary>
        /// 0 means no shipping.
        /// </summary>
        DoNotTransport=0,
        SellerBear=1,//卖家承担运费
        Surface=2,
        Express=3,
        EMS=4,
    }

    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayTypeEnum
    {
        /// <summary>
        /// The codes start at 1; 0 is no valid payment type.
        /// </summary>
        WEIXIN = 1,//微信支付
        ALIPAY = 2,//支付宝支付
        BANKCARDPAY = 3,//网银支付
        PEERPAY = 4,//担保交易支付
        CODPAY = 5,//货到付款
        BAIDUPAY = 6,//百度钱包
        PRESENTTAKE = 7,//赠送提货卷
        COUPONPAY = 8,//优惠券
        /// <summary>
        /// The last code, 9, is the international consolidated payment.
        /// </summary>
        BULKPURCHASE = 9//国际版集货支付
    }

    /// <summary>
    /// 打印状态
    /// </summary>
    public enum PrintStateEnum
    {
        /// <summary>
        /// 全部
        /// </summary>
        All=-1,
        /// <summary>
        /// 已打印
        /// </summary>
        HadPrinted=1,
        /// <summary>
        /// 未打印
        /// </summary>
        WaitPrint=0
    }

    /// <summary>
    /// 快递公司代码枚举
    /// </summary>
    public enum LogisticsCompanyEnum
    {
        /// <summary>
        /// 顺丰
        /// </summary>
        SF = 10,

        /// <summary>
        /// EMS
        /// </summary>
        EMS = 1,

        /// <summary>
        /// 邮政平邮/小包
        /// </summary>
        EYB = 42,

        /// <summary>
        /// 中铁快运
        /// </summary>
        ZJS = 5,

        /// <summary>
        /// 圆通
        /// </summary>
        YTO = 3,

        /// <summary>
        /// 中通
        /// </summary>
        ZTO = 4,

        /// <summary>
        /// 汇通
        /// </summary>
        HTKY = 7,

        /// <summary>
        /// 优速
        /// </summary>
        UC = 33,

        /// <summary>
        /// 申通
        /// </summary>
        STO = 2,

        /// <summary>
        /// 天天
        /// </summary>
        TTKDEX = 6,

        /// <summary>
        /// 全峰
        /// </summary>
        QFKD = 38,

        /// <summary>
        /// 快捷
        /// </summary>
        FAST = 30,

        /// <summary>
        /// 邮政EMS经济快件
        /// </summary>
        POSTB = 52,

        /// <summary>
        /// 韵达
        /// </summary>
        YUNDA = 12,

        /// <summary>
        /// 德邦快递
        /// </summary>
        DBKD = 66
    }
}
