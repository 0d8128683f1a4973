/*
 * Wraps one row of SKU data in an EntityCustom store and exposes each column as a typed property.
 * Each getter converts the stored value through DataConvert, and each setter stores the raw value
 * under the same key. TransDataTableToEntityList builds one entity per DataTable row by column
 * name, and Clone copies the store through EntityCustom.Clone. ConnectValuesWithChar joins one
 * field across a list through ValuesConnectUtil and returns null when the list is null or empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.DbEntity
{
    public class Sp_sku : BaseEntity
    {
        private EntityCustom entityCus = null;

        public Sp_sku()
        {
            // Each instance builds its own store, created with the string sp_sku.
            this.entityCus = new EntityCustom("sp_sku");
        }

        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }

        #region 字段属性
    /// <summary>
    /// Only Id, Itemid and FromSkuNum convert to int. Prices, quantities and ids such as Price,
    /// Limit_quantity and Onlineid stay strings and must be parsed by callers that compute with
    /// them.
    /// </summary>
    public int Id{
		get{
			return DataConvert.ToInt(entityCus["id"]);
		}
		set{
			entityCus["id"] = value;
		}
	}

    public string Onlineid{
		get{
			return DataConvert.ToString(entityCus["onlineid"]);
		}
		set{
			entityCus["onlineid"] = value;
		}
	}

    public string Is_onsale{
		get{
			return DataConvert.ToString(entityCus["is_onsale"]);
		}
		set{
			entityCus["is_onsale"] = value;
		}
	}

    public string Limit_quantity{
		get{
			return DataConvert.ToString(entityCus["limit_quantity"]);
		}
		set{
			entityCus["limit_quantity"] = value;
		}
	}

    public string Quantity_delta{
		get{
			return DataConvert.ToString(entityCus["quantity_delta"]);
		}
		set{
			entityCus["quantity_delta"] = value;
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

    public string Multi_price{
		get{
			return DataConvert.ToString(entityCus["multi_price"]);
		}
		set{
			entityCus["multi_price"] = value;
		}
	}

    /// <summary>
    /// Price, Multi_price, OldPrice, Selling_price, Discount_price and Discount_rate are
    /// independent strings. Nothing here derives one from another, so keeping them consistent is up
    /// to the caller.
    /// </summary>
    public string Price{
		get{
			return DataConvert.ToString(entityCus["price"]);
		}
		set{
			entityCus["price"] = value;
		}
	}

    public string Spec{
		get{
			return DataConvert.ToString(entityCus["spec"]);
		}
		set{
			entityCus["spec"] = value;
		}
	}

    public int Itemid{
		get{
			return DataConvert.ToInt(entityCus["itemid"]);
		}
		set{
			entityCus["itemid"] = value;
		}
	}

    public string out_sku_sn{
		get{
			return DataConvert.ToString(entityCus["out_sku_sn"]);
		}
		set{
			entityCus["out_sku_sn"] = value;
		}
	}

    public string specId{
		get{
			return DataConvert.ToString(entityCus["specId"]);
		}
		set{
			entityCus["specId"] = value;
		}
	}

    /// <summary>
    /// The From keys, such as FromSkuId, start with a capital letter, unlike the lowercase keys
    /// above; each key must be written exactly as the column it reads.
    /// </summary>
    public string FromSkuId{
		get{
			return DataConvert.ToString(entityCus["FromSkuId"]);
		}
		set{
			entityCus["FromSkuId"] = value;
		}
	}

    public int FromSkuNum{
		get{
			return DataConvert.ToInt(entityCus["FromSkuNum"]);
		}
		set{
			entityCus["FromSkuNum"] = value;
		}
	}

    public string FromSkuProperty{
		get{
			return DataConvert.ToString(entityCus["FromSkuProperty"]);
		}
		set{
			entityCus["FromSkuProperty"] = value;
		}
	}

    public string FromSkuName{
		get{
			return DataConvert.ToString(entityCus["FromSkuName"]);
		}
		set{
			entityCus["FromSkuName"] = value;
		}
	}

    public string FromSkuShowName{
		get{
			return DataConvert.ToString(entityCus["FromSkuShowName"]);
		}
		set{
			entityCus["FromSkuShowName"] = value;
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

    public string Selling_price{
		get{
			return DataConvert.ToString(entityCus["selling_price"]);
		}
		set{
			entityCus["selling_price"] = value;
		}
	}

    public string Discount_price{
		get{
			return DataConvert.ToString(entityCus["discount_price"]);
		}
		set{
			entityCus["discount_price"] = value;
		}
	}

    public string Discount_rate{
		get{
			return DataConvert.ToString(entityCus["discount_rate"]);
		}
		set{
			entityCus["discount_rate"] = value;
		}
	}

        #endregion

        #region 内部方法

        /// <summary>
        /// 克隆新的实体
        /// </summary>
        /// <returns>返回克隆的新实体</returns>
        public Sp_sku Clone()
        {
            Sp_sku lta = new Sp_sku();
            // The constructor's fresh store is replaced by the result of entityCus.Clone().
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
        public static string ConnectValuesWithChar(IList<Sp_sku> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null, not an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCusList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // Stores are gathered in list order; a null element throws when its EntityCustom
                // is read.
                entityCusList.Add(list[i].EntityCustom);
            }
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
        public static string ConnectValuesWithChar(IList<Sp_sku> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Comma-separated form of the overload above; the null result for a null or empty list
            // carries over.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将一个DataTable中的数据转为实体list列表
        /// </summary>
        /// <param name="dt">需要转换的数据DataTable</param>
        /// <returns>返回IList对象列表</returns>
        public static IList<Sp_sku> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list; a null table throws at dt.Rows.
            IList<Sp_sku> list = new List<Sp_sku>();
            Sp_sku en = null;
            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                en = new Sp_sku();
                foreach (DataColumn dc in dt.Columns) 
                {
                    // Every column is copied under its column name, DBNull cells included. For
                    // example, a table of 4 rows with columns itemid and price gives 4 entities,
                    // each with both keys set.
                    en.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(en);
            }
            return list;
        }

        #endregion
    }
}
