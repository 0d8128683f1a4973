/*
 * Wraps one record in an EntityCustom keyed "sys_addressRel" and exposes its id, addrId,
 * sysAddrId, del and modifytime entries as typed properties. Setters write raw values into the
 * store, and getters read them back through DataConvert. Clone, the value-joining helpers and the
 * DataTable loader all act on that one store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_addressRel数据实体类 。
	/// </summary>
	public class Sys_addressRel:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Single store behind every property; Clone replaces it on the new instance.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_addressRel()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_addressRel");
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
		public int AddrId
		{
			set{entityCus["addrId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["addrId"]);}
		}
		public int SysAddrId
		{
			set{entityCus["sysAddrId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sysAddrId"]);}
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

		public Sys_addressRel Clone()
		{
			Sys_addressRel obj = new Sys_addressRel();
			// The store the constructor just made is dropped here, so the copy holds only what
			// entityCus.Clone() returns.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_addressRel> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list returns null rather than an empty string, and nothing is
			// joined.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			// The gathered stores keep the list's order; separator, wrapping and trimming are left
			// to ValuesConnectUtil.
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_addressRel> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Shortcut that joins with a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_addressRel> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_addressRel> list = new System.Collections.Generic.List<Sys_addressRel>();
			Sys_addressRel model = null;
			// dt must not be null; a table with no rows yields an empty list, not null.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_addressRel();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied under its ColumnName, so a column reaches a property
					// only if it is named with that property's key, e.g. addrId for AddrId.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
