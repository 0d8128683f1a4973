/*
 * Keeps one sys_sysLog row in an EntityCustom store, with string properties over url, userid,
 * tradeids, method and createtime plus an int id. Createtime is held as a string and read through
 * DataConvert.ToString, so no date conversion happens here. Unlike the other entities, this class
 * has no del or modifytime keys. Clone and the static helpers work on the store just as in the
 * other entity classes.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_sysLog数据实体类 。
	/// </summary>
	public class Sys_sysLog:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// The single store for every value, assigned in the constructor.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_sysLog()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_sysLog");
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
		public string Url
		{
			set{entityCus["url"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["url"]);}
		}
		public string Userid
		{
			set{entityCus["userid"]=value;}
			// A string key, even though other entities keep their id columns as int.
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["userid"]);}
		}
		public string Tradeids
		{
			set{entityCus["tradeids"]=value;}
			// Stored as a single string; nothing here splits it into separate ids.
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["tradeids"]);}
		}
		public string Method
		{
			set{entityCus["method"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["method"]);}
		}
		public string Createtime
		{
			set{entityCus["createtime"]=value;}
			// Kept as a string and read through DataConvert.ToString; callers must parse it
			// themselves to get a date.
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["createtime"]);}
		}
		#region 自定义方法

		public Sys_sysLog Clone()
		{
			Sys_sysLog obj = new Sys_sysLog();
			// Replaces the store made by the constructor with entityCus.Clone().
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysLog> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list returns null.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			// The collected stores are handed to ValuesConnectUtil, which does the joining.
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_sysLog> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Separator defaults to ','.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_sysLog> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_sysLog> list = new System.Collections.Generic.List<Sys_sysLog>();
			Sys_sysLog model = null;
			// A null dt throws at dt.Rows; an empty table yields an empty list.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_sysLog();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Column names become keys as written, so a column "tradeids" fills Tradeids.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
