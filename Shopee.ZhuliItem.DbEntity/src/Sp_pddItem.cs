/*
 * Wraps one row of item data in a keyed value store, EntityCustom, and exposes each column as a
 * typed property. Every getter reads the store by a column key and converts the value through
 * DataConvert. Every setter writes the raw value back under the same key, so the store is the only
 * state behind all the properties. TransDataTableToEntityList fills new instances from a DataTable
 * by column name. Clone copies an instance through the store's own Clone, and
 * ConnectValuesWithChar hands the stores of a list to ValuesConnectUtil to join one field across
 * items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.DbEntity
{
    /// <summary>
    /// Supplies its store to BaseEntity through the EntityCustom override and keeps no state
    /// outside entityCus, so Clone and the DataTable loader carry every property with it.
    /// </summary>
    public class Sp_pddItem : BaseEntity
    {
        /// <summary>
        /// Backing store for every property below; it is null until the constructor runs and is
        /// swapped out as a whole on the copy made by Clone.
        /// </summary>
        private EntityCustom entityCus = null;

        public Sp_pddItem()
        {
            // Each instance creates its own store here, labelled with the string sp_pddItem,
            // before any property can be read or written.
            this.entityCus = new EntityCustom("sp_pddItem");
        }

        /// <summary>
        /// Exposes the live store object rather than a copy, so values set through it by SetValue
        /// in TransDataTableToEntityList or by other callers show up at once in the typed
        /// properties.
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }

        #region 字段属性
    /// <summary>
    /// Getters convert on every read with DataConvert and setters store the value as given. The
    /// string key, here id, is the only link between a property and the column that
    /// TransDataTableToEntityList stored, so changing a key detaches the property from loaded data.
    /// </summary>
    public int Id{
		get{
			return DataConvert.ToInt(entityCus["id"]);
		}
		set{
			entityCus["id"] = value;
		}
	}

    public string Cat_id{
		get{
			return DataConvert.ToString(entityCus["cat_id"]);
		}
		set{
			entityCus["cat_id"] = value;
		}
	}

    public string Goods_type{
		get{
			return DataConvert.ToString(entityCus["goods_type"]);
		}
		set{
			entityCus["goods_type"] = value;
		}
	}

    public string Country{
		get{
			return DataConvert.ToString(entityCus["country"]);
		}
		set{
			entityCus["country"] = value;
		}
	}

    public string Country_id{
		get{
			return DataConvert.ToString(entityCus["country_id"]);
		}
		set{
			entityCus["country_id"] = value;
		}
	}

    public string Warehouse{
		get{
			return DataConvert.ToString(entityCus["warehouse"]);
		}
		set{
			entityCus["warehouse"] = value;
		}
	}

    public string Customs{
		get{
			return DataConvert.ToString(entityCus["customs"]);
		}
		set{
			entityCus["customs"] = value;
		}
	}

    /// <summary>
    /// Is_customs is read as an int while the similar flags Is_pre_sale and Is_refundable are read
    /// as strings, so these flag values come back in different forms depending on the property.
    /// </summary>
    public int Is_customs{
		get{
			return DataConvert.ToInt(entityCus["is_customs"]);
		}
		set{
			entityCus["is_customs"] = value;
		}
	}

    public string Is_pre_sale{
		get{
			return DataConvert.ToString(entityCus["is_pre_sale"]);
		}
		set{
			entityCus["is_pre_sale"] = value;
		}
	}

    public string Pre_sale_time{
		get{
			return DataConvert.ToString(entityCus["pre_sale_time"]);
		}
		set{
			entityCus["pre_sale_time"] = value;
		}
	}

    public string Is_refundable{
		get{
			return DataConvert.ToString(entityCus["is_refundable"]);
		}
		set{
			entityCus["is_refundable"] = value;
		}
	}

    public string Shipment_limit_second{
		get{
			return DataConvert.ToString(entityCus["shipment_limit_second"]);
		}
		set{
			entityCus["shipment_limit_second"] = value;
		}
	}

    public string Goods_name{
		get{
			return DataConvert.ToString(entityCus["goods_name"]);
		}
		set{
			entityCus["goods_name"] = value;
		}
	}

    /// <summary>
    /// Prices, limits and counts such as Market_price, Buy_limit, Order_limit and Customer_num are
    /// kept as strings. Callers that compute with them must parse the text themselves, since only
    /// DataConvert.ToString is applied here.
    /// </summary>
    public string Market_price{
		get{
			return DataConvert.ToString(entityCus["market_price"]);
		}
		set{
			entityCus["market_price"] = value;
		}
	}

    public string Share_desc{
		get{
			return DataConvert.ToString(entityCus["share_desc"]);
		}
		set{
			entityCus["share_desc"] = value;
		}
	}

    public string Goods_desc{
		get{
			return DataConvert.ToString(entityCus["goods_desc"]);
		}
		set{
			entityCus["goods_desc"] = value;
		}
	}

    public string Image_url{
		get{
			return DataConvert.ToString(entityCus["image_url"]);
		}
		set{
			entityCus["image_url"] = value;
		}
	}

    public string Thumb_url{
		get{
			return DataConvert.ToString(entityCus["thumb_url"]);
		}
		set{
			entityCus["thumb_url"] = value;
		}
	}

    public string Hd_thumb_url{
		get{
			return DataConvert.ToString(entityCus["hd_thumb_url"]);
		}
		set{
			entityCus["hd_thumb_url"] = value;
		}
	}

    public string Allowed_region{
		get{
			return DataConvert.ToString(entityCus["allowed_region"]);
		}
		set{
			entityCus["allowed_region"] = value;
		}
	}

    public string Customer_num{
		get{
			return DataConvert.ToString(entityCus["customer_num"]);
		}
		set{
			entityCus["customer_num"] = value;
		}
	}

    public string Buy_limit{
		get{
			return DataConvert.ToString(entityCus["buy_limit"]);
		}
		set{
			entityCus["buy_limit"] = value;
		}
	}

    public string Order_limit{
		get{
			return DataConvert.ToString(entityCus["order_limit"]);
		}
		set{
			entityCus["order_limit"] = value;
		}
	}

    /// <summary>
    /// The property is ShopId but the key is lowercase shopid. Keys follow the stored column names,
    /// not the property names, and mix lowercase, snake case and camelCase, so copy a key exactly
    /// when adding or changing a field.
    /// </summary>
    public int ShopId{
		get{
			return DataConvert.ToInt(entityCus["shopid"]);
		}
		set{
			entityCus["shopid"] = value;
		}
	}

    public int Upload_state{
		get{
			return DataConvert.ToInt(entityCus["upload_state"]);
		}
		set{
			entityCus["upload_state"] = value;
		}
	}

    public string Category_name{
		get{
			return DataConvert.ToString(entityCus["category_name"]);
		}
		set{
			entityCus["category_name"] = value;
		}
	}

    /// <summary>
    /// Category_name through Category_name5 are separate columns stored independently; nothing here
    /// keeps them in order or consistent with each other or with Cat_id.
    /// </summary>
    public string Category_name2{
		get{
			return DataConvert.ToString(entityCus["category_name2"]);
		}
		set{
			entityCus["category_name2"] = value;
		}
	}

    public string Category_name3{
		get{
			return DataConvert.ToString(entityCus["category_name3"]);
		}
		set{
			entityCus["category_name3"] = value;
		}
	}

    public string Category_name4{
		get{
			return DataConvert.ToString(entityCus["category_name4"]);
		}
		set{
			entityCus["category_name4"] = value;
		}
	}

    public string Category_name5{
		get{
			return DataConvert.ToString(entityCus["category_name5"]);
		}
		set{
			entityCus["category_name5"] = value;
		}
	}

    public int groupNum{
		get{
			return DataConvert.ToInt(entityCus["groupNum"]);
		}
		set{
			entityCus["groupNum"] = value;
		}
	}

    public string commitId{
		get{
			return DataConvert.ToString(entityCus["commitId"]);
		}
		set{
			entityCus["commitId"] = value;
		}
	}

    public string ErrorMsg{
		get{
			return DataConvert.ToString(entityCus["errorMsg"]);
		}
		set{
			entityCus["errorMsg"] = value;
		}
	}

    /// <summary>
    /// The only bool property in this class. Each read passes the stored value through
    /// DataConvert.ToBoolean, so a column loaded with another type depends on that conversion.
    /// </summary>
    public bool IsNewLunbo{
		get{
			return DataConvert.ToBoolean(entityCus["isNewLunbo"]);
		}
		set{
			entityCus["isNewLunbo"] = value;
		}
	}

    public string CatchUrl{
		get{
			return DataConvert.ToString(entityCus["catchUrl"]);
		}
		set{
			entityCus["catchUrl"] = value;
		}
	}

    public string out_goods_sn{
		get{
			return DataConvert.ToString(entityCus["out_goods_sn"]);
		}
		set{
			entityCus["out_goods_sn"] = value;
		}
	}

    public int shelf_life{
		get{
			return DataConvert.ToInt(entityCus["shelf_life"]);
		}
		set{
			entityCus["shelf_life"] = value;
		}
	}

    public string production_license{
		get{
			return DataConvert.ToString(entityCus["production_license"]);
		}
		set{
			entityCus["production_license"] = value;
		}
	}

    public string production_standard_number{
		get{
			return DataConvert.ToString(entityCus["production_standard_number"]);
		}
		set{
			entityCus["production_standard_number"] = value;
		}
	}

    /// <summary>
    /// start_production_date and end_production_date are both read through DataConvert.ToDateTime;
    /// nothing here checks that the start falls before the end.
    /// </summary>
    public DateTime start_production_date{
		get{
			return DataConvert.ToDateTime(entityCus["start_production_date"]);
		}
		set{
			entityCus["start_production_date"] = value;
		}
	}

    public DateTime end_production_date{
		get{
			return DataConvert.ToDateTime(entityCus["end_production_date"]);
		}
		set{
			entityCus["end_production_date"] = value;
		}
	}

    public int templateid{
		get{
			return DataConvert.ToInt(entityCus["templateid"]);
		}
		set{
			entityCus["templateid"] = value;
		}
	}

    public string weight{
		get{
			return DataConvert.ToString(entityCus["weight"]);
		}
		set{
			entityCus["weight"] = value;
		}
	}

    public string fabric{
		get{
			return DataConvert.ToString(entityCus["fabric"]);
		}
		set{
			entityCus["fabric"] = value;
		}
	}

    public string fabric_content{
		get{
			return DataConvert.ToString(entityCus["fabric_content"]);
		}
		set{
			entityCus["fabric_content"] = value;
		}
	}

    public string minSinglePrice{
		get{
			return DataConvert.ToString(entityCus["minSinglePrice"]);
		}
		set{
			entityCus["minSinglePrice"] = value;
		}
	}

    public string maxSinglePrice{
		get{
			return DataConvert.ToString(entityCus["maxSinglePrice"]);
		}
		set{
			entityCus["maxSinglePrice"] = value;
		}
	}

    public string minTeamPrice{
		get{
			return DataConvert.ToString(entityCus["minTeamPrice"]);
		}
		set{
			entityCus["minTeamPrice"] = value;
		}
	}

    public string maxTeamPrice{
		get{
			return DataConvert.ToString(entityCus["maxTeamPrice"]);
		}
		set{
			entityCus["maxTeamPrice"] = value;
		}
	}

    public string picPath{
		get{
			return DataConvert.ToString(entityCus["picPath"]);
		}
		set{
			entityCus["picPath"] = value;
		}
	}

    /// <summary>
    /// uploadTime is read as a DateTime while Pre_sale_time above is a plain string, so the two
    /// time values are handled in different forms.
    /// </summary>
    public DateTime uploadTime{
		get{
			return DataConvert.ToDateTime(entityCus["uploadTime"]);
		}
		set{
			entityCus["uploadTime"] = value;
		}
	}

    public string Is_folt{
		get{
			return DataConvert.ToString(entityCus["is_folt"]);
		}
		set{
			entityCus["is_folt"] = value;
		}
	}

    public string SecondHand{
		get{
			return DataConvert.ToString(entityCus["secondHand"]);
		}
		set{
			entityCus["secondHand"] = value;
		}
	}

    public string isFromSSFX{
		get{
			return DataConvert.ToString(entityCus["isFromSSFX"]);
		}
		set{
			entityCus["isFromSSFX"] = value;
		}
	}

    /// <summary>
    /// The key SysId starts with a capital letter, unlike most keys in this class, and must be
    /// matched exactly as written.
    /// </summary>
    public int SysId{
		get{
			return DataConvert.ToInt(entityCus["SysId"]);
		}
		set{
			entityCus["SysId"] = value;
		}
	}

    public string fromItemKey{
		get{
			return DataConvert.ToString(entityCus["fromItemKey"]);
		}
		set{
			entityCus["fromItemKey"] = value;
		}
	}

    public string fromItemName{
		get{
			return DataConvert.ToString(entityCus["fromItemName"]);
		}
		set{
			entityCus["fromItemName"] = value;
		}
	}

    public string fromItemPicUrl{
		get{
			return DataConvert.ToString(entityCus["fromItemPicUrl"]);
		}
		set{
			entityCus["fromItemPicUrl"] = value;
		}
	}

    public string fromItemNum{
		get{
			return DataConvert.ToString(entityCus["fromItemNum"]);
		}
		set{
			entityCus["fromItemNum"] = value;
		}
	}

    public string fromItemSaleState{
		get{
			return DataConvert.ToString(entityCus["fromItemSaleState"]);
		}
		set{
			entityCus["fromItemSaleState"] = value;
		}
	}

    public string OldPrice{
		get{
			return DataConvert.ToString(entityCus["oldPrice"]);
		}
		set{
			entityCus["oldPrice"] = value;
		}
	}

    public string PostFee{
		get{
			return DataConvert.ToString(entityCus["postFee"]);
		}
		set{
			entityCus["postFee"] = value;
		}
	}

    public string quan_guo_lian_bao{
		get{
			return DataConvert.ToString(entityCus["quan_guo_lian_bao"]);
		}
		set{
			entityCus["quan_guo_lian_bao"] = value;
		}
	}

    public string zhi_huan_bu_xiu{
		get{
			return DataConvert.ToString(entityCus["zhi_huan_bu_xiu"]);
		}
		set{
			entityCus["zhi_huan_bu_xiu"] = value;
		}
	}

    public string discount_id{
		get{
			return DataConvert.ToString(entityCus["discount_id"]);
		}
		set{
			entityCus["discount_id"] = value;
		}
	}

    public string discount_num{
		get{
			return DataConvert.ToString(entityCus["discount_num"]);
		}
		set{
			entityCus["discount_num"] = value;
		}
	}

    public string discount_rate{
		get{
			return DataConvert.ToString(entityCus["discount_rate"]);
		}
		set{
			entityCus["discount_rate"] = value;
		}
	}

    /// <summary>
    /// Package length, width and height are strings with no unit attached here; whoever writes them
    /// decides the unit.
    /// </summary>
    public string packageLength{
		get{
			return DataConvert.ToString(entityCus["packageLength"]);
		}
		set{
			entityCus["packageLength"] = value;
		}
	}

    public string packageWidth{
		get{
			return DataConvert.ToString(entityCus["packageWidth"]);
		}
		set{
			entityCus["packageWidth"] = value;
		}
	}

    public string packageHeight{
		get{
			return DataConvert.ToString(entityCus["packageHeight"]);
		}
		set{
			entityCus["packageHeight"] = value;
		}
	}

    public string imageGlobal{
		get{
			return DataConvert.ToString(entityCus["imageGlobal"]);
		}
		set{
			entityCus["imageGlobal"] = value;
		}
	}

    public string imageChild{
		get{
			return DataConvert.ToString(entityCus["imageChild"]);
		}
		set{
			entityCus["imageChild"] = value;
		}
	}

    public string global_item_id{
		get{
			return DataConvert.ToString(entityCus["global_item_id"]);
		}
		set{
			entityCus["global_item_id"] = value;
		}
	}

    public string merchant_id{
		get{
			return DataConvert.ToString(entityCus["merchant_id"]);
		}
		set{
			entityCus["merchant_id"] = value;
		}
	}

        #endregion

        #region 内部方法

        /// <summary>
        /// 克隆新的实体
        /// </summary>
        /// <returns>返回克隆的新实体</returns>
        public Sp_pddItem Clone()
        {
            // The fresh store built by the constructor is discarded and replaced by the result of
            // entityCus.Clone(). The copy's properties therefore read whatever that call returns,
            // not this instance's store object.
            Sp_pddItem lta = new Sp_pddItem();
            lta.entityCus = this.entityCus.Clone();
            return lta;
        }

        /// <summary>
        /// 将多个实体的相同属性，使用指定字符进行串联
        /// </summary>
        /// <param name="list">实体对象列表</param>
        /// <param name="fieldName">要串联的属性名称</param>
        /// <param name="connectChar">连接符字符</param>
        /// <param name="wrapCharType">包裹字符类型</param>
        /// <param name="trim">是否去除每个属性值前后空格</param>
        /// <returns>返回串联后的字符串</returns>
        public static string ConnectValuesWithChar(IList<Sp_pddItem> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null, not an empty string, so callers that build text
            // from the result must handle null.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCusList = new List<EntityCustom>();
            // Stores are gathered in list order. A null element would throw when its EntityCustom
            // is read, so the list must hold only instances.
            for (int i = 0; i < list.Count; i++)
            {
                entityCusList.Add(list[i].EntityCustom);
            }
            // Only the stores reach ValuesConnectUtil, so fieldName is matched against store keys
            // rather than the typed properties. Joining, wrapping and trimming all happen in that
            // utility.
            return ValuesConnectUtil.ConnectValuesWithChar(entityCusList, fieldName, connectChar, wrapCharType, trim);
        }

        /// <summary>
        /// 将多个实体的相同属性，使用逗号进行串联
        /// </summary>
        /// <param name="list">实体对象列表</param>
        /// <param name="fieldName">要串联的属性名称</param>
        /// <param name="wrapCharType">包裹字符类型</param>
        /// <param name="trim">是否去除每个属性值前后空格</param>
        /// <returns>返回串联后的字符串</returns>
        public static string ConnectValuesWithChar(IList<Sp_pddItem> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Comma form of the overload above. It forwards with ',' as the separator, so the null
            // result for a null or empty list holds here too.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将一个DataTable中的数据转为实体list列表
        /// </summary>
        /// <param name="dt">需要转换的数据DataTable</param>
        /// <returns>返回IList对象列表</returns>
        public static IList<Sp_pddItem> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table yields an empty list rather than null, which differs from
            // ConnectValuesWithChar; a null table throws at dt.Rows.
            IList<Sp_pddItem> list = new List<Sp_pddItem>();
            Sp_pddItem en = null;
            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                // Creates a new entity for each row, so no two rows are written into the same
                // store.
                en = new Sp_pddItem();
                foreach (DataColumn dc in dt.Columns) 
                {
                    // Copies every column under its column name, including columns no property
                    // reads, and passes DBNull cells through as they come. For example, a table
                    // with 3 rows and columns id and goods_name gives 3 entities, each with those
                    // two keys set through SetValue.
                    en.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(en);
            }
            return list;
        }

        #endregion
    }
}
