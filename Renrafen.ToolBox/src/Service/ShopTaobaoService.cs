/*
 * Validates a shop record before it is saved. The shop must pass the shared default check and must
 * also carry at least one of the two authorization values.
 */
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.ViewEntity;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// 授权码网店（虾皮）的检查与保存
    /// </summary>
    class ShopTaobaoService : ShopService, IShopTaobaoService
    {
        public ShopTaobaoService(IShopSetDao shopSetDao)
            : base(shopSetDao)
        {
        }

        /// <summary>
        /// 先做默认检查，再要求有授权得到的访问令牌
        /// </summary>
        public string CheckShop(ShopViewEntity shop)
        {
            // Any non-empty result from the base check is attached to the ShopName field, and the
            // authorization check is skipped.
            string chkInfo = CheckDefault(shop);
            if (!string.IsNullOrEmpty(chkInfo))
            {
                shop.SetErrInfo(chkInfo, "ShopName");
                return chkInfo;
            }
            // Either value alone is enough to pass. When the check fails, the error is attached to
            // the AuthCode field. On success, the empty result from CheckDefault is returned
            // unchanged.
            if (string.IsNullOrEmpty(shop.AwsSecret) && string.IsNullOrEmpty(shop.Access_token_shop))
            {
                chkInfo = "请粘贴授权页给出的授权信息";
                shop.SetErrInfo(chkInfo, "AuthCode");
            }
            return chkInfo;
        }
    }
}
