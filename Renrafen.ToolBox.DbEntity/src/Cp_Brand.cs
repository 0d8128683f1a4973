/*
 * Data entity for the cp_brand table. Every column value lives in a single EntityCustom store, and
 * the typed properties write into it and convert out of it on each read. Static helpers build
 * entities from DataTable rows and join one field across a list through ValuesConnectUtil. Clone
 * gives a new instance holding a copied store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Cp_Brand数据实体类 。
	/// </summary>
	public class Cp_Brand:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Holds all column values. The constructor creates it with the table name, and Clone
		/// replaces it with a copy.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Cp_Brand()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("cp_brand");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Id
		{
			// Setters store the raw value under the column key. Getters convert it through
			// DataConvert on every read, so the store may hold whatever type a DataTable cell had.
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public long Pid
		{
			set{entityCus["pid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToLong(entityCus["pid"]);}
		}
		public string Pname
		{
			set{entityCus["pname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["pname"]);}
		}
		public long Vid
		{
			set{entityCus["vid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToLong(entityCus["vid"]);}
		}
		public string Vname
		{
			set{entityCus["vname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["vname"]);}
		}
		public string BrandCode
		{
			set{entityCus["brandCode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["brandCode"]);}
		}
		public string CategoryCode
		{
			set{entityCus["categoryCode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["categoryCode"]);}
		}
		public DateTime Modifydate
		{
			set{entityCus["modifydate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifydate"]);}
		}
		#region 自定义方法

		public Cp_Brand Clone()
		{
			Cp_Brand obj = new Cp_Brand();
			// The constructor's empty store is replaced with the result of EntityCustom.Clone.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Cp_Brand> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list returns null, not an empty string, so callers must check for
			// null.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// Only the stores are passed on, in list order; a null element in the list throws
				// here.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Cp_Brand> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Same join, with a comma as the separator.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Cp_Brand> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Cp_Brand> list = new System.Collections.Generic.List<Cp_Brand>();
			Cp_Brand model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Cp_Brand();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied under its ColumnName, including columns no property
					// reads. An empty table gives an empty list, and a null dt throws.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
