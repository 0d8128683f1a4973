/*
 * Holds one row of the pdd_uploadInfo table in a keyed value store. Properties cover id, an int
 * shop id, sysid, an item online key and modification time. Setters write values under column-name
 * keys, and getters convert them with DataConvert on each read. Static helpers map DataTable rows
 * to entities and join one field over a list, and Clone gives a new instance over a cloned store.
 */
using System;
namespace Shopee.ZhuliItem.DbEntity
{
	/// <summary>
	/// Pdd_uploadInfo数据实体类 。
	/// </summary>
	public class Pdd_uploadInfo:Renrafen.CommonUtil.BaseEntity
	{
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Pdd_uploadInfo()
		{
			// This table name keeps a capital I, unlike the all-lowercase names in Pdd_pictureMark
			// and Pdd_template.
			entityCus = new Renrafen.CommonUtil.EntityCustom("pdd_uploadInfo");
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
		/// The shop id is an int here, while Pdd_pictureMark holds it as a string, so values taken
		/// from that type need conversion before they are compared.
		/// </summary>
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public string Sysid
		{
			set{entityCus["sysid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sysid"]);}
		}
		public string Itemonlinekey
		{
			set{entityCus["itemonlinekey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["itemonlinekey"]);}
		}
		/// <summary>
		/// The value is converted with DataConvert.ToDateTime on read, and nothing in this type
		/// sets it automatically.
		/// </summary>
		public System.DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		#region 自定义方法

		public Pdd_uploadInfo Clone()
		{
			Pdd_uploadInfo obj = new Pdd_uploadInfo();
			// Replaces the constructor's store with a clone of this instance's store.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_uploadInfo> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null for a null or empty list.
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
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_uploadInfo> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Pdd_uploadInfo> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Pdd_uploadInfo> list = new System.Collections.Generic.List<Pdd_uploadInfo>();
			Pdd_uploadInfo model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Pdd_uploadInfo();
				// Copies each column into the new entity under the column's own name; dt must not
				// be null.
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
