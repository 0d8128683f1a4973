using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.country.get：商品的国家或地区
    /// </summary>
    public class pddGoodsCountryGetRequest : BasePDDRequest<pddGoodsCountryGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.goods.country.get";
        }
    }
}
