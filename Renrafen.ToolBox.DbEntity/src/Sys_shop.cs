/*
 * Gives typed access to a wide record of account settings, tokens, expiry times, flags and decimal
 * rates, all held in one private EntityCustom store. Each property setter writes the raw value
 * under a fixed key, and each getter converts it back through a DataConvert method matched to its
 * type: ToInt, ToLong, ToString, ToBoolean, ToDateTime or ToDecimal. An int constant and the
 * Sys_ID enum sit beside the properties as fixed platform numbers. The static helpers build lists
 * from DataTable rows, or pass the stores of a list to ValuesConnectUtil to join one field.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_shop数据实体类 。
	/// </summary>
	public class Sys_shop:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// This one store backs every property; the class keeps no other per-instance state.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_shop()
		{
			// The store is named after this class, with the first letter in lowercase.
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_shop");
		}

		public override Renrafen.CommonUtil.EntityCustom EntityCustom
		{
			get { return entityCus; }
		}

		/// <summary>
		/// 1688 的平台编号
		/// </summary>
		public const int SYS_ALIBAB12 = 12;

		/// <summary>
		/// 平台编号
		/// </summary>
		public enum Sys_ID
		{
			/// <summary>
			/// The values are explicit and skip 5 and 6; casting an int such as 5 to Sys_ID still
			/// succeeds in C#, but it matches no named member.
			/// </summary>
			Taobao = 1,
			Paipai_Qqbuy = 2,
			Jingdong = 3,
			Yhd = 4,
			Alibaba = 7
		}

		public int Id
		{
			set{entityCus["id"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["id"]);}
		}
		public int Sysid
		{
			// Sysid is stored and read as an int, not as Sys_ID, so any integer round-trips
			// through it unchanged.
			set{entityCus["sysid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sysid"]);}
		}
		public string Name
		{
			set{entityCus["name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["name"]);}
		}
		public string Username
		{
			set{entityCus["username"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["username"]);}
		}
		public string Password
		{
			set{entityCus["password"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["password"]);}
		}
		public string Appkey
		{
			set{entityCus["appkey"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["appkey"]);}
		}
		public string Appsecret
		{
			set{entityCus["appsecret"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["appsecret"]);}
		}
		public string Awssecret
		{
			set{entityCus["awssecret"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["awssecret"]);}
		}
		public string Authcode
		{
			set{entityCus["authcode"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["authcode"]);}
		}
		public string Sszgusername
		{
			set{entityCus["sszgusername"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["sszgusername"]);}
		}
		public int Istmall
		{
			// Istmall and Isdelete are read as ints, while Isdefault, Autologin and the Is_
			// properties are read as bools; callers must use the matching type.
			set{entityCus["istmall"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["istmall"]);}
		}
		public bool Isdefault
		{
			set{entityCus["isdefault"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["isdefault"]);}
		}
		public int Isdelete
		{
			set{entityCus["isdelete"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["isdelete"]);}
		}
		public int Assignstate
		{
			set{entityCus["assignstate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["assignstate"]);}
		}
		public bool Autologin
		{
			set{entityCus["autologin"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["autologin"]);}
		}
		public int Credit
		{
			set{entityCus["credit"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["credit"]);}
		}
		public DateTime Crtdate
		{
			set{entityCus["crtdate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["crtdate"]);}
		}
		/// <summary>
		/// This class uses the key modifydate, while the relation and name classes use modifytime.
		/// </summary>
		public DateTime Modifydate
		{
			set{entityCus["modifydate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["modifydate"]);}
		}
		public string Remark
		{
			set{entityCus["remark"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["remark"]);}
		}
		public int Processid
		{
			set{entityCus["processid"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["processid"]);}
		}
		public string Processname
		{
			set{entityCus["processname"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["processname"]);}
		}
		public int UseApi
		{
			set{entityCus["useApi"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["useApi"]);}
		}
		public long UserId
		{
			// UserId is the only property read through ToLong, so it holds values beyond the int
			// range.
			set{entityCus["userId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToLong(entityCus["userId"]);}
		}
		public string Shopshowurl
		{
			set{entityCus["shopshowurl"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["shopshowurl"]);}
		}
		public int OrderState
		{
			// Keys such as orderState and useApi are camelCase, unlike the all-lowercase keys
			// above; each must match its column name exactly.
			set{entityCus["orderState"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["orderState"]);}
		}
		public string OrderVer
		{
			// OrderVer is stored as a string and OrderVerNum as an int under separate keys;
			// nothing here keeps them in step.
			set{entityCus["orderVer"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["orderVer"]);}
		}
		public int OrderVerNum
		{
			set{entityCus["orderVerNum"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["orderVerNum"]);}
		}
		public DateTime OrderDeadLine
		{
			set{entityCus["orderDeadLine"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["orderDeadLine"]);}
		}
		public DateTime R2_expires_in
		{
			// The expiry values are DateTime fields read through ToDateTime, despite the
			// expires_in names; the setters store whatever DateTime is passed in.
			set{entityCus["r2_expires_in"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["r2_expires_in"]);}
		}
		public DateTime W2_expires_in
		{
			set{entityCus["w2_expires_in"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["w2_expires_in"]);}
		}
		public DateTime R2_expires_in_shop
		{
			set{entityCus["r2_expires_in_shop"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDateTime(entityCus["r2_expires_in_shop"]);}
		}
		public string Access_token_shop
		{
			// The token strings are kept under their own keys; this class does not link them to
			// the expiry fields above.
			set{entityCus["access_token_shop"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["access_token_shop"]);}
		}
		public string Refresh_token_shop
		{
			set{entityCus["refresh_token_shop"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["refresh_token_shop"]);}
		}
		public string ShopeeShopId
		{
			set{entityCus["shopeeShopId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["shopeeShopId"]);}
		}
		public string ShopeeShopName
		{
			set{entityCus["shopeeShopName"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["shopeeShopName"]);}
		}
		public string Merchant_name
		{
			set{entityCus["merchant_name"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["merchant_name"]);}
		}
		public bool Is_cnsc
		{
			set{entityCus["is_cnsc"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["is_cnsc"]);}
		}
		public bool Is_cb
		{
			set{entityCus["is_cb"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["is_cb"]);}
		}
		public bool Is_sip
		{
			set{entityCus["is_sip"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToBoolean(entityCus["is_sip"]);}
		}
		public string Status
		{
			set{entityCus["status"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["status"]);}
		}
		public string Region
		{
			set{entityCus["region"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["region"]);}
		}
		public string Currency
		{
			set{entityCus["currency"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["currency"]);}
		}
		public string SiteCurrent
		{
			// SiteCurrent and Currency are separate string keys, set independently.
			set{entityCus["siteCurrent"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToString(entityCus["siteCurrent"]);}
		}
		public decimal ExchangeRate
		{
			// The rates are read through ToDecimal, so values stored from a DataTable come back as
			// decimal with no rounding applied in this class.
			set{entityCus["exchangeRate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDecimal(entityCus["exchangeRate"]);}
		}
		public decimal CommissionRate
		{
			set{entityCus["commissionRate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDecimal(entityCus["commissionRate"]);}
		}
		public decimal AdjustmentRate
		{
			set{entityCus["adjustmentRate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDecimal(entityCus["adjustmentRate"]);}
		}
		public decimal ServiceRate
		{
			set{entityCus["serviceRate"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToDecimal(entityCus["serviceRate"]);}
		}
		#region 自定义方法

		public Sys_shop Clone()
		{
			Sys_shop obj = new Sys_shop();
			// The private store of the new copy is replaced by a clone of this one's store, made
			// possible because private members are accessible across instances of the same class.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_shop> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null for a null or empty list, before any work is done.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			// The stores are collected in list order and then joined by ValuesConnectUtil.
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_shop> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// This overload joins with a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_shop> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_shop> list = new System.Collections.Generic.List<Sys_shop>();
			Sys_shop model = null;
			// A table with no rows gives an empty list; dt itself is dereferenced without a null
			// check.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_shop();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Every column is copied by name, so the properties see only the columns whose
					// names equal their keys.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
