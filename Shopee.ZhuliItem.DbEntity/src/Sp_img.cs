/*
 * Holds one row of the sp_img table in a keyed value store. Properties cover item id, image url,
 * watermarked url and its type, width, height, type, id and priority. Setters write values under
 * column-name keys, and getters convert them through DataConvert on read. Url and UrlHttp both use
 * the "url" key, so they are two names for one stored value. Static helpers map DataTable rows to
 * entities and join one field over a list, and Clone gives a new instance over a cloned store.
 */
using System;
namespace Shopee.ZhuliItem.DbEntity
{
	/// <summary>
	/// Sp_img数据实体类 。
	/// </summary>
	public class Sp_img:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// All properties read and write here by key.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sp_img()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sp_img");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		public int Itemid
		{
			set{entityCus["itemid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["itemid"]);}
		}
		public string Url
		{
			set{entityCus["url"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["url"]);}
		}
		public string UrlWatermark
		{
			// The watermark keys, "urlWatermark" and "urlWatermarkType", keep camel case, unlike
			// the lowercase keys of the other properties.
			set { entityCus["urlWatermark"] = value; }
			get { return Renrafen.CommonUtil.DataConvert.ToString(entityCus["urlWatermark"]); }
		}
		public int UrlWatermarkType
		{
			set { entityCus["urlWatermarkType"] = value; }
			get { return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["urlWatermarkType"]); }
		}
		public string UrlHttp
		{
			// Reads and writes the same "url" key as Url, so setting either one changes what both
			// return. For example, after setting UrlHttp, Url reads that same stored value.
			set { entityCus["url"] = value; }
			get { return Renrafen.CommonUtil.DataConvert.ToString(entityCus["url"]); }
		}
		/// <summary>
		/// Width and Height are stored ints, and nothing here derives them from the image.
		/// </summary>
		public int Width
		{
			set{entityCus["width"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["width"]);}
		}
		public int Height
		{
			set{entityCus["height"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["height"]);}
		}
		public string Type
		{
			set{entityCus["type"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["type"]);}
		}
		public int Id
		{
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		/// <summary>
		/// Priority is only stored; this type applies no ordering by it.
		/// </summary>
		public int Priority
		{
			set{entityCus["priority"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["priority"]);}
		}
		#region 自定义方法

		public Sp_img Clone()
		{
			Sp_img obj = new Sp_img();
			// Replaces the constructor's fresh store with a clone of this instance's store.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sp_img> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Null or empty input returns null.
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
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sp_img> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sp_img> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sp_img> list = new System.Collections.Generic.List<Sp_img>();
			Sp_img model = null;
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sp_img();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column of the row is copied by name, so a column named url fills both
					// Url and UrlHttp.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
