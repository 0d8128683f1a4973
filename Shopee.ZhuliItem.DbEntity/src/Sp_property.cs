/*
 * Wraps one row of property data in an EntityCustom store and exposes its columns as typed
 * properties that read through DataConvert and write raw values back under the same key.
 * TransDataTableToEntityList builds one entity per DataTable row by column name, and Clone copies
 * the store through EntityCustom.Clone. ConnectValuesWithChar joins one field across a list
 * through ValuesConnectUtil and returns null for a null or empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.DbEntity
{
    public class Sp_property : BaseEntity
    {
        private EntityCustom entityCus = null;

        public Sp_property()
        {
            // Each instance gets its own store, created with the string sp_property.
            this.entityCus = new EntityCustom("sp_property");
        }

        public override EntityCustom EntityCustom
        {
            get { return entityCus; }
        }

        #region 字段属性
    /// <summary>
    /// Only Id and Itemid convert to int. Every other field, including Propertyid, Pid and Vid, is
    /// read as a string, so comparing those numerically needs parsing by the caller.
    /// </summary>
    public int Id{
		get{
			return DataConvert.ToInt(entityCus["id"]);
		}
		set{
			entityCus["id"] = value;
		}
	}

    public string Propertyid{
		get{
			return DataConvert.ToString(entityCus["propertyid"]);
		}
		set{
			entityCus["propertyid"] = value;
		}
	}

    public string Name_alias{
		get{
			return DataConvert.ToString(entityCus["name_alias"]);
		}
		set{
			entityCus["name_alias"] = value;
		}
	}

    public string Pid{
		get{
			return DataConvert.ToString(entityCus["pid"]);
		}
		set{
			entityCus["pid"] = value;
		}
	}

    public string Input_type{
		get{
			return DataConvert.ToString(entityCus["input_type"]);
		}
		set{
			entityCus["input_type"] = value;
		}
	}

    public string Value_format{
		get{
			return DataConvert.ToString(entityCus["value_format"]);
		}
		set{
			entityCus["value_format"] = value;
		}
	}

    public string Template_module_id{
		get{
			return DataConvert.ToString(entityCus["template_module_id"]);
		}
		set{
			entityCus["template_module_id"] = value;
		}
	}

    public string Template_pid{
		get{
			return DataConvert.ToString(entityCus["template_pid"]);
		}
		set{
			entityCus["template_pid"] = value;
		}
	}

    /// <summary>
    /// The key is the string value, which is unrelated to the setter's value keyword; this column
    /// is read and written like any other.
    /// </summary>
    public string Value{
		get{
			return DataConvert.ToString(entityCus["value"]);
		}
		set{
			entityCus["value"] = value;
		}
	}

    public string Value_unit{
		get{
			return DataConvert.ToString(entityCus["value_unit"]);
		}
		set{
			entityCus["value_unit"] = value;
		}
	}

    public string Vid{
		get{
			return DataConvert.ToString(entityCus["vid"]);
		}
		set{
			entityCus["vid"] = value;
		}
	}

    /// <summary>
    /// Itemid is stored as an int under the key itemid, the same key name that Sp_sku uses for its
    /// Itemid.
    /// </summary>
    public int Itemid{
		get{
			return DataConvert.ToInt(entityCus["itemid"]);
		}
		set{
			entityCus["itemid"] = value;
		}
	}

    public string Remark1{
		get{
			return DataConvert.ToString(entityCus["remark1"]);
		}
		set{
			entityCus["remark1"] = value;
		}
	}

    public string Remark2{
		get{
			return DataConvert.ToString(entityCus["remark2"]);
		}
		set{
			entityCus["remark2"] = value;
		}
	}

    public string Remark3{
		get{
			return DataConvert.ToString(entityCus["remark3"]);
		}
		set{
			entityCus["remark3"] = value;
		}
	}

        #endregion

        #region 内部方法

        /// <summary>
        /// 克隆新的实体
        /// </summary>
        /// <returns>返回克隆的新实体</returns>
        public Sp_property Clone()
        {
            Sp_property lta = new Sp_property();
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
        public static string ConnectValuesWithChar(IList<Sp_property> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list returns null rather than an empty string.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            IList<EntityCustom> entityCusList = new List<EntityCustom>();
            for (int i = 0; i < list.Count; i++)
            {
                // A null element throws here when its EntityCustom is read.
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
        public static string ConnectValuesWithChar(IList<Sp_property> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Same as the overload above, with a comma as the separator.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将一个DataTable中的数据转为实体list列表
        /// </summary>
        /// <param name="dt">需要转换的数据DataTable</param>
        /// <returns>返回IList对象列表</returns>
        public static IList<Sp_property> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table gives an empty list; a null table throws at dt.Rows.
            IList<Sp_property> list = new List<Sp_property>();
            Sp_property en = null;
            for (int i = 0; i < dt.Rows.Count; i++) 
            {
                en = new Sp_property();
                foreach (DataColumn dc in dt.Columns) 
                {
                    // Each column is stored under its column name whether or not a property reads
                    // it. For example, a two-row table with columns id and value yields two
                    // entities, each with both keys set.
                    en.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                list.Add(en);
            }
            return list;
        }

        #endregion
    }
}
