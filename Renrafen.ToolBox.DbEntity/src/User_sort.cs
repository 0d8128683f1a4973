/*
 * Represents one "user_sort" record in an EntityCustom, with ShopId, SysId, SortId, SortKey,
 * SortName, SortPath and ParentId beside Id; unlike the tool records its keys are mixed case, such
 * as "shopId". Properties write raw values and read them through DataConvert, while the static
 * helpers fill instances from DataTable rows and join one field across a list.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// User_sort数据实体类 。
	/// </summary>
	public class User_sort:Renrafen.CommonUtil.BaseEntity
	{
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public User_sort()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("user_sort");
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
		/// <summary>
		/// The key is "shopId", so a DataTable column reaches this property only when its name
		/// matches that key as EntityCustom compares keys.
		/// </summary>
		public int ShopId
		{
			set{entityCus["shopId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopId"]);}
		}
		public int SysId
		{
			set{entityCus["sysId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sysId"]);}
		}
		public int SortId
		{
			set{entityCus["sortId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sortId"]);}
		}
		public string SortKey
		{
			set{entityCus["sortKey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sortKey"]);}
		}
		public string SortName
		{
			set{entityCus["sortName"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sortName"]);}
		}
		public string SortPath
		{
			set{entityCus["sortPath"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sortPath"]);}
		}
		/// <summary>
		/// ParentId and SortPath are stored separately; nothing here derives one from the other.
		/// </summary>
		public int ParentId
		{
			set{entityCus["parentId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentId"]);}
		}
		#region 自定义方法

		public User_sort Clone()
		{
			User_sort obj = new User_sort();
			// The instance built here starts with its own store, which is then replaced by
			// entityCus.Clone().
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<User_sort> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty lists return null, not an empty string.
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
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<User_sort> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Calls the full overload with ',' as the separator.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<User_sort> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<User_sort> list = new System.Collections.Generic.List<User_sort>();
			User_sort model = null;
			// A table of two rows yields two instances in row order; a null dt throws at dt.Rows.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new User_sort();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied by name without conversion, so DBNull.Value and
					// unmatched columns sit in the store as given.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
