/*
 * Moves values between a step's temporary data and a main-table entity. Gather operations store
 * values under "table.field" names through SaveToTableField. SaveGatherData and SaveUploadRs then
 * copy onto an entity only the names that start with the main table's prefix, with the prefix
 * removed. Subclasses supply the table name, the upload check and the entity lookup, and
 * GetKeyFromData and GetUploadRelEntity both run CheckUploadEntity first.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 数据操作：取得要上传的实体，保存采集到的数据和上传结果。
    /// 采集时保存到某表字段的值，以“表名.字段名”（小写）为字段名放在步骤的临时数据中。
    /// </summary>
    public abstract class BaseDataOperate
    {
        /// <summary>
        /// 临时数据中表名与字段名之间的分隔符
        /// </summary>
        public const string TableFieldSep = ".";

        /// <summary>
        /// 主表名
        /// </summary>
        public abstract string MainTableName { get; }

        /// <summary>
        /// 检查上传实体是否为主表的数据，不是时抛出异常
        /// </summary>
        public abstract void CheckUploadEntity(EntityCustom uploadEntity);

        /// <summary>
        /// 按ID（或键）取主表实体
        /// </summary>
        protected abstract EntityCustom GetEntity(int entityId, string entityName);

        /// <summary>
        /// 上传数据的键，默认为主表实体的id
        /// </summary>
        public virtual string GetKeyFromData(EntityCustom uploadEntity, int shopId)
        {
            // The subclass check runs before the id is read, so an entity it rejects throws here
            // instead of producing a key.
            CheckUploadEntity(uploadEntity);
            return uploadEntity.GetString("id");
        }

        /// <summary>
        /// 与上传实体相关的其它表的实体，默认没有
        /// </summary>
        public virtual IList<EntityCustom> GetUploadRelEntity(EntityCustom uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            CheckUploadEntity(uploadEntity);
            return new List<EntityCustom>();
        }

        /// <summary>
        /// 保存一个上传步骤的结果，返回上传数据的键
        /// </summary>
        public virtual string SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            // The key is computed first, and the step's own TmpData serves as the gathered data,
            // with no failure message.
            string key = GetKeyFromData(uploadEntity, shopId);
            SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, null, key, step.TmpData);
            return key;
        }

        /// <summary>
        /// 保存上传结果：采集到的本表字段写回上传实体，失败原因记在uploadfailmsg字段
        /// </summary>
        public virtual void SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            // Fields are copied before the fail message is set, so a gathered value for the
            // uploadfailmsg field under the main-table prefix is overwritten by failRs, which is
            // null on success.
            CopyTableFields(gatherData, uploadEntity);
            uploadEntity["uploadfailmsg"] = failRs;
        }

        /// <summary>
        /// 保存采集到的数据：按键取主表实体，把临时数据中属于主表的字段写入，返回该实体
        /// </summary>
        public virtual EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent)
        {
            // A null entity from the lookup ends the call with null, and nothing is copied.
            EntityCustom entity = GetEntity(shopId, key);
            if (entity == null)
            {
                return null;
            }
            CopyTableFields(gatherData, entity);
            return entity;
        }

        private void CopyTableFields(EntityCustom gatherData, EntityCustom entity)
        {
            if (gatherData == null || entity == null)
            {
                return;
            }
            // Example: MainTableName "Custom" gives the prefix "custom.", so "custom.title" is
            // written as "title" and "other.title" is skipped. StartsWith compares
            // case-sensitively, which is why both this prefix and the stored names are lowercased.
            string prefix = MainTableName.ToLower() + TableFieldSep;
            IList<Field> fields = gatherData.Fields;
            for (int i = 0; i < fields.Count; i++)
            {
                if (fields[i].FieldName.StartsWith(prefix))
                {
                    entity[fields[i].FieldName.Substring(prefix.Length)] = fields[i].FieldValue;
                }
            }
        }

        /// <summary>
        /// 把值以“表名.字段名”保存到临时数据中
        /// </summary>
        public static void SaveToTableField(EntityCustom gatherData, string tableName, string fieldName, object value)
        {
            // Both parts are trimmed and lowercased so they line up with the lowercase prefix that
            // CopyTableFields tests for. For example, " Custom " and "Title" give "custom.title".
            gatherData[tableName.ToLower().Trim() + TableFieldSep + fieldName.ToLower().Trim()] = value;
        }
    }
}
