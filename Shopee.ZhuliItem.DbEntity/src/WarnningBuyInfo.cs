/*
 * Holds product SKU and price data in plain classes, and row entities that keep their fields in a
 * keyed store. skuModule holds lists of ProductSKUPropertyListItem (each with
 * SkuPropertyValuesItem entries) and SkuPriceListItem (each with a SkuVal carrying SkuAmount and
 * SkuActivityAmount), while priceModule carries minimum and maximum amounts in four classes of the
 * same shape. The Bill_ classes derive from BaseEntity and keep every column value in one private
 * EntityCustom, which each constructor creates fresh. Their typed properties read values through
 * DataConvert and write raw values back under fixed lowercase keys. Each entity also offers Clone,
 * a pair of ConnectValuesWithChar overloads that gather EntityCustom objects for
 * ValuesConnectUtil, and TransDataTableToEntityList, which builds one entity per DataTable row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.CommonUtil;
using System.Data;

namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// 商品规格项
    /// </summary>
    public class SkuPropertyValuesItem
    {
        /// <summary>
        /// These are auto-properties with no initializers, so strings stay null and longs stay 0
        /// until assigned; an unset id cannot be told apart from a real 0.
        /// </summary>
        public string propertyValueDefinitionName { get; set; }
        public string propertyValueDisplayName { get; set; }
        public long propertyValueId { get; set; }
        /// <summary>
        /// propertyValueId and propertyValueIdLong are independent longs; nothing here keeps them
        /// equal or derives one from the other.
        /// </summary>
        public long propertyValueIdLong { get; set; }
        public string propertyValueName { get; set; }
        public string skuPropertyImagePath { get; set; }
        public string skuPropertyImageSummPath { get; set; }
        public string skuPropertyTips { get; set; }
        /// <summary>
        /// This is a plain long with no range check, and nothing in these classes sorts by it.
        /// </summary>
        public long skuPropertyValueShowOrder { get; set; }
        public string skuPropertyValueTips { get; set; }
    }

    /// <summary>
    /// 商品规格集合
    /// </summary>
    public class ProductSKUPropertyListItem
    {
        /// <summary>
        /// isShowTypeColor is a string, not a bool, so callers must compare it as text.
        /// </summary>
        public string isShowTypeColor { get; set; }
        public long order { get; set; }
        public string showType { get; set; }
        public string showTypeColor { get; set; }
        public long skuPropertyId { get; set; }
        public string skuPropertyName { get; set; }
        /// <summary>
        /// This list is null until assigned, not empty, so iterating it needs a null check first.
        /// </summary>
        public List<SkuPropertyValuesItem> skuPropertyValues { get; set; }
    }

    /// <summary>
    /// SKU价格属性
    /// </summary>
    public class SkuActivityAmount
    {
        /// <summary>
        /// SkuActivityAmount and SkuAmount have identical members but are distinct types, so one
        /// cannot be assigned where the other is expected without copying fields.
        /// </summary>
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        /// <summary>
        /// value is a double, so decimal amounts are not exact (0.1 + 0.2 is not 0.3).
        /// formatedAmount is a separate string that nothing here derives from value or keeps in
        /// step with it.
        /// </summary>
        public double value { get; set; }
    }
    /// <summary>
    /// SKU价格
    /// </summary>
    public class SkuAmount
    {
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        public double value { get; set; }
    }
    /// <summary>
    /// sku库存
    /// </summary>
    public class SkuVal
    {
        /// <summary>
        /// The price members here are strings, while skuAmount and skuActivityAmount carry doubles;
        /// no member converts between them.
        /// </summary>
        public string actSkuCalPrice { get; set; }
        public string actSkuMultiCurrencyCalPrice { get; set; }
        public string actSkuMultiCurrencyDisplayPrice { get; set; }
        /// <summary>
        /// availQuantity and inventory are separate longs; neither is computed from the other, and
        /// both default to 0.
        /// </summary>
        public long availQuantity { get; set; }
        public long inventory { get; set; }
        public string isActivity { get; set; }
        /// <summary>
        /// This list is null until assigned.
        /// </summary>
        public List<string> optionalWarrantyPrice { get; set; }
        public SkuActivityAmount skuActivityAmount { get; set; }
        public SkuAmount skuAmount { get; set; }
        public string skuCalPrice { get; set; }
        public string skuMultiCurrencyCalPrice { get; set; }
        public string skuMultiCurrencyDisplayPrice { get; set; }

    }

    /// <summary>
    /// 规格的价格
    /// </summary>
    public class SkuPriceListItem
    {
        /// <summary>
        /// skuAttr and skuPropIds are plain strings; nothing here splits them or checks them
        /// against productSKUPropertyList.
        /// </summary>
        public string skuAttr { get; set; }
        public long skuId { get; set; }
        public string skuPropIds { get; set; }
        public SkuVal skuVal { get; set; }
    }

    /// <summary>
    /// skumodule
    /// </summary>
    public class skuModule
    {
        /// <summary>
        /// categoryId and id are longs that default to 0; nothing here validates them.
        /// </summary>
        public long categoryId { get; set; }
        public string forcePromiseWarrantyJson { get; set; }
        /// <summary>
        /// hasSizeInfo and hasSkuProperty are strings, so a flag value arrives as text, not bool.
        /// </summary>
        public string hasSizeInfo { get; set; }
        public string hasSkuProperty { get; set; }
        public I18nMap i18nMap { get; set; }
        public long id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Both lists are null until assigned. Nothing here checks that a price entry's skuPropIds
        /// match entries in productSKUPropertyList.
        /// </summary>
        public List<ProductSKUPropertyListItem> productSKUPropertyList { get; set; }
        public List<SkuPriceListItem> skuPriceList { get; set; }
        public string warrantyDetailJson { get; set; }
    }

    /// <summary>
    /// priceModel
    /// </summary>
    public class MaxActivityAmount
    {
        /// <summary>
        /// MaxActivityAmount, MaxAmount, MinActivityAmount and MinAmount share the same three
        /// members but are separate types.
        /// </summary>
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        public double value { get; set; }
    }
    /// <summary>
    /// No relation is enforced between this and MinAmount; a minimum larger than the maximum is
    /// accepted as is.
    /// </summary>
    public class MaxAmount
    {
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        public double value { get; set; }
    }
    public class MinActivityAmount
    {
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        public double value { get; set; }
    }
    public class MinAmount
    {
        public string currency { get; set; }
        public string formatedAmount { get; set; }
        public double value { get; set; }
    }
    /// <summary>
    /// priceModule only holds values. None of its members is computed from another, so
    /// formatedPrice and the amount objects can disagree.
    /// </summary>
    public class priceModule
    {
        public string activity { get; set; }
        public string bigPreview { get; set; }
        public string bigSellProduct { get; set; }
        /// <summary>
        /// discount is an int with no range check and defaults to 0.
        /// </summary>
        public int discount { get; set; }
        public string discountPromotion { get; set; }
        public string formatedActivityPrice { get; set; }
        public string formatedPrice { get; set; }
        public string hiddenBigSalePrice { get; set; }
        /// <summary>
        /// id is an int here, while skuModule.id is a long, so copying a large id from there needs
        /// a narrowing cast.
        /// </summary>
        public int id { get; set; }
        public string installment { get; set; }
        public string lot { get; set; }
        public MaxActivityAmount maxActivityAmount { get; set; }
        public MaxAmount maxAmount { get; set; }
        public MinActivityAmount minActivityAmount { get; set; }
        public MinAmount minAmount { get; set; }
        public string multiUnitName { get; set; }
        public string name { get; set; }
        /// <summary>
        /// numberPerLot defaults to 0; integer division by it throws DivideByZeroException, so any
        /// per-lot arithmetic must check for 0 first.
        /// </summary>
        public int numberPerLot { get; set; }
        public string oddUnitName { get; set; }
        public string preSale { get; set; }
        public string regularPriceActivity { get; set; }
        public string showActivityMessage { get; set; }
    }

    #region 系统生成的实体
    /// <summary>
    /// 回复模块
    /// </summary>
    public class Bill_appraiseTemplate : BaseEntity
    {
        /// <summary>
        /// Single store for all fields. The typed properties are views over it, so writing through
        /// EntityCustom or through a property changes the same data.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_appraiseTemplate()
        {
            // Each instance gets its own EntityCustom built with the name "bill_appraiseTemplate";
            // Clone later replaces this object on the copy.
            entityCus = new EntityCustom("bill_appraiseTemplate");
        }
        /// <summary>
        /// Exposes the private store through the BaseEntity member, which is how the static helpers
        /// below reach each item's values.
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            // Reads the raw value under "id" and converts it with DataConvert.ToInt on every read;
            // what a missing or null value becomes is up to DataConvert.
            get { return DataConvert.ToInt(entityCus["id"]); }
            // Stores the int boxed as an object; the getter converts it back each time.
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 评价等级
        /// </summary>
        public int Appraiselevel
        {
            // Values are stored unconverted, and no range is checked on the level.
            get { return DataConvert.ToInt(entityCus["appraiselevel"]); }
            set { entityCus["appraiselevel"] = value; }
        }

        /// <summary>
        /// 评价内容
        /// </summary>
        public string Appraisecontent
        {
            // Read through DataConvert.ToString, so whatever type a DataTable column supplied is
            // turned into text on read.
            get { return DataConvert.ToString(entityCus["appraisecontent"]); }
            set { entityCus["appraisecontent"] = value; }
        }

        /// <summary>
        /// 是否默认
        /// </summary>
        public bool IsDefault
        {
            // Uses the key "isdefault". Nothing here makes sure only one template is flagged as
            // default.
            get { return DataConvert.ToBoolean(entityCus["isdefault"]); }
            set { entityCus["isdefault"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            // Nothing in this class stamps this value; it changes only when this setter or a
            // DataTable load writes "modifytime".
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_appraiseTemplate Clone()
        {
            // The constructor already builds an EntityCustom, which the next line discards. How
            // independent the copy is depends on EntityCustom.Clone.
            Bill_appraiseTemplate c = new Bill_appraiseTemplate();
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_appraiseTemplate> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list returns null, not an empty string, and ValuesConnectUtil is not
            // called, so callers must handle null.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            // Keeps list order. A null element makes list[i].EntityCustom throw
            // NullReferenceException.
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            // Joining, wrapping and trimming are all done by ValuesConnectUtil on the gathered
            // stores.
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_appraiseTemplate> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // For example, ConnectValuesWithChar(list, "id", wrap, true) becomes the five-argument
            // call with ',' as the separator, so it also returns null for an empty list.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_appraiseTemplate> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            // An empty table yields an empty list, not null, unlike ConnectValuesWithChar. A null
            // dt throws at dt.Rows.
            IList<Bill_appraiseTemplate> list = new List<Bill_appraiseTemplate>();
            Bill_appraiseTemplate entity = null;
            // For a table with 2 rows and 3 columns, this makes 2 entities and 6 SetValue calls.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A new entity per row is required: reusing one would leave every list entry
                // sharing a single EntityCustom.
                entity = new Bill_appraiseTemplate();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Copies every column under its ColumnName as given, including columns with no
                    // matching property. A property only sees the value if SetValue stores it
                    // under the lowercase key that property's getter reads.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// 模块项目(表头)
    /// </summary>
    public class Bill_column : BaseEntity
    {
        /// <summary>
        /// Same store pattern as the other entities: every field lives in this EntityCustom.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_column()
        {
            // Built with the name "bill_column". Clone swaps this object for a cloned one.
            entityCus = new EntityCustom("bill_column");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 宽度(520)
        /// </summary>
        public int Width
        {
            // Stored under "width" as a boxed int, with no range check.
            get { return DataConvert.ToInt(entityCus["width"]); }
            set { entityCus["width"] = value; }
        }

        /// <summary>
        /// 模块名称(全部)
        /// </summary>
        public string Columnname
        {
            get { return DataConvert.ToString(entityCus["columnname"]); }
            set { entityCus["columnname"] = value; }
        }

        /// <summary>
        /// 识别码
        /// </summary>
        public string Columncode
        {
            // Columncode is a free string; nothing here checks it for uniqueness.
            get { return DataConvert.ToString(entityCus["columncode"]); }
            set { entityCus["columncode"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            // Changes only when this setter is used or a DataTable load supplies "modifytime".
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_column Clone()
        {
            Bill_column c = new Bill_column();
            // The EntityCustom created by the constructor call above is replaced here, so the copy
            // shares nothing that constructor set up.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_column> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list short-circuits to null before any EntityCustom is gathered.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            // Order of the gathered stores matches list order, and the output format is left to
            // ValuesConnectUtil.
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_column> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Delegates with ',' as the separator. For example, ("columncode", wrap, false)
            // becomes ("columncode", ',', wrap, false).
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_column> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_column> list = new List<Bill_column>();
            Bill_column entity = null;
            // Rows are processed in table order, so the list order equals the DataTable row order;
            // no sorting happens here.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_column();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Column names are passed through unchanged as keys for every column.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// 收货地址
    /// </summary>
    public class Bill_deliveryAddress : BaseEntity
    {
        /// <summary>
        /// Holds every address field, including the custom and key fields, in one keyed store.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_deliveryAddress()
        {
            // Each constructor call creates a separate store named "bill_deliveryAddress".
            entityCus = new EntityCustom("bill_deliveryAddress");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 店铺Id(0为公共收货地址)
        /// </summary>
        public int Shopid
        {
            // Read through DataConvert.ToInt, so a missing value comes back however DataConvert
            // converts it. Nothing here distinguishes that result from a stored 0.
            get { return DataConvert.ToInt(entityCus["shopid"]); }
            set { entityCus["shopid"] = value; }
        }

        /// <summary>
        /// 收货人
        /// </summary>
        public string Contact
        {
            // Contact and Deliveryname are stored under separate keys; writing one never updates
            // the other.
            get { return DataConvert.ToString(entityCus["contact"]); }
            set { entityCus["contact"] = value; }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province
        {
            get { return DataConvert.ToString(entityCus["province"]); }
            set { entityCus["province"] = value; }
        }

        /// <summary>
        /// 市
        /// </summary>
        public string City
        {
            get { return DataConvert.ToString(entityCus["city"]); }
            set { entityCus["city"] = value; }
        }

        /// <summary>
        /// 区
        /// </summary>
        public string District
        {
            get { return DataConvert.ToString(entityCus["district"]); }
            set { entityCus["district"] = value; }
        }

        /// <summary>
        /// 街道地址
        /// </summary>
        public string Streetaddress
        {
            // The address parts (province, city, district, street) are separate keys, and nothing
            // here joins them into one line.
            get { return DataConvert.ToString(entityCus["streetaddress"]); }
            set { entityCus["streetaddress"] = value; }
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public string Zip
        {
            get { return DataConvert.ToString(entityCus["zip"]); }
            set { entityCus["zip"] = value; }
        }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string Telephone
        {
            get { return DataConvert.ToString(entityCus["telephone"]); }
            set { entityCus["telephone"] = value; }
        }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile
        {
            // Telephone and Mobile are plain strings with no format check.
            get { return DataConvert.ToString(entityCus["mobile"]); }
            set { entityCus["mobile"] = value; }
        }

        /// <summary>
        /// 公司
        /// </summary>
        public string Companyname
        {
            get { return DataConvert.ToString(entityCus["companyname"]); }
            set { entityCus["companyname"] = value; }
        }

        /// <summary>
        /// 是否默认
        /// </summary>
        public bool Isdefault
        {
            // Nothing in this class keeps only one address per shop flagged as default.
            get { return DataConvert.ToBoolean(entityCus["isdefault"]); }
            set { entityCus["isdefault"] = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return DataConvert.ToString(entityCus["remark"]); }
            set { entityCus["remark"] = value; }
        }

        /// <summary>
        /// 联线对应的KEY
        /// </summary>
        public string Addressonlinekey
        {
            // An opaque string stored under "addressonlinekey"; no logic here reads it.
            get { return DataConvert.ToString(entityCus["addressonlinekey"]); }
            set { entityCus["addressonlinekey"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 显示的收货人 如果有姓、名 则姓 空格 名 否则直接收货人
        /// </summary>
        public string Deliveryname
        {
            // Returned as stored: nothing in this class builds it from Contact or any other field,
            // so whoever writes the row must fill it.
            get { return DataConvert.ToString(entityCus["deliveryname"]); }
            set { entityCus["deliveryname"] = value; }
        }

        /// <summary>
        /// 自定义参数1
        /// </summary>
        public string Custom1
        {
            // Custom1 to Custom3 are untyped text slots under keys "custom1", "custom2" and
            // "custom3".
            get { return DataConvert.ToString(entityCus["custom1"]); }
            set { entityCus["custom1"] = value; }
        }

        /// <summary>
        /// 自定义参数2
        /// </summary>
        public string Custom2
        {
            get { return DataConvert.ToString(entityCus["custom2"]); }
            set { entityCus["custom2"] = value; }
        }

        /// <summary>
        /// 自定义参数3
        /// </summary>
        public string Custom3
        {
            get { return DataConvert.ToString(entityCus["custom3"]); }
            set { entityCus["custom3"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_deliveryAddress Clone()
        {
            Bill_deliveryAddress c = new Bill_deliveryAddress();
            // How deep the copy is depends entirely on EntityCustom.Clone.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_deliveryAddress> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // Returns null for a null or empty list, so a caller building an IN-style list must
            // handle null separately.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            // Each item's store is passed in list order, and ValuesConnectUtil decides how
            // fieldName is looked up.
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_deliveryAddress> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Only fixes the separator to ',' and otherwise behaves like the five-argument
            // overload.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_deliveryAddress> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_deliveryAddress> list = new List<Bill_deliveryAddress>();
            Bill_deliveryAddress entity = null;
            // Builds one address per row. For example, 5 rows give a list of 5 entities in the
            // same order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_deliveryAddress();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Columns without a matching property, such as extra join columns, are still
                    // copied into the store.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// 导出字段
    /// </summary>
    public class Bill_exportField : BaseEntity
    {
        /// <summary>
        /// Field values for this entity sit in this store, which the properties read and write.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_exportField()
        {
            // Built with the name "bill_exportField".
            entityCus = new EntityCustom("bill_exportField");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 字段名称(O餐厅/O展厅地址)
        /// </summary>
        public string Fieldname
        {
            get { return DataConvert.ToString(entityCus["fieldname"]); }
            set { entityCus["fieldname"] = value; }
        }

        /// <summary>
        /// 字段标识
        /// </summary>
        public string Fieldcode
        {
            get { return DataConvert.ToString(entityCus["fieldcode"]); }
            set { entityCus["fieldcode"] = value; }
        }

        /// <summary>
        /// 可导出
        /// </summary>
        public bool Canexport
        {
            // Canexport is converted on read by DataConvert.ToBoolean, so the stored column type
            // may be anything that method accepts.
            get { return DataConvert.ToBoolean(entityCus["canexport"]); }
            set { entityCus["canexport"] = value; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sortindex
        {
            // Sortindex is only stored; neither helper below sorts by it, so callers must order
            // the entities themselves.
            get { return DataConvert.ToInt(entityCus["sortindex"]); }
            set { entityCus["sortindex"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_exportField Clone()
        {
            Bill_exportField c = new Bill_exportField();
            // The fresh EntityCustom from the constructor is discarded in favour of a clone of
            // this one.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_exportField> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list returns null without calling ValuesConnectUtil.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_exportField> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Separator fixed to ','; wrapping and trimming pass through unchanged.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_exportField> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_exportField> list = new List<Bill_exportField>();
            Bill_exportField entity = null;
            // List order follows row order, not Sortindex.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_exportField();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Each column value is stored raw; conversion happens later in the property
                    // getters.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// 模块项目
    /// </summary>
    public class Bill_grid : BaseEntity
    {
        /// <summary>
        /// This store holds the grid's id, name, code and timestamp.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_grid()
        {
            // Built with the name "bill_grid".
            entityCus = new EntityCustom("bill_grid");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 模块名称(采购单单头)
        /// </summary>
        public string Gridname
        {
            get { return DataConvert.ToString(entityCus["gridname"]); }
            set { entityCus["gridname"] = value; }
        }

        /// <summary>
        /// 模块标识（PuOrder,SaOrder,Stock,等）
        /// </summary>
        public string Gridcode
        {
            // Gridcode is a plain string; nothing here ties it to Bill_gridColumn.Gridcode.
            get { return DataConvert.ToString(entityCus["gridcode"]); }
            set { entityCus["gridcode"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_grid Clone()
        {
            Bill_grid c = new Bill_grid();
            // Replaces the constructor-built store with a clone of this one.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_grid> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list gives null, not an empty string.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_grid> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Same as the five-argument form with ','.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_grid> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_grid> list = new List<Bill_grid>();
            Bill_grid entity = null;
            // An empty table returns an empty list.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_grid();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Copies every column by name into the new entity's store.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// 模块项目(表体)
    /// </summary>
    public class Bill_gridColumn : BaseEntity
    {
        /// <summary>
        /// This store holds one grid column's fields.
        /// </summary>
        private EntityCustom entityCus;
        public Bill_gridColumn()
        {
            // Built with the name "bill_gridColumn".
            entityCus = new EntityCustom("bill_gridColumn");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 模块名称(全部)
        /// </summary>
        public string Gridname
        {
            get { return DataConvert.ToString(entityCus["gridname"]); }
            set { entityCus["gridname"] = value; }
        }

        /// <summary>
        /// 模块识别码
        /// </summary>
        public string Gridcode
        {
            // Gridcode and Columncode are only stored; nothing here links them to Bill_grid or
            // Bill_column entities.
            get { return DataConvert.ToString(entityCus["gridcode"]); }
            set { entityCus["gridcode"] = value; }
        }

        /// <summary>
        /// 列名称
        /// </summary>
        public string Columnname
        {
            get { return DataConvert.ToString(entityCus["columnname"]); }
            set { entityCus["columnname"] = value; }
        }

        /// <summary>
        /// 列识别码
        /// </summary>
        public string Columncode
        {
            get { return DataConvert.ToString(entityCus["columncode"]); }
            set { entityCus["columncode"] = value; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public int Sortindex
        {
            // Only stored; the list from TransDataTableToEntityList is in row order, not Sortindex
            // order.
            get { return DataConvert.ToInt(entityCus["sortindex"]); }
            set { entityCus["sortindex"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_gridColumn Clone()
        {
            Bill_gridColumn c = new Bill_gridColumn();
            // Copy behaviour is that of EntityCustom.Clone.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_gridColumn> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list returns null early.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_gridColumn> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Calls the five-argument overload with ','.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_gridColumn> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_gridColumn> list = new List<Bill_gridColumn>();
            Bill_gridColumn entity = null;
            // For example, 10 rows give 10 entities in row order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_gridColumn();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Column names are used as keys unchanged.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }



    /// <summary>
    /// Row entity for a table named "bill_itemShortName", with the same store, clone and conversion
    /// helpers as the other Bill_ classes.
    /// </summary>
    public class Bill_itemShortName : BaseEntity
    {
        private EntityCustom entityCus;
        public Bill_itemShortName()
        {
            // Each instance starts with its own store.
            entityCus = new EntityCustom("bill_itemShortName");
        }
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }
        /// <summary>
        /// ID
        /// </summary>
        public int Id
        {
            get { return DataConvert.ToInt(entityCus["id"]); }
            set { entityCus["id"] = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string Itemname
        {
            get { return DataConvert.ToString(entityCus["itemname"]); }
            set { entityCus["itemname"] = value; }
        }

        /// <summary>
        /// 商品简称
        /// </summary>
        public string Itemshortname
        {
            // Itemname and Itemshortname are independent keys; nothing here derives the short name
            // from the full name.
            get { return DataConvert.ToString(entityCus["itemshortname"]); }
            set { entityCus["itemshortname"] = value; }
        }

        /// <summary>
        /// 商品编号
        /// </summary>
        public string Code
        {
            get { return DataConvert.ToString(entityCus["code"]); }
            set { entityCus["code"] = value; }
        }

        /// <summary>
        /// 联线对应的key
        /// </summary>
        public string Onlinekey
        {
            // Onlinekey is an opaque string that nothing here reads.
            get { return DataConvert.ToString(entityCus["onlinekey"]); }
            set { entityCus["onlinekey"] = value; }
        }

        /// <summary>
        /// 修改时间戳
        /// </summary>
        public DateTime Modifytime
        {
            get { return DataConvert.ToDateTime(entityCus["modifytime"]); }
            set { entityCus["modifytime"] = value; }
        }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public int Shopid
        {
            // Shopid is stored like the other int fields, and nothing here checks it against a
            // shop.
            get { return DataConvert.ToInt(entityCus["shopid"]); }
            set { entityCus["shopid"] = value; }
        }

        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns>克隆对象</returns>
        public Bill_itemShortName Clone()
        {
            Bill_itemShortName c = new Bill_itemShortName();
            // Depends on EntityCustom.Clone for how independent the copy is.
            c.entityCus = this.entityCus.Clone();
            return c;
        }

        /// <summary>
        /// 将集合中指定字段的值用字符连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_itemShortName> list, String fieldName, Char connectChar, WrapCharType wrapCharType, Boolean trim)
        {
            // A null or empty list returns null, so callers must not assume a string comes back.
            if (list == null || list.Count <= 0) { return null; }
            IList<EntityCustom> ecList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                ecList.Add(list[i].EntityCustom);
            }
            return ValuesConnectUtil.ConnectValuesWithChar(ecList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将集合中指定字段的值用逗号连接
        /// </summary>
        /// <param name="list">集合</param>
        /// <returns></returns>
        public static String ConnectValuesWithChar(IList<Bill_itemShortName> list, String fieldName, WrapCharType wrapCharType, Boolean trim)
        {
            // Uses ',' as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }
        /// <summary>
        /// 获取一个list对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static IList<Bill_itemShortName> TransDataTableToEntityList(System.Data.DataTable dt)
        {
            IList<Bill_itemShortName> list = new List<Bill_itemShortName>();
            Bill_itemShortName entity = null;
            // Builds one entity per row, keeping table order.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                entity = new Bill_itemShortName();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Every column is copied, even ones no property reads.
                    entity.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(entity);
            }
            return list;
        }

    }

    #endregion
}
