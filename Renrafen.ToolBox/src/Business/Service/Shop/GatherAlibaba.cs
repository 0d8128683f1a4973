/*
 * Defines a gatherer and a product data operation. GatherAlibaba is a BaseGather whose timer tick
 * defers to the base class only while no operation is flagged. ProductOperate is a BaseDataOperate
 * bound to the sp_item table: its hooks validate the upload entity and otherwise return empty,
 * null or nothing, so uploads through it yield no related records and persist no gathered data.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service;
using System;
using Renrafen.ToolBox.Tool.Engine.Operater;
using Renrafen.ToolBox.Engine;
using System.Collections.Generic;

namespace Renrafen.ToolBox.Business.Service.Shop
{
    class GatherAlibaba : BaseGather
    {
        /// <summary>
        /// 7 is the same value ShopAlibabaService passes to GetShopBySysIdAndAcount.
        /// </summary>
        public GatherAlibaba()
            : base(7)
        {

        }

        /// <summary>
        /// While this is true, timer ticks skip BaseGather's own tick handling.
        /// </summary>
        bool inOperate = false;
        Exception exInOtherThread = null;

        protected override void VtTimerTick()
        {
            if (!inOperate)
            {
                base.VtTimerTick();
            }
            else
            {
                try
                {
                }
                catch (Exception e)
                {
                    exInOtherThread = e;
                    inOperate = false;
                }
            }
        }
    }
}
namespace Renrafen.ToolBox.Business.Service.Shop
{
    public class ProductOperate : BaseDataOperate
    {
        public override string MainTableName
        {
            get
            {
                return "sp_item";
            }
        }

        public override string GetKeyFromData(EntityCustom uploadEntity, int shopId)
        {
            return string.Empty;
        }

        public override void CheckUploadEntity(EntityCustom uploadEntity)
        {
            // The name comparison goes through ToLower, so "SP_ITEM" also passes; a null entity
            // throws the same exception.
            if (uploadEntity == null || uploadEntity.Name.ToLower() != "sp_item")
                throw new Exception("第一个参数必须是商品数据");
        }

        public override IList<EntityCustom> GetUploadRelEntity(EntityCustom uploadEntity, int optId, string relTableName, int shopId, DataOpeType dataOpeType, string[] fieldNames)
        {
            // Validation runs first, so a wrong entity throws; a valid one always gets an empty
            // list whatever the other arguments are.
            CheckUploadEntity(uploadEntity);

            IList<EntityCustom> ecs = new List<EntityCustom>();

            return ecs;
        }

        public override string SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, UploadStep step)
        {
            // Failure text and key are read from the step's temporary data and handed to the
            // overload below, which stores nothing; the key read here is what gets returned.
            string failRs = step.TmpData.GetStringNull("sp_scsbyy");
            string key = step.TmpData.GetStringNull("sp_gjz");

            SaveUploadRs(uploadEntity, optId, shopId, shopName, step.DataOpeType, failRs, key, step.TmpData);

            return key;
        }

        public override void SaveUploadRs(EntityCustom uploadEntity, int optId, int shopId, string shopName, DataOpeType dataOpeType, string failRs, string key, EntityCustom gatherData)
        {
            //不保存
        }


        protected override EntityCustom GetEntity(int shopId, string key)
        {
            return null;
        }

        public override EntityCustom SaveGatherData(EntityCustom gatherData, int shopId, string key, OperateContent keyContent)
        {
            return null;
        }
    }
}
