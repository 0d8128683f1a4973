/*
 * Maps content types to data operations through one static cache. GetDataOperate returns a cached
 * entry first. Otherwise it creates and caches an UploadDataOperate for CPages or ItemTitle, or an
 * ApiOperate for Custom, and returns null for any other type. SetDataOperate can register or
 * replace an entry ahead of time, and that entry then takes precedence over these defaults.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DataOperateImpl;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using static Renrafen.ToolBox.Tool.ToolServer;

namespace Renrafen.ToolBox.Tool.Engine.DataOperate
{
	public class DataOperateFactory : BaseDataOperateFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool HasOperater(ContentTypeEnum contentType)
		{
			return DataOperateFactory.m_dataOperateCollection.ContainsKey(contentType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetDataOperate(ContentTypeEnum contentType, BaseDataOperate dataOperate)
		{
			// A null operation is ignored rather than stored, so it cannot replace an existing
			// entry.
			if (dataOperate != null)
			{
				DataOperateFactory.m_dataOperateCollection[contentType] = dataOperate;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BaseDataOperate GetDataOperate(ContentTypeEnum contentType)
		{
			if (DataOperateFactory.m_dataOperateCollection.ContainsKey(contentType))
			{
				return DataOperateFactory.m_dataOperateCollection[contentType];
			}
			BaseDataOperate dataOperate = null;
			// CPages and ItemTitle are cached under separate keys, so each gets its own
			// UploadDataOperate instance.
			if (contentType == ContentTypeEnum.CPages || contentType == ContentTypeEnum.ItemTitle)
			{
				dataOperate = new UploadDataOperate();
				DataOperateFactory.m_dataOperateCollection[contentType] = dataOperate;
				return DataOperateFactory.m_dataOperateCollection[contentType];
			}
			if (contentType == ContentTypeEnum.Custom)
			{
				dataOperate = new ApiOperate();
				DataOperateFactory.m_dataOperateCollection[contentType] = dataOperate;
				return DataOperateFactory.m_dataOperateCollection[contentType];
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BaseDataOperate GetBaseDataOperate(ContentTypeEnum contentType)
		{
			return DataOperateFactory.GetDataOperate(contentType);
		}

		/// <summary>
		/// The field is static, so the instance override and every static method read and fill the
		/// same cache.
		/// </summary>
		private static Dictionary<ContentTypeEnum, BaseDataOperate> m_dataOperateCollection = new Dictionary<ContentTypeEnum, BaseDataOperate>();
	}
}
