/*
 * Holds one row of the pdd_template table in a keyed value store. Typed properties cover template
 * id and name, shop id, type, remark, shop type and three flags. Values are written under
 * column-name keys and converted back through DataConvert on each read, with the flags going
 * through ToBoolean. Static helpers turn a DataTable into a list of these entities and join a
 * chosen field across a list into a delimited string. Clone gives a new instance over a cloned
 * store.
 */
using System;
namespace Shopee.ZhuliItem.DbEntity
{
	/// <summary>
	/// Pdd_template数据实体类 。
	/// </summary>
	public class Pdd_template:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Shared by every property, and writes made through EntityCustom land here as well.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Pdd_template()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("pdd_template");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Id
		{
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public string Templateid
		{
			set{entityCus["templateid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["templateid"]);}
		}
		public string Templatename
		{
			set{entityCus["templatename"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["templatename"]);}
		}
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public int Type
		{
			set{entityCus["type"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["type"]);}
		}
		public string Remark
		{
			set{entityCus["remark"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["remark"]);}
		}
		/// <summary>
		/// "shopType" is the only camel-case key in this type. TransDataTableToEntityList stores
		/// each value under whatever name its column carries, while this getter looks up only
		/// "shopType".
		/// </summary>
		public int ShopType
		{
			set{entityCus["shopType"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopType"]);}
		}
		/// <summary>
		/// Booleans are stored as assigned. Converting loaded values such as numbers is left to
		/// DataConvert.ToBoolean on read.
		/// </summary>
		public bool Preferred
		{
			set{entityCus["preferred"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["preferred"]);}
		}
		public bool Cod_enabled
		{
			set{entityCus["cod_enabled"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["cod_enabled"]);}
		}
		public bool Enabled
		{
			set{entityCus["enabled"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["enabled"]);}
		}
		#region 自定义方法

		public Pdd_template Clone()
		{
			Pdd_template obj = new Pdd_template();
			// The copy's store is whatever entityCus.Clone returns, not the one its constructor
			// built.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_template> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty input returns null before any other work.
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
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_template> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Defaults the separator to ','.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Pdd_template> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Pdd_template> list = new System.Collections.Generic.List<Pdd_template>();
			Pdd_template model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Pdd_template();
				// Builds one entity per row, with every column copied by name. An empty table
				// gives an empty list.
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
