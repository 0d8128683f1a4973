/*
 * Supplies the two partial methods. CreateView builds the list view, links it back to this
 * presenter and stores it in View. ShowItems pushes the current page into that view, and does
 * nothing while View is not an OrderListView.
 */
using Shopee.ZhuliItem.View;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 商品列表界面的创建和刷新
    /// </summary>
    public partial class OrderListPresenter
    {
        partial void CreateView()
        {
            OrderListView view = new OrderListView();
            view.OrderListPresenter = this;
            View = view;
        }

        partial void ShowItems()
        {
            OrderListView view = View as OrderListView;
            if (view != null)
            {
                view.LoadDgvView(ItemList, PageIndex, PageCount, TotalCount);
            }
        }
    }
}
