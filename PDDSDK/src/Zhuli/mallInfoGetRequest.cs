using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.mall.info.get：店铺信息
    /// </summary>
    public class mallInfoGetRequest : BasePDDRequest<mallInfoGetResponse>
    {
        public override string GetApiName()
        {
            return "pdd.mall.info.get";
        }
    }
}
