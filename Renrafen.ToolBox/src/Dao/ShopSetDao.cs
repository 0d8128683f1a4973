/*
 * Reads and saves shop records (Sys_shop), where deleting a shop is a soft delete that sets
 * Isdelete to 1. Lookups by platform and account either skip deleted shops (isDelete=0) or, in the
 * ContainsDel variants, include them. InsertOrUpdateShop saves a shop by key and can then request
 * shop info from the server through Service.APIRequest. Two private helpers turn Sysid and Istmall
 * into Chinese platform and shop-type labels.
 */
using System;
using System.Collections.Generic;
using Renrafen.DataUtil;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Dao
{
    /// <summary>
    /// 店铺信息选择功能的访问数据库类
    /// </summary>
    internal class ShopSetDao : BaseDao, IShopSetDao
    {
        #region IShopSetDao 成员

        /// <summary>
        /// 获取所有店铺信息
        /// </summary>
        public IList<Sys_shop> GetShops()
        {
            // Returns only shops that are not soft-deleted, ordered by id so the list order is
            // stable between calls.
            string where = "isDelete=0 order by id asc";

            return Session.GetEntityListByWhere<Sys_shop>(where, null);
        }

        /// <summary>
        /// 删除指定的Id记录
        /// </summary>
        /// <param name="shopId"></param>
        public void DeleteShop(int shopId)
        {
            // Only Isdelete, Modifydate and Id are set. The row stays in the table, so the
            // ContainsDel lookups can still find it.
            Sys_shop shop = new Sys_shop();

            shop.Isdelete = 1;
            shop.Modifydate = DateTime.Now;
            shop.Id = shopId;

            Session.UpdateByKey<Sys_shop>(shop);
        }

        /// <summary>
        /// 通过平台Id和账号查找店铺，包括被删除的
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="acount"></param>
        public Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string acount)
        {
            string strWhere = "sysId={0} and username={1}";

            object[] objParms = { sysId, acount };

            return Session.GetFristEntityByWhere<Sys_shop>(strWhere, objParms);
        }

        public Sys_shop GetShopBySysIdAndAcountContainsDel(int sysId, string shopId, string region)
        {
            // This overload matches the appkey column against shopId and the remark column against
            // region, both under the given platform.
            string strWhere = "sysId={0} and appkey={1} and remark={2}";

            object[] objParms = { sysId, shopId, region };

            return Session.GetFristEntityByWhere<Sys_shop>(strWhere, objParms);
        }

        /// <summary>
        /// 通过平台Id和账号查找店铺
        /// </summary>
        /// <param name="sysId"></param>
        /// <param name="acount"></param>
        public Sys_shop GetShopBySysIdAndAcount(int sysId, string acount)
        {
            string strWhere = "isDelete=0 and sysId={0} and username={1}";

            object[] objParms = { sysId, acount };

            return Session.GetFristEntityByWhere<Sys_shop>(strWhere, objParms);
        }

        /// <summary>
        /// 通过店铺名查找店铺
        /// </summary>
        public Sys_shop GetShopByName(string shopName, string code)
        {
            string strWhere = "isDelete=0 and name={0} and AppKey={1}";

            object[] objParms = { shopName, code };

            return Session.GetFristEntityByWhere<Sys_shop>(strWhere, objParms);
        }

        /// <summary>
        /// 根据ID获取店铺信息
        /// </summary>
        /// <param name="shopId"></param>
        public Sys_shop GetShopById(int shopId)
        {
            return Session.GetEntityByKey<Sys_shop>(shopId, true);
        }

        /// <summary>
        /// 保存店铺，如果有Id会更新之，使用这个方法 shop中必须使用Id，否则无法更新
        /// </summary>
        public void InsertOrUpdateShop(Sys_shop shop, bool isUpdateServer = false)
        {
            if (shop == null)
            {
                return;
            }

            // The local row is written before the optional server request, so the shop passed to
            // GetShopInfo has already gone through InsertOrUpdateByKey.
            Session.InsertOrUpdateByKey<Sys_shop>(shop);

            if (isUpdateServer)
            {
                //    情况1:添加店铺：需要更新服务器
                Service.APIRequest.GetShopInfo(shop);
            }
        }
        #endregion

        private string GetWebName(Sys_shop shop)
        {
            // For Taobao and Paipai_Qqbuy, Istmall == 1 picks the mall label. Alibaba, Jingdong,
            // Yhd and the literal 11 map to fixed names, and any other value gives "未区分".
            if (shop.Sysid == (int)Sys_shop.Sys_ID.Taobao)
            {
                if (shop.Istmall == 1)
                {
                    return "天猫";
                }
                else
                {
                    return "淘宝";
                }
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Paipai_Qqbuy)
            {
                if (shop.Istmall == 1)
                {
                    return "QQ网购";
                }
                else
                {
                    return "拍拍";
                }
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Alibaba)
            {
                return "阿里巴巴";
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Jingdong)
            {
                return "京东";
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Yhd)
            {
                return "1号店";
            }
            else if (shop.Sysid == 11)
            {
                return "天猫供应商";
            }
            else
                return "未区分";
        }

        private string GetShopType(Sys_shop shop)
        {
            // Uses the same branches as GetWebName and adds a shop suffix to each label, except
            // Yhd, which gets the same text in both helpers.
            if (shop.Sysid == (int)Sys_shop.Sys_ID.Taobao)
            {
                if (shop.Istmall == 1)
                {
                    return "天猫店";
                }
                else
                {
                    return "淘宝店";
                }
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Paipai_Qqbuy)
            {
                if (shop.Istmall == 1)
                {
                    return "QQ网购店";
                }
                else
                {
                    return "拍拍店";
                }
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Alibaba)
            {
                return "阿里巴巴店";
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Jingdong)
            {
                return "京东店";
            }
            else if (shop.Sysid == (int)Sys_shop.Sys_ID.Yhd)
            {
                return "1号店";
            }
            else if (shop.Sysid == 11)
            {
                return "天猫供应商店";
            }
            else
                return "未区分";
        }

    }
}
