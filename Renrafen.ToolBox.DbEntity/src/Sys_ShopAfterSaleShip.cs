/*
 * Data entity for the sys_ShopAfterSaleShip table, with all columns kept in one EntityCustom
 * store. Each property writes its raw value under a column key and reads it back through
 * DataConvert. Static helpers build a list from DataTable rows and join one field across entities,
 * and Clone gives a new entity with a copied store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_ShopAfterSaleShip数据实体类 。
	/// </summary>
	public class Sys_ShopAfterSaleShip:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Backing store for every column, created with the table name.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_ShopAfterSaleShip()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_ShopAfterSaleShip");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Id
		{
			// Values are stored as given and converted on each read, so what a getter returns
			// depends on DataConvert.
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public string Keys
		{
			set{entityCus["keys"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["keys"]);}
		}
		public string Name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public DateTime Modifydate
		{
			set{entityCus["modifydate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifydate"]);}
		}
		#region 自定义方法

		public Sys_ShopAfterSaleShip Clone()
		{
			Sys_ShopAfterSaleShip obj = new Sys_ShopAfterSaleShip();
			// Uses EntityCustom.Clone's result in place of the constructor's empty store.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_ShopAfterSaleShip> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// An empty or null list short-circuits to null, not an empty string.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				// Collects the stores in list order; a null element throws.
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_ShopAfterSaleShip> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Joins with a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_ShopAfterSaleShip> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_ShopAfterSaleShip> list = new System.Collections.Generic.List<Sys_ShopAfterSaleShip>();
			Sys_ShopAfterSaleShip model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_ShopAfterSaleShip();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column of the row goes into the store by name, including ones with no
					// property. Zero rows returns an empty list, and a null dt throws.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
