using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.cats.get：商品标准类目（按上级类目）
    /// </summary>
    public class pddGoodsCatsGetRequest : BasePDDRequest<pddGoodsCatsGetResponse>
    {
        public string parent_cat_id { get; set; }

        public override string GetApiName()
        {
            return "pdd.goods.cats.get";
        }

        protected override void AddBusinessParams(PDDDictionary parameters)
        {
            parameters.Add("parent_cat_id", parent_cat_id);
        }
    }
}
