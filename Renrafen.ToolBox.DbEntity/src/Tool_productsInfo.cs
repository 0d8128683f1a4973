/*
 * Represents one "tool_productsInfo" record stored in an EntityCustom, with typed properties over
 * fixed keys; most convert through DataConvert on read, while Pic casts its stored value to a byte
 * array. Bulk helpers turn DataTable rows into instances and join one field's values across a
 * list, and Clone gives a new instance the store's Clone result.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Tool_productsInfo数据实体类 。
	/// </summary>
	public class Tool_productsInfo:Renrafen.CommonUtil.BaseEntity
	{
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Tool_productsInfo()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("tool_productsInfo");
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
		public string Code
		{
			set{entityCus["code"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["code"]);}
		}
		public string Name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public int Types
		{
			set{entityCus["types"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["types"]);}
		}
		/// <summary>
		/// Its key is "indexUrl" in mixed case, so a DataTable column reaches it only if its name
		/// matches that key as EntityCustom compares keys.
		/// </summary>
		public string IndexUrl
		{
			set{entityCus["indexUrl"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["indexUrl"]);}
		}
		public byte[] Pic
		{
			set{entityCus["pic"]=value;}
			// Unlike the other getters this skips DataConvert: a stored value that is not a byte
			// array, such as DBNull.Value from a table row, reads as null.
			get{return entityCus["pic"] as byte[];}
		}
		public int Chargemode
		{
			set{entityCus["chargemode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["chargemode"]);}
		}
		public string Company
		{
			set{entityCus["company"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["company"]);}
		}
		public int Del
		{
			set{entityCus["del"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["del"]);}
		}
		public string Description
		{
			set{entityCus["description"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["description"]);}
		}
		/// <summary>
		/// Stored as given and read through DataConvert.ToBoolean, so what counts as true for a raw
		/// column value is set by that converter.
		/// </summary>
		public bool Ispub
		{
			set{entityCus["ispub"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["ispub"]);}
		}
		public bool Isrecommend
		{
			set{entityCus["isrecommend"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["isrecommend"]);}
		}
		public DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		public string Newver
		{
			set{entityCus["newver"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["newver"]);}
		}
		public DateTime Pubtime
		{
			set{entityCus["pubtime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["pubtime"]);}
		}
		public string Summary
		{
			set{entityCus["summary"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["summary"]);}
		}
		public int Usecount
		{
			set{entityCus["usecount"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["usecount"]);}
		}
		#region 自定义方法

		public Tool_productsInfo Clone()
		{
			Tool_productsInfo obj = new Tool_productsInfo();
			// Swaps the constructor's store for entityCus.Clone(); whether Pic's byte array is
			// then shared by both instances depends on EntityCustom.Clone.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Tool_productsInfo> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty input yields null, not an empty string.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// One store per entity in list order; a null entry throws NullReferenceException
				// here.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Tool_productsInfo> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Uses ',' as the separator.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Tool_productsInfo> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Tool_productsInfo> list = new System.Collections.Generic.List<Tool_productsInfo>();
			Tool_productsInfo model = null;
			// An empty table gives an empty list; a null dt throws at dt.Rows.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Tool_productsInfo();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// The cell value goes in unconverted, so a binary column arrives as byte[] and
					// Pic returns it, while DBNull.Value makes Pic null.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
