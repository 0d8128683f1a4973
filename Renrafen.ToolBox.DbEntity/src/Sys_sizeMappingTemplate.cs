/*
 * Wraps a sys_sizeMappingTemplate row in an EntityCustom store, exposing typed properties whose
 * setters write a fixed key and whose getters convert through DataConvert. Template_id is a long
 * and is read through ToLong, while the other numeric keys go through ToInt. The store key for the
 * modify time is "modifyTime", so a DataTable column must carry exactly that name for
 * TransDataTableToEntityList to fill ModifyTime. Clone and the joining helper reuse the store in
 * the same way as every entity here.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_sizeMappingTemplate数据实体类 。
	/// </summary>
	public class Sys_sizeMappingTemplate:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Single store for all values; the constructor creates it under the key
		/// "sys_sizeMappingTemplate".
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_sizeMappingTemplate()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_sizeMappingTemplate");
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
		public long Template_id
		{
			set{entityCus["template_id"]=value;}
			// Read as long through DataConvert.ToLong; the other numeric properties of this class
			// use ToInt.
			get{return Renrafen.CommonUtil.DataConvert.ToLong(entityCus["template_id"]);}
		}
		public string Template_name
		{
			set{entityCus["template_name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["template_name"]);}
		}
		public DateTime ModifyTime
		{
			// The key is "modifyTime" with a capital T, so a column or fieldName must use this
			// spelling.
			set{entityCus["modifyTime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifyTime"]);}
		}
		#region 自定义方法

		public Sys_sizeMappingTemplate Clone()
		{
			Sys_sizeMappingTemplate obj = new Sys_sizeMappingTemplate();
			// Replaces the store the constructor built with entityCus.Clone().
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sizeMappingTemplate> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null for a null or empty list instead of calling ValuesConnectUtil.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			// Passes the stores on unchanged; for example fieldName "template_id" joins the
			// Template_id values in whatever form ValuesConnectUtil produces.
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sizeMappingTemplate> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Defaults the separator to ','.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_sizeMappingTemplate> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_sizeMappingTemplate> list = new System.Collections.Generic.List<Sys_sizeMappingTemplate>();
			Sys_sizeMappingTemplate model = null;
			// dt must not be null; a table with no rows yields an empty list.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_sizeMappingTemplate();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Column names become store keys as given, so a column "modifyTime" fills
					// ModifyTime.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
