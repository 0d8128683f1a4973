/*
 * Most classes here only hold data in public get/set properties, with no logic, and are nested to
 * mirror an incoming product payload: JSONTB to TB_Data to TB_Item, JSONGoodsALi with its image
 * and sale info, JSONGoodsPDD down through store and initDataObj to goods, JSONGoods1688 to a
 * paged list, and AliExpressEntity with its modules. Two classes, Sp_discount and Sp_FailLocalPic,
 * extend Renrafen.CommonUtil.BaseEntity. They keep no backing field per column: each property
 * reads and writes a named slot in one EntityCustom built in the constructor, and reads convert
 * through DataConvert. Sp_discount also clones itself, joins one column's values across a list,
 * and builds a list from a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Shopee.ZhuliItem.DbEntity
{
    #region TB
    /// <summary>
    /// A name/value pair, both strings; TB_Data.ApiStack holds a list of them.
    /// </summary>
    public class TB_apiStackItem
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Every value is a string, counts included, so CommentCount or Favcount must be parsed before
    /// any arithmetic.
    /// </summary>
    public class TB_Item
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemId { get; set; }
        /// <summary>
        /// 商品主标题
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 主标题的副标题
        /// </summary>
        public string Subtitle { get; set; }
        /// <summary>
        /// 商品大图列表
        /// </summary>
        public List<string> Images { get; set; }
        /// <summary>
        /// 目标子分类ID
        /// </summary>
        public string CategoryId { get; set; }
        /// <summary>
        /// 目标根分类ID
        /// </summary>
        public string RootCategoryId { get; set; }
        /// <summary>
        /// 目标品牌ID
        /// </summary>
        public string BrandValueId { get; set; }
        /// <summary>
        /// Kept as one raw string; nothing in this class splits it into separate SKUs.
        /// </summary>
        public string SkuText { get; set; }
        /// <summary>
        /// 批发选项价格列表
        /// </summary>
        public List<string> CountMultiple { get; set; }
        /// <summary>
        /// 商品评论量
        /// </summary>
        public string CommentCount { get; set; }
        /// <summary>
        /// 商品被关注总数
        /// </summary>
        public string Favcount { get; set; }
        /// <summary>
        /// 淘宝商品详情
        /// </summary>
        public string TaobaoDescUrl { get; set; }
        /// <summary>
        /// 天猫商品详情
        /// </summary>
        public string TmallDescUrl { get; set; }
        /// <summary>
        /// Taobao Pc端详情
        /// </summary>
        public string TaobaoPcDescUrl { get; set; }
        /// <summary>
        /// Taobao OpenDecoration  装修后的详情 
        /// </summary>
        public string OpenDecoration { get; set; }
        /// <summary>
        /// H5 零售模块装修描述
        /// </summary>
        public string H5moduleDescUrl { get; set; }
        /// <summary>
        /// 部分详情含有
        /// </summary>
        public string ModuleDescUrl { get; set; }
        /// <summary>
        /// 装修商家详情
        /// </summary>
        public string CartUrl { get; set; }    
    }
    /// <summary>
    /// Groups the PropsCut string, the ApiStack pairs and the single Item; each stays null until it
    /// is assigned.
    /// </summary>
    public class TB_Data
    {
        /// <summary>
        /// 给构造器使用的属性，能关联达到产品需求的最终属性集
        /// </summary>
        public string PropsCut { get; set; }
        public List<TB_apiStackItem> ApiStack { get; set; }
        public TB_Item Item { get; set; }
    }

    /// <summary>
    /// The outer level: Api and V are strings, and the product itself sits under Data.Item.
    /// </summary>
    public class JSONTB
    {
        public string Api { get; set;}
        public string V { get; set; }
        public TB_Data Data { get; set; }
    }

    #endregion

    /// <summary>
    /// One tier of a stepped price. Both fields are strings, so sorting tiers or comparing a
    /// quantity against StartQuantity needs parsing first.
    /// </summary>
    public class ALi_Three_PriceRangesItem
    {
        /// <summary>
        /// 价格区间起始量
        /// </summary>
        public string StartQuantity { get; set; }
        /// <summary>
        /// 價格
        /// </summary>
        public string Price { get; set; }
    }

    /// <summary>
    /// Sale terms. Every field is a string except PriceRanges, which holds the tiers in the order
    /// they were filled.
    /// </summary>
    public class ALi_SaleInfo
    {
        public string SupportOnlineTrade { get; set; }
        public string MixWholeSale { get; set; }
        public string SaleType { get; set; }
        public string PriceAuth { get; set; }
        /// <summary>
        /// 价格区间（阶梯价格）
        /// </summary>
        public List<ALi_Three_PriceRangesItem> PriceRanges { get; set; }
        /// <summary>
        /// A string, not a number, like the other quantities in this class.
        /// </summary>
        public string AmountOnSale { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// 最小订量
        /// </summary>
        public string MinOrderQuantity { get; set; }
        /// <summary>
        /// 产品件数
        /// </summary>
        public string BatchNumber { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public string Retailprice { get; set; }
        /// <summary>
        /// 税额
        /// </summary>
        public string Tax { get; set; }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Sellunit { get; set; }
        /// <summary>
        /// 运费组成方式
        /// </summary>
        public string QuoteType { get; set; }
    }
    /// <summary>
    /// Wraps the image list in its own object, so JSONGoodsALi.Image can be null even when images
    /// exist elsewhere.
    /// </summary>
    public class ALi_Image
    {
        /// <summary>
        /// 产品详情图片
        /// </summary>
        public List<string> Images { get; set; }
    }
    /// <summary>
    /// The outer product object. Images and sale terms sit one level down, in Image and SaleInfo;
    /// the other fields are flat strings.
    /// </summary>
    public class JSONGoodsALi
    {
        public ALi_Image Image { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductID { get; set; }
        /// <summary>
        /// A raw string with no value set defined here.
        /// </summary>
        public string ProductType { get; set; }
        /// <summary>
        /// 产品类目
        /// </summary>
        public string CategoryID { get; set; }
        /// <summary>
        /// 00 新建并发布的产品
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Subject { get; set; }
        /// <summary>
        /// 简述信息
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 语言
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// 有效期
        /// </summary>
        public string PeriodOfValidity { get; set; }
        /// <summary>
        /// Both this and PictureAuth are plain strings, read as they arrive.
        /// </summary>
        public string BizType { get; set; }
        public string PictureAuth { get; set; }
        /// <summary>
        /// Reach the price tiers through SaleInfo.PriceRanges; SaleInfo itself may be null.
        /// </summary>
        public ALi_SaleInfo SaleInfo { get; set; }
        /// <summary>
        /// 供应商用户ID
        /// </summary>
        public string SupplierUserId { get; set; }
        /// <summary>
        /// 质量等查信息
        /// </summary>
        public string QualityLevel { get; set; }
        /// <summary>
        /// 供应商登陆ID
        /// </summary>
        public string SupplierLoginId { get; set; }
        /// <summary>
        /// 目标类目名称
        /// </summary>
        public string CategoryName { get; set; }
        /// <summary>
        /// 视频地址
        /// </summary>
        public string MainVedio { get; set; }
    }
    #region
    /// <summary>
    /// Root of a four-level chain. Reading a goods field means walking store, initDataObj and
    /// goods, and any link left unassigned is null.
    /// </summary>
    public class JSONGoodsPDD
    {
        public Store store { get; set; }

    }
    /// <summary>
    /// A middle link that only carries initDataObj.
    /// </summary>
    public class Store
    {
        public InitDataObj initDataObj { get; set; }

    }
    /// <summary>
    /// A middle link that only carries goods.
    /// </summary>
    public class InitDataObj
    {
        public Goods goods { get; set; }

    }
    /// <summary>
    /// All fields are strings, including prices, weights and times, so any numeric or time
    /// comparison needs the caller to parse them.
    /// </summary>
    public class Goods
    {
        public string sideSalesTip { get; set; }
        /// <summary>
        /// The max/min normal and group prices hold the bounds of a price range, apart from the
        /// single-value price fields further down.
        /// </summary>
        public string maxNormalPrice { get; set; }
        public string minNormalPrice { get; set; }
        public string maxGroupPrice { get; set; }
        public string minGroupPrice { get; set; }
        public string serverTime { get; set; }
        public string serverTimeTen { get; set; }
        public string catID { get; set; }
        public string country { get; set; }
        public string goodsID { get; set; }
        public string brandId { get; set; }
        public string goodsName { get; set; }
        public string shareDesc { get; set; }
        public string goodsType { get; set; }
        public string hasLocalGroup { get; set; }
        public string bannerHeight { get; set; }
        public string mallID { get; set; }
        public string thumbUrl { get; set; }

        /// <summary>
        /// A second thumbnail string next to thumbUrl; neither is checked or resolved here.
        /// </summary>
        public string hdThumbUrl { get; set; }
        public string price { get; set; }
        public string normalPrice { get; set; }
        public string groupPrice { get; set; }
        public string oldGroupPrice { get; set; }
        public string marketPrice { get; set; }
        public string weight { get; set; }
        public string previewPriority { get; set; }
        /// <summary>
        /// startTime and endTime are raw strings with no format enforced here.
        /// </summary>
        public string startTime { get; set; }
        public string endTime { get; set; }
        public string staticLimitQuantity { get; set; }
        public string attribute { get; set; }
        public string skuID { get; set; }
        public string skuExpansionPrice { get; set; }
    }
    #endregion

    #region
    /// <summary>
    /// One entry of Data1688.datalist. Like most payload classes here it keeps every field as a
    /// string.
    /// </summary>
    public class DatalistItem1688
    {
        /// <summary>
        /// offerid
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// Kept alongside id; the two are separate properties and nothing here keeps them in sync.
        /// </summary>
        public string offerId { get; set; }
        public string sellerId { get; set; }
        public string title { get; set; }
        public string imgUrl { get; set; }
        public string price { get; set; }
        public string unit { get; set; }
        public string saleQuantity { get; set; }

        public string categoryId { get; set; }
        public string quantityBegin { get; set; }
        /// <summary>
        /// The flag fields are stored as the raw strings they arrive as, not as booleans.
        /// </summary>
        public string slsjFlag { get; set; }
        public string sdrzFlag { get; set; }
        public string jkhyFlag { get; set; }
        public string yjdfFlag { get; set; }
        public string yhqFlag { get; set; }
        public string yhqDiscountFee { get; set; }
        public string fenxiaoPrice { get; set; }
        public string channelPrice { get; set; }
        public string phSaleQuantity { get; set; }
        public string phQuantity { get; set; }
        public string score { get; set; }
        public string offerTags { get; set; }
        public string enable { get; set; }
        public string baseOrder { get; set; }
        public string followFlag { get; set; }
        public string modifyDate { get; set; }
    }
    
    /// <summary>
    /// A page of results. total and pages are ints, while current and size are strings, so page
    /// arithmetic needs parsing on two of the four.
    /// </summary>
    public class Data1688
    {
        public int total { get; set; }
        public string current { get; set; }
        public int pages { get; set; }
        public string size { get; set; }
        /// <summary>
        /// The entries of this page; null when no list was assigned.
        /// </summary>
        public List<DatalistItem1688> datalist { get; set; }
    }
    
    /// <summary>
    /// Envelope with an int code, a message string and the page under data.
    /// </summary>
    public class JSONGoods1688
    {
        public int code { get; set; }
        public string msg { get; set; }
        public Data1688 data { get; set; }
    }
    #endregion

    /// <summary>
    /// Table-backed entity. The typed properties wrap slots of one EntityCustom, keyed by names
    /// such as "discount_id".
    /// </summary>
    public class Sp_discount : Renrafen.CommonUtil.BaseEntity
    {
        /// <summary>
        /// 实体信息自定义
        /// </summary>
        private Renrafen.CommonUtil.EntityCustom entityCus = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public Sp_discount()
        {
            // The only storage this entity has is created here with the name "sp_discount". A new
            // instance therefore starts with no slot set.
            this.entityCus = new Renrafen.CommonUtil.EntityCustom("sp_discount");
        }

        /// <summary>
        /// 获取实体信息自定义的内部实现类
        /// </summary>
        public override Renrafen.CommonUtil.EntityCustom EntityCustom
        {
            // Returns the field itself, not a copy, so callers such as ConnectValuesWithChar and
            // TransDataTableToEntityList work on this entity's live slots.
            get
            {
                return this.entityCus;
            }
        }

        #region 属性

        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            get
            {
                // Whatever the slot holds, whether set through the property or loaded from a
                // DataTable, passes through DataConvert.ToInt on every read.
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["id"]);
            }
            set
            {
                // Writes the value under the key "id". That key must match the column name for
                // rows loaded through TransDataTableToEntityList to show up here.
                this.entityCus["id"] = value;
            }
        }

        /// <summary>
        /// discount_id
        /// </summary>
        public long Discount_id
        {
            get
            {
                // Read as long, unlike Id and Shopid, which are read as int.
                return Renrafen.CommonUtil.DataConvert.ToLong(this.entityCus["discount_id"]);
            }
            set
            {
                this.entityCus["discount_id"] = value;
            }
        }

        /// <summary>
        /// discount_name
        /// </summary>
        public string Discount_name
        {
            get
            {
                return Renrafen.CommonUtil.DataConvert.ToString(this.entityCus["discount_name"]);
            }
            set
            {
                // The string is stored as given; any conversion happens only on read.
                this.entityCus["discount_name"] = value;
            }
        }

        /// <summary>
        ///discount_rate
        /// </summary>
        public int Discount_rate
        {
            get
            {
                // Read as an int. The slot holds whatever was stored or loaded, so a decimal
                // column value is still passed to ToInt.
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["discount_rate"]);
            }
            set
            {
                this.entityCus["discount_rate"] = value;
            }
        }

        /// <summary>
        ///discount_num
        /// </summary>
        public int Discount_num
        {
            get
            {
                // An integer count, converted on every read like the other int properties.
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["discount_num"]);
            }
            set
            {
                this.entityCus["discount_num"] = value;
            }
        }

        /// <summary>
        ///status
        /// </summary>
        public string Status
        {
            get
            {
                // A free string; this class does not restrict which values it takes.
                return Renrafen.CommonUtil.DataConvert.ToString(this.entityCus["status"]);
            }
            set
            {
                this.entityCus["status"] = value;
            }
        }

        /// <summary>
        ///shopid
        /// </summary>
        public int Shopid
        {
            get
            {
                // The key is all lower case, "shopid". A DataTable column must carry that exact
                // name to reach this property through TransDataTableToEntityList.
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["shopid"]);
            }
            set
            {
                this.entityCus["shopid"] = value;
            }
        }

        /// <summary>
        ///start_time
        /// </summary>
        public string Start_time
        {
            get
            {
                // Times are kept and returned as strings; nothing here parses or checks them as
                // dates.
                return Renrafen.CommonUtil.DataConvert.ToString(this.entityCus["start_time"]);
            }
            set
            {
                this.entityCus["start_time"] = value;
            }
        }
        
        /// <summary>
        ///end_time
        /// </summary>
        public string End_time
        {
            get
            {
                // Read like Start_time; nothing here checks that End_time comes after Start_time.
                return Renrafen.CommonUtil.DataConvert.ToString(this.entityCus["end_time"]);
            }
            set
            {
                this.entityCus["end_time"] = value;
            }
        }

        #endregion



        #region Method

        /// <summary>
        /// 克隆一个相同信息的新对象
        /// </summary>
        public Sp_discount Clone()
        {
            // The constructor builds an empty EntityCustom first, which the next line replaces
            // with the copy taken from this entity.
            Sp_discount ew = new Sp_discount();
            // The copy is made by EntityCustom.Clone, so how deep it goes depends on that method.
            ew.entityCus = this.entityCus.Clone();
            return ew;
        }

        /// <summary>
        /// 用指定连接符拼接实体列表的某列值
        /// </summary>
        public static string ConnectValuesWithChar(IList<Sp_discount> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
        {
            // A null list and an empty list both return null, not an empty string. Callers must
            // handle null before using the result.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            // Collects each entity's slot object in list order, so the joined values come out in
            // the same order as the list.
            IList<Renrafen.CommonUtil.EntityCustom> cusList = new List<Renrafen.CommonUtil.EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                cusList.Add(list[i].EntityCustom);
            }
            // fieldName goes straight to the utility along with the raw slot objects, so it names
            // what is looked up in those slots, not the C# property name.
            return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(cusList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 用默认的连接符（逗号）拼接实体列表的某列值
        /// </summary>
        public static string ConnectValuesWithChar(IList<Sp_discount> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
        {
            // Same as the five-argument overload with a comma. For example, (list, "discount_id",
            // wrap, true) becomes (list, "discount_id", ',', wrap, true).
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 把数据表转换成实体列表信息
        /// </summary>
        public static IList<Sp_discount> TransDataTableToEntityList(DataTable dt)
        {
            // Zero rows give an empty list, not null. A null dt throws NullReferenceException when
            // dt.Rows is read.
            IList<Sp_discount> ls = new List<Sp_discount>();
            Sp_discount ob = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A new entity for each row, so no two rows share slot storage.
                ob = new Sp_discount();
                // Copies every column by its ColumnName, including columns that have no matching
                // property. A row with columns id and discount_rate fills only those two slots;
                // the rest stay unset.
                foreach (DataColumn dc in dt.Columns)
                {
                    ob.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                // Rows are added in table order, so list index i matches dt.Rows[i].
                ls.Add(ob);
            }
            return ls;
        }

        #endregion
    }
    /// <summary>
    /// Same slot-backed pattern as Sp_discount, built on "sp_FailLocalPic", with four slots: id,
    /// itemId, imgUrl and shopId. It has no clone, join or DataTable helpers.
    /// </summary>
    public class Sp_FailLocalPic : Renrafen.CommonUtil.BaseEntity
    {

        #region Model
        private Renrafen.CommonUtil.EntityCustom entityCus = null;

        public Sp_FailLocalPic()
        {
            // Creates the storage that the four properties below read and write.
            this.entityCus = new Renrafen.CommonUtil.EntityCustom("sp_FailLocalPic");
        }

        public override Renrafen.CommonUtil.EntityCustom EntityCustom
        {
            get
            {
                // Exposes the live slot object, not a copy.
                return this.entityCus;

            }
        }

        public int Id
        {
            set
            {
                this.entityCus["id"] = value;

            }

            get
            {
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["id"]);
            }
        }
        public int ItemId
        {
            set
            {
                // The key is spelled "itemId", with a capital I. Keys here are spelled differently
                // from Sp_discount's lower-case keys, so each must match its own columns.
                this.entityCus["itemId"] = value;

            }

            get
            {
                // Converted with ToInt on each read.
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["itemId"]);
            }
        }
        public string ImgUrl
        {
            set
            {
                this.entityCus["imgUrl"] = value;

            }

            get
            {
                // Returned through DataConvert.ToString and not checked as a URL.
                return Renrafen.CommonUtil.DataConvert.ToString(this.entityCus["imgUrl"]);
            }
        }
        public int ShopId
        {
            set
            {
                // The key is "shopId", while Sp_discount uses "shopid".
                this.entityCus["shopId"] = value;

            }

            get
            {
                return Renrafen.CommonUtil.DataConvert.ToInt(this.entityCus["shopId"]);
            }
        }
        #endregion Model

    }
    #region AliExpress

    /// <summary>
    /// Groups the product's section modules. Each module is a separate object that stays null
    /// unless assigned.
    /// </summary>
    public class AliExpressEntity
    {
        public storeModule storeModule { get; set; }
        public pageModule pageModule { get; set; }
        public imageModule imageModule { get; set; }
        public skuModule skuModule { get; set; }
        public priceModule priceModule { get; set; }
        public titleModule titleModule { get; set; }
        public descriptionModule descriptionModule { get; set; }
    }
    /// <summary>
    /// Has no members, so an instance holds no data.
    /// </summary>
    public class Features_storeModule
    {

    }
    public class descriptionModule
    {
        public string descriptionUrl { get; set; }
    }

    public class titleModule
    {
        public string subject { get; set; }
    }

    /// <summary>
    /// Store details. Counts and ids are longs, while flags such as followed or topRatedSeller stay
    /// strings.
    /// </summary>
    public class storeModule
    {
        public long companyId { get; set; }
        public string countryCompleteName { get; set; }
        public string detailPageUrl { get; set; }
        public string esRetailOrConsignment { get; set; }
        public Features_storeModule features { get; set; }
        public string feedbackMessageServer { get; set; }
        public string feedbackServer { get; set; }
        public string followed { get; set; }
        /// <summary>
        /// The count fields are long, so a large value does not overflow an int.
        /// </summary>
        public long followingNumber { get; set; }
        public string hasStore { get; set; }
        public string hasStoreHeader { get; set; }
        public string hideCustomerService { get; set; }
        public I18nMap_storeModule i18nMap { get; set; }
        public long id { get; set; }
        public string name { get; set; }
        public string openTime { get; set; }
        public long openedYear { get; set; }
        public long positiveNum { get; set; }
        /// <summary>
        /// A string, unlike positiveNum, so it cannot be used as a number without parsing.
        /// </summary>
        public string positiveRate { get; set; }
        public long productId { get; set; }
        public long sellerAdminSeq { get; set; }
        public string sessionId { get; set; }
        public string siteType { get; set; }
        public string storeName { get; set; }
        /// <summary>
        /// 品牌方客服
        /// </summary>
        public long storeNum { get; set; }
        /// <summary>
        /// 店铺地址
        /// </summary>
        public string storeURL { get; set; }
        /// <summary>
        /// 企业介绍
        /// </summary>
        public string topBrandDescURL { get; set; }
        public string topRatedSeller { get; set; }
    }
    /// <summary>
    /// Empty, so pageModule.features carries no data.
    /// </summary>
    public class Features_pageModule
    {
    }

    /// <summary>
    /// Empty. pageModule.i18nMap is typed I18nMap_storeModule rather than this class.
    /// </summary>
    public class I18nMap_pageModule
    {
    }
    /// <summary>
    /// 多语言支持
    /// </summary>
    public class MultiLanguageUrlListItem
    {
        /// <summary>
        /// Pairs a language string with its URL; pageModule.multiLanguageUrlList holds a list of
        /// them.
        /// </summary>
        public string language { get; set; }
        public string languageUrl { get; set; }
    }
    /// <summary>
    /// Page details. Apart from the long ids and the language list, everything here is a string.
    /// </summary>
    public class pageModule
    {
        /// <summary>
        /// 速卖通
        /// </summary>
        public string aeOrderFrom { get; set; }
        public string aerSelfOperation { get; set; }
        public string boutiqueSeller { get; set; }
        public string complaintUrl { get; set; }
        public string description { get; set; }
        public Features_pageModule features { get; set; }
        public I18nMap_storeModule i18nMap { get; set; }
        /// <summary>
        /// Both id and productId are long, like their counterparts in storeModule.
        /// </summary>
        public long id { get; set; }
        public string imagePath { get; set; }
        /// <summary>
        /// 速卖通旧版 
        /// </summary>
        public string itemDetailUrl { get; set; }
        public string keywords { get; set; }
        public string kidBaby { get; set; }
        public string mSiteUrl { get; set; }
        /// <summary>
        /// The list stays null unless assigned, so check it before iterating.
        /// </summary>
        public List<MultiLanguageUrlListItem> multiLanguageUrlList { get; set; }
        public string name { get; set; }
        public string ogDescription { get; set; }
        public string ogTitle { get; set; }
        public string ogurl { get; set; }
        /// <summary>
        /// Stored next to itemDetailUrl as a separate string; nothing links the two.
        /// </summary>
        public string oldItemDetailUrl { get; set; }
        public string plazaElectronicSeller { get; set; }
        public long productId { get; set; }
        public string ruSelfOperation { get; set; }
        public string showPlazaHeader { get; set; }
        public string siteType { get; set; }
        public string spanishPlaza { get; set; }
        public string title { get; set; }
    }
    /// <summary>
    /// Two independent image lists, imagePathList and summImagePathList. Nothing here requires them
    /// to have the same length or order.
    /// </summary>
    public class imageModule
    {
        public long id { get; set; }
        public List<string> imagePathList { get; set; }
        public string name { get; set; }
        public List<string> summImagePathList { get; set; }
    }
    #endregion
}
