/*
 * Holds one row of the Sp_pddCategory table in a keyed value store. Properties describe a category
 * node: id and keys, source and translated names, parent key and parent id, level, index, remark,
 * flags for children and size chart, shop type and modify time. Setters write values under
 * column-name keys, and getters convert them through DataConvert on read. Static helpers map
 * DataTable rows to entities and join one field across a list, and Clone gives a new instance over
 * a cloned store.
 */
using System;
namespace Shopee.ZhuliItem.DbEntity
{
	/// <summary>
	/// Sp_pddCategory数据实体类 。
	/// </summary>
	public class Sp_pddCategory:Renrafen.CommonUtil.BaseEntity
	{
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sp_pddCategory()
		{
			// Unlike the other entity types, this table name starts with a capital letter and
			// matches the class name.
			entityCus = new Renrafen.CommonUtil.EntityCustom("Sp_pddCategory");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		/// <summary>
		/// The properties here use lowercase names, but each one maps to exactly one key of the
		/// same spelling.
		/// </summary>
		public int id
		{
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int keys
		{
			set{entityCus["keys"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["keys"]);}
		}
		public string name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public string nameSource
		{
			set{entityCus["nameSource"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["nameSource"]);}
		}
		public string nameTranslate
		{
			set{entityCus["nameTranslate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["nameTranslate"]);}
		}
		/// <summary>
		/// parentKey and parentId are two separate stored columns, and nothing here keeps them
		/// consistent with each other or with levels.
		/// </summary>
		public int parentKey
		{
			set{entityCus["parentKey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentKey"]);}
		}
		public int parentId
		{
			set{entityCus["parentId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentId"]);}
		}
		public int levels
		{
			set{entityCus["levels"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["levels"]);}
		}
		public int index
		{
			set{entityCus["index"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["index"]);}
		}
		public string remark
		{
			set{entityCus["remark"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["remark"]);}
		}
		/// <summary>
		/// hasChildren is a stored flag, not computed from other rows, so it keeps whatever value
		/// was loaded or assigned.
		/// </summary>
		public bool hasChildren
		{
			set{entityCus["hasChildren"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["hasChildren"]);}
		}
		public bool isSizechart
		{
			set{entityCus["isSizechart"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["isSizechart"]);}
		}
		public int shopType
		{
			set{entityCus["shopType"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopType"]);}
		}
		/// <summary>
		/// Uses the camel-case key "modifyTime", unlike the "modifytime" key in Pdd_pictureMark and
		/// Pdd_uploadInfo.
		/// </summary>
		public DateTime modifyTime
		{
			set{entityCus["modifyTime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifyTime"]);}
		}
		#region 自定义方法

		public Sp_pddCategory Clone()
		{
			Sp_pddCategory obj = new Sp_pddCategory();
			// The copy keeps this instance's table name and values as returned by
			// EntityCustom.Clone.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sp_pddCategory> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null, not an empty string, for a null or empty list.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sp_pddCategory> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Joins with ',' as the separator.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sp_pddCategory> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sp_pddCategory> list = new System.Collections.Generic.List<Sp_pddCategory>();
			Sp_pddCategory model = null;
			// Builds one entity per row. With three rows the result holds three entities in row
			// order, and an empty table gives an empty list.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sp_pddCategory();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// The column name becomes the key, and each getter looks up only its own key
					// string, such as "parentKey".
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
