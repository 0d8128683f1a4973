using Renrafen.ToolBox.Tool;

namespace Renrafen.ToolBox.Business.Presenter.ToolServer
{
    /// <summary>
    /// 阿里巴巴 API 平台：商品接口与订单接口
    /// </summary>
    class APIAlibaba : IAPIAlibaba
    {
        IAPIAlibabaItem _aPIAlibabaItem = null;
        IAPIAlibabaOrder _aPIAlibabaOrder = null;

        /// <summary>
        /// Both parts are taken as given and can be replaced later through the setters. Nothing
        /// here checks them for null.
        /// </summary>
        public APIAlibaba(IAPIAlibabaItem aPIAlibabaItem, IAPIAlibabaOrder aPIAlibabaOrder)
        {
            _aPIAlibabaItem = aPIAlibabaItem;
            _aPIAlibabaOrder = aPIAlibabaOrder;
        }

        public IAPIAlibabaItem Item
        {
            get { return _aPIAlibabaItem; }
            set { _aPIAlibabaItem = value; }
        }

        public IAPIAlibabaOrder Order
        {
            get { return _aPIAlibabaOrder; }
            set { _aPIAlibabaOrder = value; }
        }
    }
}
