/*
 * Data entity for the sn_bookSalescatalog table, backed by one EntityCustom store keyed by column
 * name. Typed properties write raw values in and convert them out through DataConvert. Static
 * helpers turn DataTable rows into entities and join a field across a list, and Clone produces an
 * entity with a copied store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sn_bookSalescatalog数据实体类 。
	/// </summary>
	public class Sn_bookSalescatalog:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Holds every column value; the constructor names it after the table.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sn_bookSalescatalog()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sn_bookSalescatalog");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Id
		{
			// Keys here use mixed case such as "shopId", and row loading stores values under the
			// DataTable's column names. Reads convert through DataConvert each time.
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int ShopId
		{
			set{entityCus["shopId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopId"]);}
		}
		public string SalesCatalogCode
		{
			set{entityCus["salesCatalogCode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["salesCatalogCode"]);}
		}
		public string SalesCatalogName
		{
			set{entityCus["salesCatalogName"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["salesCatalogName"]);}
		}
		#region 自定义方法

		public Sn_bookSalescatalog Clone()
		{
			Sn_bookSalescatalog obj = new Sn_bookSalescatalog();
			// Replaces the empty store from the constructor with the copy returned by
			// EntityCustom.Clone.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sn_bookSalescatalog> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null, not an empty string, when there is nothing to join.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// Passes the stores in list order; a null item throws.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sn_bookSalescatalog> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Joins with a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sn_bookSalescatalog> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sn_bookSalescatalog> list = new System.Collections.Generic.List<Sn_bookSalescatalog>();
			Sn_bookSalescatalog model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sn_bookSalescatalog();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Each row becomes one entity holding all of its columns by name. An empty
					// table yields an empty list, and a null dt throws.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
