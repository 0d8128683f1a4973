/*
 * Data entity for the pdd_sort table, built on one EntityCustom store keyed by column name. Each
 * typed property writes its raw value into the store and converts it back through DataConvert when
 * read. The static helpers fill entities from DataTable rows and join a chosen field across a list
 * through ValuesConnectUtil. Clone yields a separate entity carrying the store's own copy.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Pdd_sort数据实体类 。
	/// </summary>
	public class Pdd_sort:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Single store for every column value. It is created with the table name in the
		/// constructor and swapped out only by Clone.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Pdd_sort()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("pdd_sort");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Id
		{
			// The key strings must match the column names used when rows are loaded. Reads always
			// go through DataConvert, so the int type comes from the conversion, not from what was
			// stored.
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public int Parentid
		{
			set{entityCus["parentid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentid"]);}
		}
		public int Sortkey
		{
			set{entityCus["sortkey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sortkey"]);}
		}
		public string Sortname
		{
			set{entityCus["sortname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sortname"]);}
		}
		public int Level
		{
			set{entityCus["level"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["level"]);}
		}
		public DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		public int Del
		{
			set{entityCus["del"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["del"]);}
		}
		public int HasClothesFabric
		{
			set{entityCus["hasClothesFabric"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["hasClothesFabric"]);}
		}
		public int Parentkey
		{
			set{entityCus["parentkey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentkey"]);}
		}
		#region 自定义方法

		public Pdd_sort Clone()
		{
			Pdd_sort obj = new Pdd_sort();
			// The new object's freshly built store is discarded in favour of EntityCustom.Clone's
			// result.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_sort> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null and empty lists both short-circuit to null rather than an empty string.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// Hands over each entity's store in list order; a null entry throws when its
				// EntityCustom is read.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_sort> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Comma-separated form of the overload above.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Pdd_sort> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Pdd_sort> list = new System.Collections.Generic.List<Pdd_sort>();
			Pdd_sort model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Pdd_sort();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// One entity per row, in row order, with every column stored under its own
					// name. A table with no rows returns an empty list, not null; a null dt throws
					// on dt.Rows.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
