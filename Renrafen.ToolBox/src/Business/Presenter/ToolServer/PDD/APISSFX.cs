/*
 * Presenter-layer wrapper that passes each of its four request/response calls unchanged to the
 * IAPISSFXService supplied at construction and returns whatever that service returns, with no
 * other state or logic.
 */
using System.Windows.Forms;
using Renrafen.ToolBox.Common;
using Newtonsoft.Json;
using SSFXSDK.Request.SSFXItem;
using SSFXSDK.Response.SSFXItem;
using Renrafen.ToolBox.Business.IService.ToolServer.PDD;
using Renrafen.ToolBox.Tool.SysAPI;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer.PDD
{
    class APISSFX : IAPISSFX
    {
        /// <summary>
        /// Set once by the constructor and never replaced; every method dereferences it, so a null
        /// service throws on the first call.
        /// </summary>
        private IAPISSFXService _aPISSFXService = null;

        public APISSFX(IAPISSFXService aPISSFXService)
        {
            _aPISSFXService = aPISSFXService;
        }

        public CreateItemRelationResponse CreateItemRelation(CreateItemRelationRequest request)
        {
            return _aPISSFXService.CreateItemRelation(request);
        }

        public GetShopListResponse GetShopList(GetShopListRequest request)
        {
            return _aPISSFXService.GetShopList(request);
        }

        public ItemGetDataResponse ItemGetData(ItemGetDataRequest request)
        {
            return _aPISSFXService.ItemGetData(request);
        }

        public SaveShopResponse SaveShop(SaveShopRequest request)
        {
            return _aPISSFXService.SaveShop(request);
        }
    }
}
