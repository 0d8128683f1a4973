/*
 * Declares a start entry that is handed the item list presenter to use.
 */
namespace Shopee.ZhuliItem.IPresenter
{
    public interface IStartOrderPrintPresenter
    {
        IOrderListPresenter OrderListPresenter { get; set; }
        void Start();
    }
}
