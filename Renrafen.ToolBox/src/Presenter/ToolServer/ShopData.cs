/*
 * Implements IShopData as a thin layer over the injected IShopDataService. Data queries, refreshes
 * and log writes are forwarded unchanged. Shop-editing actions go to the shop-setting presenter,
 * which is looked up through ObjectGetter on each call. The category-selection and main presenters
 * are instead resolved once on first use and kept in fields. Its own logic is small: it builds
 * list entries that pair each shop's name and id with an icon chosen by Sysid and Istmall, filters
 * shops by a set of Sysid values, and picks one of two category refresh routes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
namespace Renrafen.ToolBox.Presenter.ToolServer
{
    class ShopData : Renrafen.ToolBox.Tool.IShopData
    {

        /// <summary>
        /// Source of all shop data; every query, refresh and log write below is passed to it.
        /// </summary>
        Renrafen.ToolBox.IService.ToolServer.IShopDataService _shopDataService = null;
        public ShopData(Renrafen.ToolBox.IService.ToolServer.IShopDataService shopDataService)
        {
            this._shopDataService = shopDataService;
        }

        #region IShopData 成员

        /// <summary>
        /// Stays null until SelectShopSortsPresenter is first read, then holds the presenter for
        /// the life of this object.
        /// </summary>
        IPresenter.ISelectShopSortsPresenter _selectShopSortsPresenter = null;
        Renrafen.ToolBox.IPresenter.ISelectShopSortsPresenter SelectShopSortsPresenter
        {
            get
            {
                if (_selectShopSortsPresenter == null)
                {
                    _selectShopSortsPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.ISelectShopSortsPresenter>();
                }
                return _selectShopSortsPresenter;
            }
            
        }
        
        /// <summary>
        /// Stays null until MainPresenter is first read, then holds the presenter for later calls.
        /// </summary>
        IPresenter.IMainPresenter _mainPresenter = null;
        Renrafen.ToolBox.IPresenter.IMainPresenter MainPresenter
        {
            get
            {
                if (_mainPresenter == null)
                {
                    _mainPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IMainPresenter>();
                }
                return _mainPresenter;
            }

        }

        public void EditShop(int shopId,string editReason)
        {
            // A non-empty editReason is shown in a message box titled as a shop configuration
            // error, before the shop view opens for shopId.
            if (!string.IsNullOrEmpty(editReason))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(editReason, "网店配置错误");
            }
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            shopSetPresenter.OnViewShop(shopId);
        }
        public void EditNewPDDshop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            shopSetPresenter.EditNewPDDshop(shopId);
        }
        public bool RefreshPDDCookieNoCode(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            // Returns the presenter's result directly; nothing is checked or retried here.
            return shopSetPresenter.RefreshPDDCookieNoCode(shopId);
        }
        public void EditOldPDDshop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            shopSetPresenter.EditOldPDDshop(shopId);
        }

        public bool AddNewShop()
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            return shopSetPresenter.AddNewShop();
        }
        public bool AddNewTBShop()
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            return shopSetPresenter.AddNewTBShop();
        }
        public void delShop(int shopId)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            shopSetPresenter.DelShop(shopId);
        }

        public IList<int> SelectShopSorts(int shopId, IList<int> defaultShopIds)
        {
            // Passes shopId and defaultShopIds to the cached selection presenter and returns the
            // list of ids it gives back.
            return this.SelectShopSortsPresenter.SelectShopSorts(shopId, defaultShopIds);
        }

        public IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetShops()
        {
            return _shopDataService.GetShops();
        }

        public Renrafen.ToolBox.DbEntity.Sys_shop GetCurrentShop()
        {
            return _shopDataService.GetCurrentShop();
        }
        public Renrafen.ToolBox.DbEntity.Sys_user GetLastLoginUser()
        {
            return _shopDataService.GetLastLoginUser();
        }


        public Renrafen.ToolBox.DbEntity.Sys_shop GetShopById(int shopId)
        {
            return _shopDataService.GetShopById(shopId);
        }
        public void GetUserServiceTPFY()
        {
            _shopDataService.GetUserServiceTPFY();
        }
        public Renrafen.ToolBox.DbEntity.Sys_shop GetShopServiceRate(Renrafen.ToolBox.DbEntity.Sys_shop shop)
        {
            return _shopDataService.GetShopServiceRate(shop);
        }
        public IList<Renrafen.ToolBox.DbEntity.Sys_shopSort> GetShopSortsByShopId(int shopId)
        {
            return _shopDataService.GetShopSortsByShopId(shopId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Sys_shopSort> GetShopSortsByParentId(int shopId, int parentSortId)
        {
            return _shopDataService.GetShopSortsByParentId(shopId, parentSortId);
        }

        public Renrafen.ToolBox.DbEntity.Sys_shopSort GetShopSortById(int shopSortId)
        {
            return _shopDataService.GetShopSortById(shopSortId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Sys_shopShip> GetShopShipsByShopId(int shopId)
        {
            return _shopDataService.GetShopShipsByShopId(shopId);
        }

        public Renrafen.ToolBox.DbEntity.Sys_shopShip GetShopShipById(int shopShipId)
        {
            return _shopDataService.GetShopShipById(shopShipId);
        }

        public Renrafen.ToolBox.DbEntity.Sys_pictureCategory GetPictureCategory(int pictureCategoryId)
        {
            return _shopDataService.GetPictureCategory(pictureCategoryId);
        }
        public IList<Renrafen.ToolBox.DbEntity.Sys_pictureCategory> GetPictureCategoryList(int shopId)
        {
            return _shopDataService.GetPictureCategoryList(shopId);
        }

        public IList<Renrafen.CommonUtil.BeanWithImg> GetShopBeanImgs()
        {
            // Builds one entry per shop in service order: display name, id as a string, and the
            // icon that ToolServer.GetSysImg picks from the Sysid and the tmall flag. Example: a
            // shop with Sysid 1 and Istmall 1 gets the icon for (1, true).
            IList<Renrafen.CommonUtil.BeanWithImg> beanWithImgs = new List<Renrafen.CommonUtil.BeanWithImg>();
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> shops = _shopDataService.GetShops();
            Renrafen.CommonUtil.BeanWithImg beanWithImg = null;

            Image shopImg = null;
            bool istmall = false;
            for (int i = 0; i < shops.Count; i++)
            {
                // Any non-zero Istmall counts as true, not only 1.
                istmall = shops[i].Istmall == 0 ? false : true;
                shopImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shops[i].Sysid, istmall);
                beanWithImg = new Renrafen.CommonUtil.BeanWithImg(shops[i].Name, shops[i].Id.ToString(), shopImg);
                beanWithImgs.Add(beanWithImg);
            }
            return beanWithImgs;
        }

        /// <summary>
        /// 新增网店
        /// </summary>
        /// <param name="sysIds">网店类型集合（1：淘宝 ，3 ：拍拍，4：易趣，7：齐家，8：买卖宝，9：有啊，17：亚马逊,23：微小店,24：vipshop,25:1688.26:shopify27：shopex,28:优菜网，30：Wish） 空或 new int[]{} 表示支持所有类型</param>
        /// <returns></returns>
        public bool AddNewShopBySys(int[] sysIds)
        {
            Renrafen.ToolBox.IPresenter.IShopSetPresenter shopSetPresenter = Renrafen.ToolBox.Common.ObjectGetter.GetPresenter<IPresenter.IShopSetPresenter>();
            return shopSetPresenter.AddNewShopBySys(sysIds);
        }

        /// <summary>
        /// 查询网店
        /// </summary>
        /// <param name="sysIds">指定网店类型（1：淘宝 ，3 ：拍拍，4：易趣，7：齐家，8：买卖宝，9：有啊，17：亚马逊,23：微小店,24：vipshop,25:1688）空或 new int[]{} 表示所有</param>
        /// <returns></returns>
        public IList<Renrafen.ToolBox.DbEntity.Sys_shop> GetShopsBySys(int[] sysIds)
        {
            // The returned list is filtered in place. A null or empty sysIds, or an empty shop
            // list, returns it untouched.
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> shops = _shopDataService.GetShops();

            if (sysIds==null||sysIds.Length<=0||shops.Count<=0)
            {
                return shops;
            }
            Dictionary<int, int> syidsDict = new Dictionary<int, int>();
            for (int i = 0; i < sysIds.Length; i++)
            {
                // Indexer assignment instead of Add means duplicate ids in sysIds overwrite each
                // other rather than throwing ArgumentException.
                syidsDict[sysIds[i]] = sysIds[i];
            }

            for (int j = 0; j < shops.Count; j++)
            {
                if (!syidsDict.ContainsKey(shops[j].Sysid))
                {
                    shops.Remove(shops[j]);
                    // After Remove, the next shop shifts into slot j, so j steps back to recheck
                    // that slot. Example: Sysids [1,3,3,1] filtered by {1}: j=1 removes the first
                    // 3, j returns to 1 and removes the second 3, leaving [1,1].
                    j--;
                }
            }
            return shops;
        }

        /// <summary>
        /// 查询网店图片
        /// </summary>
        /// <param name="sysIds">指定网店类型（1：淘宝 ，3 ：拍拍，4：易趣，7：齐家，8：买卖宝，9：有啊，17：亚马逊,23：微小店,24：vipshop,25:1688）空或 new int[]{} 表示所有</param>
        /// <returns></returns>
        public IList<Renrafen.CommonUtil.BeanWithImg> GetShopBeanImgsBySys(int[] sysIds)
        {
            // Unlike GetShopsBySys, this builds a new list and skips shops instead of removing
            // them. An empty dictionary means no filter, so a null or empty sysIds yields every
            // shop; duplicate ids collapse harmlessly.
            Dictionary<int, int> syidsDict = new Dictionary<int, int>();
            if (sysIds != null && sysIds.Length > 0)
            {
                for (int a = 0; a < sysIds.Length; a++)
                {
                    syidsDict[sysIds[a]] = sysIds[a];
                }
            }

            IList<Renrafen.CommonUtil.BeanWithImg> beanWithImgs = new List<Renrafen.CommonUtil.BeanWithImg>();
            IList<Renrafen.ToolBox.DbEntity.Sys_shop> shops = _shopDataService.GetShops();
            Renrafen.CommonUtil.BeanWithImg beanWithImg = null;

            Image shopImg = null;

            for (int i = 0; i < shops.Count; i++)
            {
                if (syidsDict.Count>0)
                {
                    if (!syidsDict.ContainsKey(shops[i].Sysid))
                        continue;
                }
                // Uses the same non-zero test for the tmall flag as GetShopBeanImgs, so both
                // methods show identical icons.
                bool istmall = shops[i].Istmall == 0 ? false : true;
                shopImg = Renrafen.ToolBox.Tool.ToolServer.GetSysImg(shops[i].Sysid, istmall);
                beanWithImg = new Renrafen.CommonUtil.BeanWithImg(shops[i].Name, shops[i].Id.ToString(), shopImg);
                beanWithImgs.Add(beanWithImg);
            }
            return beanWithImgs;
        }



        public IList<Renrafen.ToolBox.DbEntity.Cp_Brand> GetBrandList(int shopId)
        {
            return _shopDataService.GetBrandList(shopId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Sys_ShopAfterSaleShip> GetAfterSaleShipList(int shopId)
        {
            return _shopDataService.GetAfterSaleShipList(shopId);
        }


        public void RefreshShopBaseData(int shopId)
        {
            _shopDataService.RefreshShopBaseData(shopId);
        }
        public void RefreshSizeMapping(int shopId)
        {
            _shopDataService.RefreshSizeMapping(shopId);
        }
        public void RefreshShopShip(int shopId)
        {
            _shopDataService.RefreshShopShip(shopId);
        }

        public void RefreshShopSort(int shopId)
        {
            _shopDataService.RefreshShopSort(shopId);
        }

        public void RefreshPictureCategory(int shopId)
        {
            _shopDataService.RefreshPictureCategory(shopId);
        }
        

        public bool RefreshTaobaoSession(int shopId)
        {
            // Returns whatever the service reports for the session refresh; no retry happens here.
            return _shopDataService.RefreshTaobaoSession(shopId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate> GetSizeMappingTemplateList(int shopId)
        {
            return _shopDataService.GetSizeMappingTemplateList(shopId);
        }

        public Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate GetSizeMappingTemplateById(int id)
        {
            return _shopDataService.GetSizeMappingTemplateById(id);
        }

        public Renrafen.ToolBox.DbEntity.Sys_sizeMappingTemplate GetSizeMappingTemplateByShopIdAndTempId(int shopId, int templateId)
        {
            return _shopDataService.GetSizeMappingTemplateByShopIdAndTempId(shopId, templateId);
        }


        public void AddNewLog(Renrafen.ToolBox.DbEntity.Sys_sysLog sysSysLog)
        {
            _shopDataService.AddNewLog(sysSysLog);
        }

        #endregion

        #region IShopData 成员 拼多多相关

        public IList<Renrafen.ToolBox.DbEntity.Pdd_sort> GetPddSortsByShopId(int shopId)
        {
            return _shopDataService.GetPddSortsByShopId(shopId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Pdd_sort> GetPddSortsByParentKey(int shopId, int parentSortId)
        {
            return _shopDataService.GetPddSortsByParentKey(shopId, parentSortId);
        }

        public IList<Renrafen.ToolBox.DbEntity.Pdd_sort> GetPddSortsByShopIdAndLevel(int shopId, int level)
        {
            return _shopDataService.GetPddSortsByShopIdAndLevel(shopId, level);
        }

        public Renrafen.ToolBox.DbEntity.Pdd_sort GetPddSortById(int shopSortId)
        {
            return _shopDataService.GetPddSortById(shopSortId);
        }


        /// <summary>
        /// 更新拼多多类目
        /// </summary>
        /// <param name="shopid"></param>
        /// <returns></returns>
        public bool RefreshPddSort(int shopid)
        {
            // Istmall equal to exactly 1 selects RefreshPddSortNew. Any other value, or a shopid
            // with no shop, goes to RefreshPddSort.
            Renrafen.ToolBox.DbEntity.Sys_shop shop = _shopDataService.GetShopById(shopid);
            if (shop != null)
            {
                if (shop.Istmall == 1)
                {
                    return _shopDataService.RefreshPddSortNew(shopid);
                }
            }
            return _shopDataService.RefreshPddSort(shopid);
        }

        public bool DelPddSortByShopId(int shopid)
        {
            return _shopDataService.DelPddSortByShopId(shopid);
        }

        #endregion


        public void ShowShopSetView()
        {
            // Opens the shop-setting view through the main presenter cached in MainPresenter.
            this.MainPresenter.OnOpenShopSet();
        }
    }
}
