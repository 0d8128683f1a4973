/*
 * Represents one sys_sysSort record, including its parent links, level and flags, as typed
 * properties over a single key-value store that the constructor creates for that table name.
 * Setters store raw values by key, and getters convert them on each read through DataConvert.
 * TransDataTableToEntityList fills a new store for every DataTable row from all of its columns.
 * ConnectValuesWithChar hands the stores of a list to ValuesConnectUtil to join one field. Clone
 * builds a new instance and replaces its store with the clone of this one.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_sysSort数据实体类 。
	/// </summary>
	public class Sys_sysSort:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Shared backing for every property below, and also returned as is by the EntityCustom
		/// override.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_sysSort()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_sysSort");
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
		public string Name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public string Path
		{
			set{entityCus["path"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["path"]);}
		}
		public string Keys
		{
			set{entityCus["keys"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["keys"]);}
		}
		public int Del
		{
			set{entityCus["del"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["del"]);}
		}
		public int Levels
		{
			set{entityCus["levels"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["levels"]);}
		}
		/// <summary>
		/// Parentid and Parentkey are stored independently, and nothing in this class keeps them
		/// consistent with each other or with Levels and Path.
		/// </summary>
		public int Parentid
		{
			set{entityCus["parentid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentid"]);}
		}
		public string Parentkey
		{
			set{entityCus["parentkey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["parentkey"]);}
		}
		public int Hassellinfo
		{
			set{entityCus["hassellinfo"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["hassellinfo"]);}
		}
		/// <summary>
		/// The bool is stored as given. It is read back through DataConvert.ToBoolean, so a value
		/// loaded from a DataTable column is converted on every read.
		/// </summary>
		public bool Isconfirm
		{
			set{entityCus["isconfirm"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["isconfirm"]);}
		}
		/// <summary>
		/// The key is spelled isNewSellPro, with capitals, unlike the lowercase keys beside it.
		/// Setter and getter must change together if it is renamed.
		/// </summary>
		public bool IsNewSellPro
		{
			set{entityCus["isNewSellPro"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["isNewSellPro"]);}
		}
		public DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		#region 自定义方法

		public Sys_sysSort Clone()
		{
			Sys_sysSort obj = new Sys_sysSort();
			// Overwrites the store that the constructor just created with the clone of this
			// object's store.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysSort> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty input ends here with null, and ValuesConnectUtil is not called.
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
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysSort> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Comma becomes the separator; the other arguments pass through unchanged.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_sysSort> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_sysSort> list = new System.Collections.Generic.List<Sys_sysSort>();
			Sys_sysSort model = null;
			// Zero rows give an empty list. A null dt throws NullReferenceException on dt.Rows.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_sysSort();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied under its own column name, including columns that no
					// property reads.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
