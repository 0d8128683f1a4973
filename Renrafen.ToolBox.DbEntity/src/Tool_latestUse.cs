/*
 * Stores one record keyed by "tool_latestUse" in an EntityCustom, with typed properties that write
 * raw values under fixed keys and read them back through DataConvert. The static methods convert
 * DataTable rows into instances and join a chosen field across a list, both by working on each
 * instance's store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Tool_latestUse数据实体类 。
	/// </summary>
	public class Tool_latestUse:Renrafen.CommonUtil.BaseEntity
	{
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Tool_latestUse()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("tool_latestUse");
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
		public string Toolcode
		{
			set{entityCus["toolcode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["toolcode"]);}
		}
		public string Sszgusername
		{
			set{entityCus["sszgusername"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sszgusername"]);}
		}
		/// <summary>
		/// The key is "latestUseTime" in mixed case, unlike the lower-case keys above, so a
		/// DataTable column reaches this property only if its name matches that key as EntityCustom
		/// compares keys.
		/// </summary>
		public DateTime Latestusetime
		{
			set{entityCus["latestUseTime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["latestUseTime"]);}
		}
		#region 自定义方法

		public Tool_latestUse Clone()
		{
			Tool_latestUse obj = new Tool_latestUse();
			// Replaces the store the new instance's constructor made with entityCus.Clone(); how
			// independent the result is from this instance rests on EntityCustom.Clone.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Tool_latestUse> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			// Entries map one to one in order, and a null entry throws when its EntityCustom is
			// read.
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		/// <summary>
		/// Shorthand that fixes the separator to ','.
		/// </summary>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Tool_latestUse> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Tool_latestUse> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Tool_latestUse> list = new System.Collections.Generic.List<Tool_latestUse>();
			Tool_latestUse model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Tool_latestUse();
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
