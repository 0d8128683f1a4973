/*
 * Opens modal edit dialogs for a stored item and passes saves through to the item service given to
 * the constructor. Each view method loads the item and its SKUs by id, plus images and properties
 * for the full editor. It hands them to a newly built view that gets this presenter as its
 * Presenter, and shows the dialog only when the item exists. The order-list presenter given to
 * each view is resolved on first use and reused after that.
 */
namespace Shopee.ZhuliItem.Presenter
{
    using Shopee.ZhuliItem.DbEntity;
    using Shopee.ZhuliItem.IPresenter;
    using Shopee.ZhuliItem.IService;
    using Shopee.ZhuliItem.View;
    using Renrafen.ToolBox.Common;
    using System.Collections.Generic;

    public class PDDItemPresenter : IPDDItemPresenter, IPresenterBase
    {
        private IPDDItemService _PDDItemService;
        private IOrderListPresenter _orderListPresenter;

        public PDDItemPresenter(IPDDItemService PDDItemService)
        {
            this._PDDItemService = PDDItemService;
        }

        /// <summary>
        /// Resolved through ObjectGetter on the first read and cached in the field, so every view
        /// built by this presenter shares one instance; the setter lets a caller supply its own.
        /// </summary>
        private IOrderListPresenter OrderListPresenter
        {
            get
            {
                if (this._orderListPresenter == null)
                {
                    this._orderListPresenter = ObjectGetter.GetPresenter<IOrderListPresenter>();
                }
                return this._orderListPresenter;
            }
            set
            {
                this._orderListPresenter = value;
            }
        }

        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList)
        {
            this._PDDItemService.Save(item, imgList, skuList, propertyList);
        }

        /// <summary>
        /// Same as the overload above, but it stores no property rows.
        /// </summary>
        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList)
        {
            this._PDDItemService.Save(item, imgList, skuList);
        }

        public void EditView(int itemId, string remark, bool isView)
        {
            PDDItemView view = new PDDItemView(this.OrderListPresenter);
            view.Presenter = this;
            Sp_pddItem spItem = this._PDDItemService.GetSpItem(itemId);
            IList<Sp_sku> skuByItemId = this._PDDItemService.getSkuByItemId(itemId);
            IList<Sp_img> imgByItemId = this._PDDItemService.getImgByItemId(itemId);
            IList<Sp_property> propertyByItemId = this._PDDItemService.getPropertyByItemId(itemId);
            // When the id has no item, the view is created but never shown, and the method returns
            // with no signal to the caller.
            if (spItem != null)
            {
                view.EditItem(spItem, skuByItemId, imgByItemId, propertyByItemId, remark, isView);
                view.ShowDialog();
            }
        }

        public void EditDiscountView(int itemId, string remark, bool isView)
        {
            PDDItemDiscountView view = new PDDItemDiscountView(this.OrderListPresenter);
            view.Presenter = this;
            Sp_pddItem spItem = this._PDDItemService.GetSpItem(itemId);
            IList<Sp_sku> skuByItemId = this._PDDItemService.getSkuByItemId(itemId);
            if (spItem != null)
            {
                // The discount view gets only the item and its SKUs, not images or properties.
                view.EditItem(spItem, skuByItemId,remark,isView);
                view.ShowDialog();
            }
        }
    }
}
