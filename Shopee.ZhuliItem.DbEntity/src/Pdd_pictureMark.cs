/*
 * Holds one row of the pdd_picturemark table in a keyed value store. Typed properties write values
 * under a column-name key and read them back through DataConvert conversions. The properties cover
 * a text mark (text, transparency, font flags, color, family, size, position) and an image mark
 * (path, transparency, position, mode, scale), along with shop id and modification time. Static
 * helpers build a list of these entities from a DataTable and join one field across a list into a
 * delimited string. Clone gives a separate instance whose store comes from cloning this one's.
 */
using System;
namespace Shopee.ZhuliItem.DbEntity
{
	/// <summary>
	/// Pdd_pictureMark数据实体类 。
	/// </summary>
	public class Pdd_pictureMark:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// Backing store for every property below. The indexer key is the column name, so a
		/// property reads back only what was written under its own key string.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Pdd_pictureMark()
		{
			// The table name given here travels with the store; Clone replaces this store with a
			// cloned one.
			entityCus = new Renrafen.CommonUtil.EntityCustom("pdd_picturemark");
		}

		/// <summary>
		/// Exposes the store instance itself rather than a copy, so callers that write through it
		/// change what the typed properties return.
		/// </summary>
		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		/// <summary>
		/// Setters store the raw value. Getters pass the stored object through DataConvert.ToInt on
		/// every read rather than caching a converted value.
		/// </summary>
		public int Id
		{
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		/// <summary>
		/// Shop id is a string here, while Pdd_template and Pdd_uploadInfo keep it as an int.
		/// </summary>
		public string Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["shopid"]);}
		}
		public int IsText
		{
			set{entityCus["istext"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["istext"]);}
		}
		public string Text
		{
			set{entityCus["text"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["text"]);}
		}
		public string TranspareText
		{
			set{entityCus["transparetext"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["transparetext"]);}
		}
		/// <summary>
		/// The font flags are stored and returned as strings, not bools, so their meaning rests on
		/// the text the column holds.
		/// </summary>
		public string FontBold
		{
			set{entityCus["fontbold"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontbold"]);}
		}
		public string FontItalic
		{
			set{entityCus["fontitalic"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontitalic"]);}
		}
		public string FontStrikeout
		{
			set{entityCus["fontstrikeout"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontstrikeout"]);}
		}
		public string FontUnderline
		{
			set{entityCus["fontunderline"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontunderline"]);}
		}
		public string FontColor
		{
			set{entityCus["fontcolor"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontcolor"]);}
		}
		public string FontFamily
		{
			set{entityCus["fontfamily"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontfamily"]);}
		}
		public string FontSize
		{
			set{entityCus["fontsize"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["fontsize"]);}
		}
		public string LocationText
		{
			set{entityCus["locationtext"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["locationtext"]);}
		}
		/// <summary>
		/// LocationX, LocationY and LocationText are separate columns, and none of them is computed
		/// from another.
		/// </summary>
		public int LocationX
		{
			set{entityCus["locationx"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["locationx"]);}
		}
		public int LocationY
		{
			set{entityCus["locationy"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["locationy"]);}
		}
		public string ImgPath
		{
			set{entityCus["imgpath"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["imgpath"]);}
		}
		public string TranspareImg
		{
			set{entityCus["transpareimg"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["transpareimg"]);}
		}
		public string LocationImg
		{
			set{entityCus["locationimg"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["locationimg"]);}
		}
		public int LocationImgX
		{
			set{entityCus["locationimgx"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["locationimgx"]);}
		}
		public int LocationImgY
		{
			set{entityCus["locationimgy"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["locationimgy"]);}
		}
		public string ImgMode
		{
			set{entityCus["imgmode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["imgmode"]);}
		}
		public string ImgScale
		{
			set{entityCus["imgscale"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["imgscale"]);}
		}
		public System.DateTime Modifytime
		{
			set{entityCus["modifytime"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifytime"]);}
		}
		#region 自定义方法

		public Pdd_pictureMark Clone()
		{
			// The constructor builds a fresh store, which the next line discards in favour of
			// entityCus.Clone(). The copy therefore carries this instance's table name and values
			// as that Clone call produces them.
			Pdd_pictureMark obj = new Pdd_pictureMark();
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_pictureMark> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list yields null, not an empty string, so callers must check for
			// null before using the result.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			// Only the stores are passed on, in list order. For two entities with Id 3 and 7 and
			// fieldName "id", the utility receives those two stores in that order.
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		/// <summary>
		/// Same as the overload above, with ',' as the separator.
		/// </summary>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Pdd_pictureMark> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Pdd_pictureMark> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Pdd_pictureMark> list = new System.Collections.Generic.List<Pdd_pictureMark>();
			Pdd_pictureMark model = null;
			// A null dt throws NullReferenceException here. An empty table returns an empty list,
			// not null.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Pdd_pictureMark();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied under its own name, including columns no property
					// reads. With columns id and text, each entity gets both keys, and the other
					// properties stay unset.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
