/*
 * Wraps one record in an EntityCustom keyed "sys_districtRel", with typed properties over its id,
 * districtId, sysDistrictId, del and modifytime entries. DistrictId and SysDistrictId sit under
 * separate keys and are read and written independently. Setters write raw values, getters convert
 * with DataConvert, and the helpers below all use the same store.
 */
using System;
namespace Renrafen.ToolBox.DbEntity
{
	/// <summary>
	/// Sys_districtRel数据实体类 。
	/// </summary>
	public class Sys_districtRel:Renrafen.CommonUtil.BaseEntity
	{
		/// <summary>
		/// The only state of the record; no property has its own field.
		/// </summary>
		private Renrafen.CommonUtil.EntityCustom entityCus;

		public Sys_districtRel()
		{
			entityCus = new Renrafen.CommonUtil.EntityCustom("sys_districtRel");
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
		public int DistrictId
		{
			set{entityCus["districtId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["districtId"]);}
		}
		public int SysDistrictId
		{
			set{entityCus["sysDistrictId"]=value;}
			get{return Renrafen.CommonUtil.DataConvert.ToInt(entityCus["sysDistrictId"]);}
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

		public Sys_districtRel Clone()
		{
			Sys_districtRel obj = new Sys_districtRel();
			// entityCus.Clone() takes the place of the store built by the new instance's
			// constructor.
			obj.entityCus = entityCus.Clone();

			return obj;
		}

		/// <summary>
		/// 将集合中指定字段的值用分隔符连接成字符串
		/// </summary>
		/// <param name="list">集合</param>
		/// <returns></returns>
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_districtRel> list, string fieldName, char connectChar, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Returns null for null or empty input before collecting anything.
			if (list == null || list.Count <= 0)
			{
				return null;
			}
			System.Collections.Generic.IList<Renrafen.CommonUtil.EntityCustom> entityList = new System.Collections.Generic.List<Renrafen.CommonUtil.EntityCustom>();
			for (int i = 0; i < list.Count; i++)
			{
				entityList.Add(list[i].EntityCustom);
			}
			// Hands the collected stores, one per item and in order, to ValuesConnectUtil for
			// joining.
			return Renrafen.CommonUtil.ValuesConnectUtil.ConnectValuesWithChar(entityList, fieldName, connectChar, wrapCharType, trim);
		}
		public static string ConnectValuesWithChar(System.Collections.Generic.IList<Sys_districtRel> list, string fieldName, Renrafen.CommonUtil.WrapCharType wrapCharType, bool trim)
		{
			// Joins with a comma.
			return ConnectValuesWithChar(list, fieldName, ',', wrapCharType, trim);
		}

		/// <summary>
		/// 将DataTable转换为列表
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static System.Collections.Generic.IList<Sys_districtRel> TransDataTableToEntityList(System.Data.DataTable dt)
		{
			System.Collections.Generic.IList<Sys_districtRel> list = new System.Collections.Generic.List<Sys_districtRel>();
			Sys_districtRel model = null;
			// The row loop needs a non-null dt; zero rows give an empty list.
			for (int n = 0; n < dt.Rows.Count; n++)
			{
				model = new Sys_districtRel();
				foreach (System.Data.DataColumn column in dt.Columns)
				{
					// Stored under ColumnName, so a column named sysDistrictId fills
					// SysDistrictId.
					model.EntityCustom.SetValue(column.ColumnName, dt.Rows[n][column]);
				}
				list.Add(model);
			}
			return list;
		}

		#endregion
	}
}
