/*
 * Wraps one row of the sys_ShopDefault table. Every property reads and writes a named slot in a
 * single EntityCustom created by the constructor, and getters convert values through DataConvert.
 * Clone gives a new instance holding a clone of that store. TransDataTableToEntityList builds one
 * instance per DataTable row, with values keyed by column name. The ConnectValuesWithChar
 * overloads pass the list's stores to ValuesConnectUtil, which joins one field's values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Renrafen.CommonUtil;

namespace Shopee.ZhuliItem.DbEntity
{
    public class Sys_ShopDefault : BaseEntity
    {
        /// <summary>
        /// The only storage for the entity; properties have no backing fields of their own, so
        /// everything set on an instance lives here under its key string.
        /// </summary>
        private EntityCustom entityCus;

        public Sys_ShopDefault()
        {
            entityCus = new EntityCustom("sys_ShopDefault");
        }

        /// <summary>
        /// Overrides the BaseEntity member so code working through the base type reaches this same
        /// store.
        /// </summary>
        public override EntityCustom EntityCustom
        {
            get
            {
                return entityCus;
            }
        }

        public int Id
        {
            get
            {
                return DataConvert.ToInt(entityCus["id"]);
            }
            set
            {
                entityCus["id"] = value;
            }
        }

        public int Shopid
        {
            get
            {
                return DataConvert.ToInt(entityCus["shopid"]);
            }
            set
            {
                entityCus["shopid"] = value;
            }
        }

        public string Shopname
        {
            get
            {
                return DataConvert.ToString(entityCus["shopname"]);
            }
            set
            {
                entityCus["shopname"] = value;
            }
        }

        public int deliveryAddressId
        {
            get
            {
                // Unlike the other all-lowercase keys, this key is mixed case, and a column copied
                // in by TransDataTableToEntityList is stored under exactly the name it carries.
                return DataConvert.ToInt(entityCus["deliveryAddressId"]);
            }
            set
            {
                entityCus["deliveryAddressId"] = value;
            }
        }

        public string Peopleinfo
        {
            get
            {
                return DataConvert.ToString(entityCus["peopleinfo"]);
            }
            set
            {
                entityCus["peopleinfo"] = value;
            }
        }

        public string Remark
        {
            get
            {
                return DataConvert.ToString(entityCus["remark"]);
            }
            set
            {
                entityCus["remark"] = value;
            }
        }

        public DateTime Modifytime
        {
            get
            {
                return DataConvert.ToDateTime(entityCus["modifytime"]);
            }
            set
            {
                entityCus["modifytime"] = value;
            }
        }

        public Sys_ShopDefault Clone()
        {
            Sys_ShopDefault entity = new Sys_ShopDefault();
            // Replaces the store the constructor just made, so the copy holds whatever
            // entityCus.Clone returns rather than an empty store.
            entity.entityCus = this.entityCus.Clone();
            return entity;
        }

        /// <summary>
        /// 链接列表值
        /// </summary>
        public static string ConnectValuesWithChar(IList<Sys_ShopDefault> list, string fieldName, char connectChar, WrapCharType wrapCharType, bool trim)
        {
            // A null or empty list gives null, not an empty string, so callers must check before
            // using the result.
            if (list == null || list.Count <= 0)
            {
                return null;
            }
            else
            {
                // Collects the store of every entity, in list order, because ValuesConnectUtil
                // works on EntityCustom objects rather than on this class.
                IList<EntityCustom> cusList = new List<EntityCustom>();
                for (int i = 0; i < list.Count; i++ )
                {
                    cusList.Add(list[i].EntityCustom);
                }
                return ValuesConnectUtil.ConnectValuesWithChar(cusList, fieldName, connectChar, wrapCharType, trim);
            }
        }

        /// <summary>
        /// 链接列表值
        /// </summary>
        public static string ConnectValuesWithChar(IList<Sys_ShopDefault> list, string fieldName, WrapCharType wrapCharType, bool trim)
        {
            // Uses a comma as the separator, e.g. three entities joined on "shopid" go through the
            // first overload with ','.
            return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
        }

        /// <summary>
        /// 将数据库查询的结果转换为表结构数据集合
        /// </summary>
        public static IList<Sys_ShopDefault> TransDataTableToEntityList(DataTable dt)
        {
            // An empty table yields an empty list, never null; a null dt throws on dt.Rows.
            IList<Sys_ShopDefault> dataList = new List<Sys_ShopDefault>();
            Sys_ShopDefault dataCell = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dataCell = new Sys_ShopDefault();
                foreach (DataColumn dc in dt.Columns)
                {
                    // Each column value is stored under its column name, so the properties only
                    // see it when that name matches their key, such as "shopid" or
                    // "deliveryAddressId".
                    dataCell.EntityCustom.SetValue(dc.ColumnName, dt.Rows[i][dc]);
                }
                dataList.Add(dataCell);
            }
            return dataList;
        }

    }
}
