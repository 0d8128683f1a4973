/*
 * Holds shop, account, token and rate values as a mutable bag built on ViewEntityBase, with no
 * behavior of its own. Every property reads and writes its private backing field directly. There
 * is no validation, trimming, conversion, change notification or link between fields, so any value
 * passed in is kept exactly as given. A new instance starts with the language defaults: false for
 * bools, 0 for numbers, null for strings, the Image and the nullable decimals, and
 * DateTime.MinValue for dates. Callers decide when fields are filled and which combinations make
 * sense.
 */
using System;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.ViewEntity
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one runs ViewEntityBase's
    /// constructor and leaves every field here at its default until a property is set, for example
    /// through an object initializer.
    /// </summary>
    public class ShopViewEntity : ViewEntityBase
    {
        # region 变量属性
        /// <summary>
        /// The flags are plain per-instance values; setting IsDefault or IsMall on one entity
        /// changes nothing on any other, so any rule across several shops has to be kept by the
        /// code that assigns them.
        /// </summary>
        private bool hasExpiryInfo;
        /// <summary>
        /// 是否有过期说明
        /// </summary>
        public bool HasExpiryInfo
        {
            get { return hasExpiryInfo; }
            set { hasExpiryInfo = value; }
        }
        private bool isMall;
        /// <summary>
        /// 是否商城
        /// </summary>
        public bool IsMall
        {
            get { return isMall; }
            set { isMall = value; }
        }
        private bool isDefault;
        /// <summary>
        /// 是否默认
        /// </summary>
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
        private int shopId;
        /// <summary>
        /// 店铺表唯一标识
        /// </summary>
        public int ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        private long userId;
        /// <summary>
        /// 卖家id
        /// </summary>
        public long UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        /// <summary>
        /// UseApi is an int rather than a bool, so the setter accepts any integer, negatives
        /// included; which values count as on or off is decided outside this class.
        /// </summary>
        private int useApi;
        /// <summary>
        /// 是否使用api
        /// </summary>
        public int UseApi
        {
            get { return useApi; }
            set { useApi = value; }
        }
        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// String fields start as null, not as an empty string, so code that calls methods on
        /// ShopName or concatenates it must handle an instance that was never filled.
        /// </summary>
        private string shopName;
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        /// <summary>
        /// AuthCode, AppKey, AppSecret, AwsSecret and SsPwd hold whatever string is assigned; the
        /// getters return them unchanged, so anything that prints or serializes this object outputs
        /// those values as they are.
        /// </summary>
        private string authCode;
        /// <summary>
        /// 授权码
        /// </summary>
        public string AuthCode
        {
            get { return authCode; }
            set { authCode = value; }
        }
        private string acount;
        /// <summary>
        /// 账号
        /// </summary>
        public string Acount
        {
            get { return acount; }
            set { acount = value; }
        }
        private string appKey;
        /// <summary>
        /// appkey
        /// </summary>
        public string AppKey
        {
            get { return appKey; }
            set { appKey = value; }
        }
        private string appSecret;
        public string AppSecret
        {
            get { return appSecret; }
            set { appSecret = value; }
        }
        private string awsSecret;
        /// <summary>
        /// secretkey
        /// </summary>
        public string AwsSecret
        {
            get { return awsSecret; }
            set { awsSecret = value; }
        }
        /// <summary>
        /// SysId, SysName and SysImg are set independently; changing SysId does not refresh the
        /// name or the icon.
        /// </summary>
        private int sysId;
        /// <summary>
        /// 电商平台ID
        /// </summary>
        public int SysId
        {
            get { return sysId; }
            set { sysId = value; }
        }
        /// <summary>
        /// The setter stores only a reference to the Image; the entity neither clones nor disposes
        /// it, so the creator keeps charge of its lifetime, and entities given the same image share
        /// one object.
        /// </summary>
        private System.Drawing.Image sysImg;
        /// <summary>
        /// 系统图标
        /// </summary>
        public System.Drawing.Image SysImg
        {
            get { return sysImg; }
            set { sysImg = value; }
        }
        private string sysName;
        /// <summary>
        /// 系统名称
        /// </summary>
        public string SysName
        {
            get { return sysName; }
            set { sysName = value; }
        }
        private string ssUserName;
        /// <summary>
        /// 卖家账号
        /// </summary>
        public string SsUserName
        {
            get { return ssUserName; }
            set { ssUserName = value; }
        }
        private string ssSequence;
        public string SsSequence
        {
            get { return ssSequence; }
            set { ssSequence = value; }
        }
        private string ssPwd;
        /// <summary>
        /// 登录密码
        /// </summary>
        public string SsPwd
        {
            get { return ssPwd; }
            set { ssPwd = value; }
        }
        private string stateInfo;
        /// <summary>
        /// 当前状态
        /// </summary>
        public string StateInfo
        {
            get { return stateInfo; }
            set { stateInfo = value; }
        }
        /// <summary>
        /// ErrCode is a plain int with no increment or reset here; any counting happens in the code
        /// that assigns it, and it can hold any int value.
        /// </summary>
        private int errCode;
        /// <summary>
        /// 错误次数
        /// </summary>
        public int ErrCode
        {
            get { return errCode; }
            set { errCode = value; }
        }
        /// <summary>
        /// OrderVer as text and OrderVerNum as an int are separate fields; setting one does not
        /// update the other.
        /// </summary>
        private string orderVer;
        public string OrderVer
        {
            get { return orderVer; }
            set { orderVer = value; }
        }
        private int orderVerNum;
        public int OrderVerNum
        {
            get { return orderVerNum; }
            set { orderVerNum = value; }
        }

        private int orderState;
        public int OrderState
        {
            get { return orderState; }
            set { orderState = value; }
        }
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue rather than null, so a check for whether a
        /// deadline was loaded has to compare against that value; the DateTimeKind is whatever the
        /// assigned value carried.
        /// </summary>
        private DateTime orderDeadLine;
        public DateTime OrderDeadLine
        {
            get { return orderDeadLine; }
            set { orderDeadLine = value; }
        }

        /// <summary>
        /// Despite the expires_in naming, these hold DateTime values, not durations; nothing here
        /// converts a number of seconds into a point in time.
        /// </summary>
        private DateTime r2_expires_in;
        public DateTime R2_expires_in
        {
            get { return r2_expires_in; }
            set { r2_expires_in = value; }
        }
        private DateTime w2_expires_in;
        public DateTime W2_expires_in
        {
            get { return w2_expires_in; }
            set { w2_expires_in = value; }
        }
        /// <summary>
        /// These properties are declared with lowercase names, so any name-based lookup such as
        /// reflection has to use that exact casing.
        /// </summary>
        private string _codeToken;
        public string codeToken
        {
            get { return _codeToken; }
            set { _codeToken = value; }
        }
        private string _code;
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _mobileCode;
        public string MobileCode
        {
            get { return _mobileCode; }
            set { _mobileCode = value; }
        }
        private string _mobile;
        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        private string _loginName;
        public string loginName
        {
            get { return _loginName; }
            set { _loginName = value; }
        }

        /// <summary>
        /// ShopSort is a string, so sorting on it compares text: under ordinal comparison "10"
        /// comes before "9".
        /// </summary>
        private string shopSort;
        public string ShopSort
        {
            get { return shopSort; }
            set { shopSort = value; }
        }
        private int processId;
        public int ProcessId
        {
            get { return processId; }
            set { processId = value; }
        }
        private string processName;
        public string ProcessName
        {
            get { return processName; }
            set { processName = value; }
        }
        /// <summary>
        /// IsLast is a stored flag, not computed from a list position, so it keeps its last
        /// assigned value even if the surrounding collection changes.
        /// </summary>
        private bool isLast;
        public bool IsLast
        {
            get { return isLast; }
            set { isLast = value; }
        }
        private int assignState;
        public int AssignState
        {
            get { return assignState; }
            set { assignState = value; }
        }
        private string shopShowUrl;
        public string ShopShowUrl
        {
            get { return shopShowUrl; }
            set { shopShowUrl = value; }
        }
        /// <summary>
        /// CrtDate is not stamped when the object is created; it stays DateTime.MinValue until
        /// assigned.
        /// </summary>
        private DateTime crtDate;
        public DateTime CrtDate
        {
            get { return crtDate; }
            set { crtDate = value; }
        }

        /// <summary>
        /// ShopeeShopId is a string while ShopId is an int; neither is derived from the other.
        /// </summary>
        private string shopeeShopId;
        /// <summary>
        /// shopee商城
        /// </summary>
        public string ShopeeShopId
        {
            get { return shopeeShopId; }
            set { shopeeShopId = value; }
        }
        private string shopeeShopName;

        public string ShopeeShopName
        {
            get { return shopeeShopName; }
            set { shopeeShopName = value; }
        }
        /// <summary>
        /// Is_cnsc, Is_cb and Is_sip are separate bools with no rule between them, so any
        /// combination, including all true, can be stored.
        /// </summary>
        private bool is_cnsc;

        public bool Is_cnsc
        {
            get { return is_cnsc; }
            set { is_cnsc = value; }
        }

        private bool is_cb;

        /// <summary>
        /// 是否跨境
        /// </summary>
        public bool Is_cb
        {
            get { return is_cb; }
            set { is_cb = value; }
        }

        private bool is_sip;

        public bool Is_sip
        {
            get { return is_sip; }
            set { is_sip = value; }
        }
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        private string region;

        public string Region
        {
            get { return region; }
            set { region = value; }
        }

        private string currency;

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }
        private string merchant_name;

        public string Merchant_name
        {
            get { return merchant_name; }
            set { merchant_name = value; }
        }
        /// <summary>
        /// The shop tokens are kept apart from codeToken, and R2_expires_in_shop is not touched
        /// when Access_token_shop changes, so assigning a new token leaves the old expiry in place
        /// until it is set as well.
        /// </summary>
        private string access_token_shop;

        public string Access_token_shop
        {
            get { return access_token_shop; }
            set { access_token_shop = value; }
        }
        private string refresh_token_shop;

        public string Refresh_token_shop
        {
            get { return refresh_token_shop; }
            set { refresh_token_shop = value; }
        }

        private DateTime r2_expires_in_shop;

        public DateTime R2_expires_in_shop
        {
            get { return r2_expires_in_shop; }
            set { r2_expires_in_shop = value; }
        }

        private string siteCurrent;

        public string SiteCurrent
        {
            get { return siteCurrent; }
            set { siteCurrent = value; }
        }
        /// <summary>
        /// The four rates are decimal?, so null means not set and is distinct from 0; lifted
        /// arithmetic carries null through, e.g. 100m * ExchangeRate gives null while the rate is
        /// unset and 650m when it is 6.5m.
        /// </summary>
        private decimal? exchangeRate;

        public decimal? ExchangeRate
        {
            get { return exchangeRate; }
            set { exchangeRate = value; }
        }
        private decimal? commissionRate;

        public decimal? CommissionRate
        {
            get { return commissionRate; }
            set { commissionRate = value; }
        }

        private decimal? adjustmentRate;

        public decimal? AdjustmentRate
        {
            get { return adjustmentRate; }
            set { adjustmentRate = value; }
        }
        private decimal? serviceRate;

        public decimal? ServiceRate
        {
            get { return serviceRate; }
            set { serviceRate = value; }
        }
        # endregion
    }
}
