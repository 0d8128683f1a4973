/*
 * Holds one record as an EntityCustom named sys_pictureCategory, exposing id, shopid, categoryid,
 * categoryname, categoryparentid, photospacetype and modifytime as typed properties. Setters store
 * values as given, and getters convert with DataConvert, so the EntityCustom is the only state.
 * Static helpers load entities from DataTable rows and join one field across a list through
 * ValuesConnectUtil.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_pictureCategory数据实体类 。
	/// </summary>
	public class Sys_pictureCategory:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Only state of the entity; replaced on copies by Clone.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_pictureCategory()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_pictureCategory");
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
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public string Categoryid
		{
			set{entityCus["categoryid"]=value;}
			// Categoryid and Categoryparentid are strings read through DataConvert.ToString, while
			// Shopid and Photospacetype are ints.
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["categoryid"]);}
		}
		public string Categoryname
		{
			set{entityCus["categoryname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["categoryname"]);}
		}
		public string Categoryparentid
		{
			set{entityCus["categoryparentid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["categoryparentid"]);}
		}
		public int Photospacetype
		{
			set{entityCus["photospacetype"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["photospacetype"]);}
		}
		public DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		#region 自定义方法

		public Sys_pictureCategory Clone()
		{
			Sys_pictureCategory obj = new Sys_pictureCategory();
			// The copy's constructor-made EntityCustom is replaced by entityCus.Clone().
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_pictureCategory> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null instead of an empty string when there is nothing to join.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// Entity i supplies item i; a null element throws NullReferenceException.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_pictureCategory> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// The comma overload; null and empty lists still give null.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_pictureCategory> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_pictureCategory> list = new System.Collections.Generic.List<Sys_pictureCategory>();
			Sys_pictureCategory model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				// A fresh instance per row keeps each list item distinct.
				model = new Sys_pictureCategory();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is stored under its own name; a table of two rows with columns
					// shopid and categoryname yields two entities with those two entries.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
