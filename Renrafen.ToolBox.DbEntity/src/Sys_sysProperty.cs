/*
 * Maps one sys_sysProperty row onto an EntityCustom store, with typed int, string and bool
 * properties that each write one key and read it back through a DataConvert call. Issellpro is the
 * one bool and goes through DataConvert.ToBoolean. Beyond the helpers shared by the other
 * entities, the class can also build instances from chosen DataRow objects.
 * TransDataRowToEntityList wraps a single row into an array and passes it to
 * TransDataRowsToEntityList. That method takes its column set from dt but its values from the
 * given rows.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_sysProperty数据实体类 。
	/// </summary>
	public class Sys_sysProperty:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Every property and helper works through this store, which the constructor creates under
		/// "sys_sysProperty".
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_sysProperty()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_sysProperty");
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
		public int Sysid
		{
			set{entityCus["sysid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sysid"]);}
		}
		public int Sortid
		{
			set{entityCus["sortid"]=value;}
			// Key "sortid", read as int; nothing here orders instances by it.
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sortid"]);}
		}
		public string Name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public string Keys
		{
			set{entityCus["keys"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["keys"]);}
		}
		public int Valuetype
		{
			set{entityCus["valuetype"]=value;}
			// An int code under "valuetype"; its meaning is not interpreted here.
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["valuetype"]);}
		}
		public bool Issellpro
		{
			set{entityCus["issellpro"]=value;}
			// The only bool property; reads go through DataConvert.ToBoolean rather than a cast,
			// so the stored object may be a value copied from a DataTable cell.
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["issellpro"]);}
		}
		public int Levels
		{
			set{entityCus["levels"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["levels"]);}
		}
		public int Parentid
		{
			set{entityCus["parentid"]=value;}
			// Plain int under "parentid", with no check that it points at another property record.
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentid"]);}
		}
		public int Del
		{
			set{entityCus["del"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["del"]);}
		}
		public DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		#region 自定义方法

		public Sys_sysProperty Clone()
		{
			Sys_sysProperty obj = new Sys_sysProperty();
			// Replaces the constructor's store with entityCus.Clone().
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysProperty> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty lists return null before ValuesConnectUtil is called.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			// fieldName must be a store key such as "keys", not a property name.
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysProperty> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Uses ',' as the separator.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_sysProperty> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_sysProperty> list = new System.Collections.Generic.List<Sys_sysProperty>();
			Sys_sysProperty model = null;
			// One instance per row of dt; zero rows give an empty list.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_sysProperty();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		/// <summary>
		/// 将DataTable中的一行转换为列表
		/// </summary>
		public static System.Collections.Generic.IList<Sys_sysProperty> TransDataRowToEntityList(System.Data.DataTable dt, System.Data.DataRow row)
		{
			// Wraps the single row in a one-element array, so the result always holds exactly one
			// instance.
			return TransDataRowsToEntityList(dt, new System.Data.DataRow[] { row });
		}

		/// <summary>
		/// 将DataTable中的多行转换为列表
		/// </summary>
		public static System.Collections.Generic.IList<Sys_sysProperty> TransDataRowsToEntityList(System.Data.DataTable dt, System.Data.DataRow[] rows)
		{
			System.Collections.Generic.IList<Sys_sysProperty> list = new System.Collections.Generic.List<Sys_sysProperty>();
			Sys_sysProperty model = null;
			// Loops over rows, not dt.Rows; an empty array gives an empty list, and a null array
			// throws NullReferenceException.
			for (int n = 0; n < rows.Length; n++)
			{
				model = new Sys_sysProperty();
				// Columns are taken from dt, and DataRow's indexer throws ArgumentException for a
				// column that belongs to another table, so every row must come from dt.
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Each row's value for a dt column is stored under that column's name.
					model.EntityCustom.SetValue(column.ColumnName, rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
