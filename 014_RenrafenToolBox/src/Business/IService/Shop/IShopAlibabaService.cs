using Alibaba.Api.Request;
using Alibaba.Api.Response;
using Alibaba.Api;
using AlibabaSdk.Domain.AppExpireGet;
using PDDZHULISDK.Models;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IService;

namespace Renrafen.ToolBox.Business.IService.Shop
{
    /// <summary>
    /// Implemented by ShopAlibabaService.
    /// </summary>
    internal interface IShopAlibabaService : Renrafen.ToolBox.IService.IShopTaobaoService
    {
        Sys_shop GetShopBySysIdAndAcount(string acount);
    }
}
