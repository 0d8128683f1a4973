/*
 * Keeps custom-content entities in memory instead of in a table. GetEntity returns the same
 * EntityCustom for every later call with the same shop id and key, so repeated SaveGatherData
 * calls add fields to one entity.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 自定义内容的数据操作：数据不落表，按键保存在内存中，供接口方式的采集取用
    /// </summary>
    public class ApiOperate : BaseDataOperate
    {
        private readonly Dictionary<string, EntityCustom> _entities = new Dictionary<string, EntityCustom>();

        public override string MainTableName
        {
            get { return "custom"; }
        }

        public override void CheckUploadEntity(EntityCustom uploadEntity)
        {
            if (uploadEntity == null)
            {
                throw new System.Exception("参数[uploadEntity]不能为空");
            }
        }

        protected override EntityCustom GetEntity(int entityId, string entityName)
        {
            // Example: entityId 7 and entityName "abc" give the key "7.abc".
            string key = entityId + TableFieldSep + entityName;
            EntityCustom entity;
            if (!_entities.TryGetValue(key, out entity))
            {
                entity = new EntityCustom(MainTableName);
                _entities[key] = entity;
            }
            return entity;
        }
    }
}
