/*
 * Represents one entry with a shop id, parent id, parent text, path, name, level, keys, upload and
 * sync state and two dates, held in a private EntityCustom store. Each property writes its raw
 * value under a fixed key and reads it back through DataConvert. The static helpers build
 * instances from DataTable rows, or pass a list's stores to ValuesConnectUtil to join one named
 * field into a single string.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_shopSort数据实体类 。
	/// </summary>
	public class Sys_shopSort:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// This is the only backing store; all properties go through it.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_shopSort()
		{
			// The store's name is the class name, first letter lowercased.
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_shopSort");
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
		public int Shopid
		{
			set{entityCus["shopid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["shopid"]);}
		}
		public int Parentid
		{
			// Parentid, Parent and Path are three independent keys; setting one never changes the
			// others, so code that moves an entry must update each one itself.
			set{entityCus["parentid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["parentid"]);}
		}
		public string Parent
		{
			set{entityCus["parent"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["parent"]);}
		}
		public string Path
		{
			set{entityCus["path"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["path"]);}
		}
		public string Sortname
		{
			set{entityCus["sortname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sortname"]);}
		}
		public int Sortlevels
		{
			// Sortlevels is stored as given; this class does not work it out from Path or
			// Parentid.
			set{entityCus["sortlevels"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sortlevels"]);}
		}
		public string Apikey
		{
			// Apikey and Keyinshop are separate string keys with no check between them.
			set{entityCus["apikey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["apikey"]);}
		}
		public string Keyinshop
		{
			set{entityCus["keyinshop"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["keyinshop"]);}
		}
		public int Isdelete
		{
			set{entityCus["isdelete"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["isdelete"]);}
		}
		public int Isupload
		{
			// Isdelete, Isupload and Synchstate are all read as ints, not bools, so compare them
			// numerically.
			set{entityCus["isupload"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["isupload"]);}
		}
		public int Synchstate
		{
			set{entityCus["synchstate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["synchstate"]);}
		}
		public string Uploadfailmsg
		{
			// Uploadfailmsg is a free string, set independently of Isupload.
			set{entityCus["uploadfailmsg"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["uploadfailmsg"]);}
		}
		public DateTime Crtdate
		{
			set{entityCus["crtdate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["crtdate"]);}
		}
		public DateTime Modifydate
		{
			// Neither date is set automatically; callers assign both.
			set{entityCus["modifydate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifydate"]);}
		}
		#region 自定义方法

		public Sys_shopSort Clone()
		{
			Sys_shopSort obj = new Sys_shopSort();
			// The copy's constructor-made store is replaced with a clone of this one's store.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_shopSort> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// A null or empty list gives null before ValuesConnectUtil is called.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			// The store of each item is added in the list's order.
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_shopSort> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// This overload passes ',' as the separator and keeps the other arguments unchanged.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_shopSort> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_shopSort> list = new System.Collections.Generic.List<Sys_shopSort>();
			Sys_shopSort model = null;
			// An empty table returns an empty list, not null.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				// A new entity is created for every row, so list entries never share one object.
				model = new Sys_shopSort();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Each column is stored by its name; for example, one row with five columns
					// leads to five SetValue calls on a single entity.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
