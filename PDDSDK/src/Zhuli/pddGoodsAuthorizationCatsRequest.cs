using PDDSDK;
using PDDZHULISDK.Response;

namespace PDDZHULISDK.Request
{
    /// <summary>
    /// pdd.goods.authorization.cats：店铺已授权的类目
    /// </summary>
    public class pddGoodsAuthorizationCatsRequest : BasePDDRequest<pddGoodsAuthorizationCatsResponse>
    {
        private string _parent_cat_id = "0";
        public string parent_cat_id
        {
            get { return _parent_cat_id; }
            set { _parent_cat_id = value; }
        }

        public override string GetApiName()
        {
            return "pdd.goods.authorization.cats";
        }

        protected override void AddBusinessParams(PDDDictionary parameters)
        {
            parameters.Add("parent_cat_id", parent_cat_id);
        }
    }
}
