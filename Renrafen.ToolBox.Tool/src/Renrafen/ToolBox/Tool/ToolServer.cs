/*
 * Holds the services every tool shares: data stores, platform API clients, a table of database
 * connection strings keyed by tool code, and a hidden label used as a UI-thread target. All state
 * lives in static fields, so every caller sees one set of instances. The host calls Initial first,
 * because it replaces the services, rebuilds the connection-string table and creates the label.
 * After that, the property setters can swap single services. MainCode, ToolBoxIcon and GetSysImg
 * read configuration and embedded resources without touching that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;

namespace Renrafen.ToolBox.Tool
{
    public static class ToolServer
    {
        #region 静态字段
        /// <summary>
        /// 升级的db数据
        /// </summary>
        static IUpgradeToolDb _upgradeToolDb = null;
        /// <summary>
        /// 基础数据
        /// </summary>
        static IBaseData _baseData;
        /// <summary>
        /// 用户自定义基础产品数据
        /// </summary>
        static IProductData _productData;
        /// <summary>
        /// 本地搬家店铺数据
        /// </summary>
        static IShopData _shopData;
        /// <summary>
        /// 本地平台配置数据
        /// </summary>
        static IConfigData _configData;
        /// <summary>
        /// 本地配置数据
        /// </summary>
        static ISysData _sysData;
        /// <summary>
        /// 搜支过程数据
        /// </summary>
        static IRenrafenData _renrafenData;
        /// <summary>
        /// 淘宝的API平台
        /// </summary>
        static IAPITaobao _taobao;
        /// <summary>
        /// 1688的API平台
        /// </summary>
        static IAPIAlibaba _alibaba;
        /// <summary>
        /// 拼多多的API平台
        /// </summary>
        static IAPIPDD _pdd;
        /// <summary>
        /// 虾皮的API平台
        /// </summary>
        static IAPIShopee _shopee;
        /// <summary>
        /// 切换界面时刷新数据事件
        /// 比如刷新会员等级，一旦发生会调用事件方法，从而达到调用其它类的方法
        /// </summary>
        static Label _labInvoke = null;
        /// <summary>
        /// Maps a tool code to its database connection string; keys use the default case-sensitive
        /// string comparison.
        /// </summary>
        static Dictionary<string, string> _didConnString = null;

        #endregion
        /// <summary>
        /// Creates the connection-string table up front so SetDdConnString and GetDbConnString work
        /// even before Initial, which later replaces it with a new, empty table.
        /// </summary>
        static ToolServer() {
            _upgradeToolDb = null;
            _labInvoke = null;
            _didConnString = null;
            _didConnString = new Dictionary<string, string>();
        }

        #region 公共属性
        public static string MainCode
        {
            get
            {
                try
                {
                    // The path is joined by plain concatenation with no separator added: the
                    // application directory, then the data_Dir value from Sys.Config (string.Empty
                    // passed as default), then a fixed file name.
                    string domain = AppConfig.CurrentDomainDirectory
                        + AppConfig.GetConfig("Sys.Config", "data_Dir", string.Empty)
                        + "data_version_file_name";

                    XmlConfigUtil xmlConfigUtil = new XmlConfigUtil(domain);
                    // Reads the mainToolCode entry and trims it; any exception on the way, such as
                    // a missing or unreadable file, falls through to the catch.
                    string config = xmlConfigUtil.GetXmlConfig("mainToolCode");
                    return DataConvert.ToString(config).Trim();
                }
                catch
                {
                    // Fallback code returned whenever reading the configuration throws.
                    return "tl001";
                }
            }
        }
        /// <summary>
        /// Replaces every service except the Alibaba client, which only its setter assigns, and
        /// resets UpgradeToolDb to null; calling it again discards all stored connection strings,
        /// so SetDdConnString must come after it.
        /// </summary>
        public static void Initial(IBaseData baseData, IProductData productData, IShopData shopData, IConfigData configData, ISysData sysData, IAPITaobao taobao, IRenrafenData renrafenData, IAPIPDD pdd, IAPIShopee shopee)
        {
            _baseData=baseData;
            _productData=productData;
            _shopData=shopData;
            _configData=configData;
            _sysData=sysData;
            _taobao=taobao;
            _renrafenData=renrafenData;
            _pdd=pdd;
            _shopee=shopee;
            _upgradeToolDb = null;
            _labInvoke=new Label();
            // Reading Handle forces the label's window handle to be created now, on the calling
            // thread, so Invoke and BeginInvoke on InvokeLabel can marshal work to that thread
            // even though the label is never shown.
            IntPtr p = _labInvoke.Handle;
            _didConnString = new Dictionary<string, string>();
        }
        /// <summary>
        /// Adds or overwrites the entry for toolCode; a null toolCode makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public static void SetDdConnString(string toolCode, string dbConnString)
        {
            _didConnString[toolCode] = dbConnString;
        }
        /// <summary>
        /// Returns string.Empty rather than null for an unknown code; after Initial and before any
        /// SetDdConnString, every code yields string.Empty.
        /// </summary>
        public static string GetDbConnString(string toolCode)
        {
            if (_didConnString.ContainsKey(toolCode))
            {
                return _didConnString[toolCode];
            }
            return string.Empty;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 切换界面时刷新数据事件接收控件
        /// 比如刷新会员等级，一旦发生会调用事件方法，从而达到调用其它类的方法
        /// </summary>
        public static Label InvokeLabel
        {
            get
            {
                return _labInvoke;
            }
        }
        public static Icon ToolBoxIcon
        {
            get
            {
                Icon icon = Properties.Resources.GetIconResource() as Icon;
                // Returns a clone so each caller gets its own Icon that it can dispose without
                // affecting the resource.
                return icon.Clone() as Icon;
            }
        }


        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="sysId">待获取图片的平台</param>
        /// <param name="isMall">是否商城</param>
        /// <returns></returns>
        public static Image GetSysImg(int sysId, bool isMall)
        {
            // Only sysId 1 and 2 consult isMall; each other listed id maps to one image, and any
            // unlisted id, such as 0 or 3, gets resource 08. For example GetSysImg(2, true)
            // returns resource 09, the same as sysId 8.
            switch (sysId)
            {
                case -1:
                    return Properties.Resources.GetBitmapResource22();
                case 1:
                    {
                        if (isMall)
                        {
                            return Properties.Resources.GetBitmapResource12();
                        }
                        else
                        {
                            return Properties.Resources.GetBitmapResource04();
                        }
                    }
                case 2:
                    {
                        if (isMall)
                        {
                            return Properties.Resources.GetBitmapResource09();
                        }
                        else
                        {
                            return Properties.Resources.GetBitmapResource07();
                        }
                    }
                case 5:
                    return Properties.Resources.GetBitmapResource15();
                case 7:
                    return Properties.Resources.GetBitmapResource02();
                case 8:
                    return Properties.Resources.GetBitmapResource09();
                case 9:
                    return Properties.Resources.GetBitmapResource05();
                case 10:
                    return Properties.Resources.GetBitmapResource16();
                case 11:
                    return Properties.Resources.GetBitmapResource11();
                case 12:
                    return Properties.Resources.GetBitmapResource10();
                case 13:
                    return Properties.Resources.GetBitmapResource03();
                case 15:
                    return Properties.Resources.GetBitmapResource21();
                case 18:
                    return Properties.Resources.GetBitmapResource14();
                case 19:
                    return Properties.Resources.GetBitmapResource13();
                case 20:
                    return Properties.Resources.GetBitmapResource06();
                case 21:
                    return Properties.Resources.GetBitmapResource18();
                case 22:
                    return Properties.Resources.GetBitmapResource17();
                case 25:
                    return Properties.Resources.GetBitmapResource01();
                default:
                    return Properties.Resources.GetBitmapResource08();
            }
        }

        /// <summary>
        /// Treats the platform as non-mall, so sysId 1 yields resource 04 rather than 12.
        /// </summary>
        public static Image GetSysImg(int sysId)
        {
            return GetSysImg(sysId, false);
        }
        #endregion

        #region 公共属性实例
        /// <summary>
        /// Initial resets this to null, so it holds a value only after a caller assigns it here.
        /// </summary>
        public static IUpgradeToolDb UpgradeToolDb
        {
            get
            {
                return _upgradeToolDb;
            }
            set
            {
                _upgradeToolDb = value;
            }
        }
        /// <summary>
        /// These setters replace one service after Initial without touching the others; each read
        /// returns whatever was assigned last.
        /// </summary>
        public static IRenrafenData RenrafenData
        {
            get
            {
                return _renrafenData;
            }
            set
            {
                _renrafenData = value;
            }
        }
        public static IBaseData BaseData
        {
            get
            {
                return _baseData;
            }
            set
            {
                _baseData = value;
            }
        }
        public static IProductData ProductData
        {
            get
            {
                return _productData;
            }
            set
            {
                _productData = value;
            }
        }
        public static IShopData ShopData
        {
            get
            {
                return _shopData;
            }
            set
            {
                _shopData = value;
            }
        }
        public static IConfigData ConfigData
        {
            get
            {
                return _configData;
            }
            set
            {
                _configData = value;
            }
        }
        public static ISysData SysData
        {
            get
            {
                return _sysData;
            }
            set
            {
                _sysData = value;
            }
        }
        public static IAPITaobao Taobao
        {
            get
            {
                return _taobao;
            }
            set
            {
                _taobao = value;
            }
        }

        /// <summary>
        /// Initial never assigns this client, so it stays null until set through this property.
        /// </summary>
        public static IAPIAlibaba Alibaba
        {
            get
            {
                return _alibaba;
            }
            set
            {
                _alibaba = value;
            }
        }
        public static IAPIPDD Pdd
        {
            get
            {
                return _pdd;
            }
            set
            {
                _pdd = value;
            }
        }
        public static IAPIShopee Shopee
        {
            get
            {
                return _shopee;
            }
            set
            {
                _shopee = value;
            }
        }
        #endregion
    }
}
