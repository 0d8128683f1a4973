/*
 * Starts the order list by forwarding Start to the order list presenter, which is resolved on
 * first use.
 */
using Shopee.ZhuliItem.IPresenter;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Presenter
{
    public class StartOrderPrintPresenter : IStartOrderPrintPresenter
    {
        private IOrderListPresenter _orderListPresneter;
        /// <summary>
        /// 订单列表操作对象
        /// </summary>
        public IOrderListPresenter OrderListPresenter
        {
            get
            {
                // ObjectGetter is asked only when no instance was assigned through the setter; the
                // result is then cached for later calls.
                if (_orderListPresneter == null)
                {
                    _orderListPresneter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return _orderListPresneter;
            }
            set { _orderListPresneter = value; }
        }
        /// <summary>
        /// 启动
        /// </summary>
        public void Start()
        {
            OrderListPresenter.Start();
        }
    }
}
