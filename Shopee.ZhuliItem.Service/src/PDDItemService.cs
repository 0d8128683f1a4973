using System.Collections.Generic;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IDao;
using Shopee.ZhuliItem.IService;
using Renrafen.ToolBox.Common;

namespace Shopee.ZhuliItem.Service
{
    /// <summary>
    /// 获取拼多多商品
    /// </summary>
    public class PDDItemService : IPDDItemService, IServiceBase
    {
        /// <summary>
        /// dao
        /// </summary>
        private IPDDItemDao _dao;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dao"></param>
        public PDDItemService(IPDDItemDao dao)
		{
			// Every operation of this service is passed straight to the item dao.
			_dao = dao;
		}

        /// <summary>
        /// 获取单个商品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public Sp_pddItem GetSpItem(int id)
        {
            return _dao.GetSpItem(id);
        }

        /// <summary>
        /// [连动塔]根据商品id获取商品图片
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_img> getImgByItemId(int itemId)
        {
            return _dao.getImgByItemId(itemId);
        }

        /// <summary>
        /// [连动塔]根据商品id获取商品SKU
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_sku> getSkuByItemId(int itemId)
        {
            return _dao.getSkuByItemId(itemId);
        }

        /// <summary>
        /// [连动塔]根据商品id获取属性
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IList<Sp_property> getPropertyByItemId(int itemId)
        {
            return _dao.getPropertyByItemId(itemId);
        }

        /// <summary>
        /// 保存信息[连动塔]
        /// </summary>
        /// <param name="item"></param>
        /// <param name="imgList"></param>
        /// <param name="skuList"></param>
        /// <param name="propertyList"></param>
        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList, IList<Sp_property> propertyList)
        {
            // Item, images, SKUs and properties are passed together in one call; how they are
            // saved together is decided by the dao.
            _dao.Save(item, imgList, skuList, propertyList);
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="item"></param>
        /// <param name="imgList"></param>
        /// <param name="skuList"></param>
        public void Save(Sp_pddItem item, IList<Sp_img> imgList, IList<Sp_sku> skuList)
        {
            // Same as the four-list overload but without properties, so any property data is not
            // part of this call.
            _dao.Save(item, imgList, skuList);
        }

    }
}
