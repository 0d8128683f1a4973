/*
 * Handles "sys_api" entities: it names that main table, rejects upload entities with any other
 * name, and resolves entities by shop id from shop data.
 */
using System;
using System.Runtime.CompilerServices;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using static Renrafen.ToolBox.Tool.ToolServer;

namespace DataOperateImpl
{
	internal class UploadDataOperate : BaseDataOperate
	{
		public override string MainTableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "sys_api";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void CheckUploadEntity(EntityCustom mainEntity)
		{
			// A null entity throws, and so does a name that differs from "sys_api" by more than
			// letter case; for example, "SYS_API" passes.
			if (mainEntity == null || mainEntity.Name.ToLower() != "sys_api")
			{
				throw new Exception("参数[mainEntity]实体名称不正确，请检查确认");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override EntityCustom GetEntity(int entityId, string entityName)
		{
			var shopById = ShopData.GetShopById(entityId);
			if (shopById == null)
			{
				// When no shop matches the id, the method returns a new "sys_api" entity with
				// shop_id set to the requested id.
				var entityCustom = new EntityCustom("sys_api");
				entityCustom["shop_id"] = entityId;
				return entityCustom;
			}
			return shopById.EntityCustom;
		}
	}
}
