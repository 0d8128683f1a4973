/*
 * Provides shop management for the settings screens: deleting a shop along with its cached
 * per-shop data, listing supported platforms with their images, and loading every stored shop into
 * view entities. GetShopsInternal maps each Sys_shop field by field, decrypts stored credentials,
 * and derives the platform name and image. For shops with no region, it also fills the newer
 * fields from older ones and hands the result to IShopAuthCodePresenter.OnSave, so reading the
 * shop list can also trigger a save.
 */
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Business.IPresenter;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.ViewEntity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrafen.ToolBox.Business.IPresenter.Shop;

namespace Renrafen.ToolBox.Service
{
	/// <summary>
	/// 店铺设置服务类
	/// </summary>
	internal class ShopSetService : IShopSetService, IServiceBase
	{
		private IShopSetDao _dao = null;

		public ShopSetService(IShopSetDao dao)
		{			
			_dao = dao;
		}

        public void DelShop(int shopId)
        {
            // Ids that are zero or less, or that are not found, are ignored without error, so the
            // cache cleanup below runs only after an actual delete.
            if (shopId <= 0)
            {
                return;
            }

            Sys_shop shop = _dao.GetShopById(shopId);
            if (shop == null)
            {
                return;
            }
            _dao.DeleteShop(shopId);

			//若是拼多多，删除根据店铺ID缓存
			Tool.ToolServer.ShopData.DelPddSortByShopId(shopId);
        }
		/// <summary>
		/// 获取平台列表
		/// </summary>
		public IList<BeanWithImg> GetSysListBySys(int[] sysIds)
		{
			IList<Sys_sysInfo> sysInfos = Tool.ToolServer.SysData.GetSysInfos();           
            IList<BeanWithImg> sysImgInfos = new List<BeanWithImg>();
			// Missing platform data yields an empty list rather than null.
			if (sysInfos == null || sysInfos.Count <= 0)
			{
				return sysImgInfos;
			}

			// A null or empty sysIds means no filtering; otherwise platforms whose id is absent
			// from sysIds are removed from the list in place.
			if (sysIds != null && sysIds.Length > 0)
			{                
                for (int i = 0; i < sysInfos.Count; i++)
                {
                    // isRemove becomes true when this platform's id appears in sysIds; entries
                    // where it stays false are removed.
                    bool isRemove = false;
                    for(int j = 0;j<sysIds.Length;j++)
                    {
                        if (sysInfos[i].Id == sysIds[j])
                        {
                            isRemove = true;
                            break;
                        }
                    }
                    if (!isRemove)
                    {
                        sysInfos.Remove(sysInfos[i]);
                        // Stepping back one keeps the index on the element that shifted into the
                        // removed slot, so no entry is skipped.
                        i--;
                    }
                }
			}
            BeanWithImg bwi  = null;
            for(int i=0;i<sysInfos.Count;i++)
            {
                // Only these twelve ids are offered, even after filtering; for example, sysIds {7,
                // 3} keeps 7 if it exists and still drops 3 here.
                if (sysInfos[i].Id == 1 || sysInfos[i].Id == 2 || sysInfos[i].Id == 5
					|| sysInfos[i].Id == 7 || sysInfos[i].Id == 11 || sysInfos[i].Id == 9
                    || sysInfos[i].Id == 18 || sysInfos[i].Id == 12 || sysInfos[i].Id == 15
                    || sysInfos[i].Id == 10 ||
					sysInfos[i].Id == 21 || sysInfos[i].Id == 22)
                {
                    bwi = new BeanWithImg();

                    bwi.Name = sysInfos[i].Name;
                    // The platform id is carried as a string in Value.
                    bwi.Value = sysInfos[i].Id.ToString();
                    bwi.Img = Tool.ToolServer.GetSysImg(sysInfos[i].Id);

                    sysImgInfos.Add(bwi);
                }
            }            
            return sysImgInfos;
		}

		/// <summary>
		/// 获取平台列表
		/// </summary>
		public IList<BeanWithImg> GetSysList()
		{
			return GetSysListBySys(null);
		}

		/// <summary>
		/// 获取店铺信息实体
		/// </summary>
		public IList<ShopViewEntity> GetShops()
		{
			return GetShopsInternal();
		}

		private IList<ShopViewEntity> GetShopsInternal()
		{
			IList<ShopViewEntity> shopViewEntityList = new List<ShopViewEntity>();
			ShopViewEntity shopViewEntity = null;

			IList<Sys_shop> shopDbEntityList = _dao.GetShops();

			// Each stored shop becomes one view entity, in the order the DAO returns them.
			for (int i = 0; i < shopDbEntityList.Count; ++i)
			{
				shopViewEntity = new ShopViewEntity();

                shopViewEntity.Is_cnsc = shopDbEntityList[i].Is_cnsc;

                shopViewEntity.Is_cb = shopDbEntityList[i].Is_cb;
                shopViewEntity.Is_sip = shopDbEntityList[i].Is_sip;

                shopViewEntity.Merchant_name = shopDbEntityList[i].Merchant_name;
                shopViewEntity.Currency = shopDbEntityList[i].Currency;

                shopViewEntity.Status = shopDbEntityList[i].Status;
                shopViewEntity.Region = shopDbEntityList[i].Region;

                shopViewEntity.AppSecret = shopDbEntityList[i].Appsecret;
                shopViewEntity.AwsSecret = shopDbEntityList[i].Awssecret;
                shopViewEntity.R2_expires_in = shopDbEntityList[i].R2_expires_in;
                shopViewEntity.W2_expires_in = shopDbEntityList[i].W2_expires_in;

                shopViewEntity.Access_token_shop = shopDbEntityList[i].Access_token_shop;
                shopViewEntity.Refresh_token_shop = shopDbEntityList[i].Refresh_token_shop;
                shopViewEntity.R2_expires_in_shop = shopDbEntityList[i].R2_expires_in_shop;
                
				shopViewEntity.CrtDate = shopDbEntityList[i].Crtdate;
                shopViewEntity.ShopeeShopId = shopDbEntityList[i].ShopeeShopId;
                shopViewEntity.ShopeeShopName = shopDbEntityList[i].ShopeeShopName;
                shopViewEntity.AppKey = shopDbEntityList[i].Appkey;

                shopViewEntity.ProcessName = shopDbEntityList[i].Processname;
                shopViewEntity.OrderVer = shopDbEntityList[i].OrderVer;
                shopViewEntity.Remark = shopDbEntityList[i].Remark;
                shopViewEntity.ProcessId = shopDbEntityList[i].Processid;
                shopViewEntity.UseApi = shopDbEntityList[i].UseApi;
                shopViewEntity.IsDefault = shopDbEntityList[i].Isdefault;
                shopViewEntity.AssignState = shopDbEntityList[i].Assignstate;

				shopViewEntity.Acount = shopDbEntityList[i].Username;
				shopViewEntity.ShopId = shopDbEntityList[i].Id;
				shopViewEntity.ShopName = shopDbEntityList[i].Name;
				shopViewEntity.AuthCode = shopDbEntityList[i].Authcode;
				// The stored auth code and password are decrypted only when they are non-empty, so
				// empty values pass through unchanged.
				if (!String.IsNullOrEmpty(shopViewEntity.AuthCode))
				{
					shopViewEntity.AuthCode = RijndaelCrypt.DecryptTo(shopViewEntity.AuthCode);
				}
				// Platform 5 also has its AppSecret and AwsSecret decrypted; other platforms get
				// those values as stored.
				if (shopDbEntityList[i].Sysid == 5)
				{
					if (!String.IsNullOrEmpty(shopViewEntity.AppSecret))
					{
						shopViewEntity.AppSecret = RijndaelCrypt.DecryptTo(shopViewEntity.AppSecret);
					}
					if (!String.IsNullOrEmpty(shopViewEntity.AwsSecret))
					{
						shopViewEntity.AwsSecret = RijndaelCrypt.DecryptTo(shopViewEntity.AwsSecret);
					}
				}
                else if(shopDbEntityList[i].Sysid == 26)
                {
                    //登录名取店铺URL，没有则取店铺名称
                    shopViewEntity.loginName = shopDbEntityList[i].Shopshowurl;
                    if (string.IsNullOrEmpty(shopViewEntity.loginName))
                    {
                        shopViewEntity.loginName = shopDbEntityList[i].Name;
                    }
                }
				shopViewEntity.SysId = shopDbEntityList[i].Sysid;
				shopViewEntity.SsPwd = shopDbEntityList[i].Password;
				if (!String.IsNullOrEmpty(shopViewEntity.SsPwd))
				{
					shopViewEntity.SsPwd = RijndaelCrypt.DecryptTo(shopViewEntity.SsPwd);
				}
				// Any non-zero Istmall counts as a mall shop, which selects the image and, for
				// platforms 1 and 2, the display name.
				bool isMall = shopDbEntityList[i].Istmall == 0 ? false : true;
				shopViewEntity.IsMall = isMall;
				shopViewEntity.UserId = shopDbEntityList[i].UserId;
                shopViewEntity.R2_expires_in = shopDbEntityList[i].R2_expires_in;

				shopViewEntity.SsUserName = shopDbEntityList[i].Sszgusername;
				shopViewEntity.SysImg = Tool.ToolServer.GetSysImg(shopDbEntityList[i].Sysid, isMall);
				shopViewEntity.SysName = GetSysName(shopDbEntityList[i].Sysid, isMall);
				shopViewEntity.StateInfo = String.Empty;
				// The entity is added before the adjustments below; the list holds the same
				// object, so those changes still appear in the returned list.
				shopViewEntityList.Add(shopViewEntity);

                // An empty Region marks a shop whose newer fields are filled from older columns:
                // IsDefault sets Is_cnsc, ProcessName sets Is_sip, a non-empty OrderVer becomes
                // Status, and a non-empty AppKey becomes ShopeeShopId.
                if (string.IsNullOrEmpty(shopViewEntity.Region))
                {
                    if (shopViewEntity.IsDefault)
                    {
                        shopViewEntity.Is_cnsc = true;
                    }
                    else
                    {
                        shopViewEntity.Is_cnsc = false;
                    }
                    // UseApi of 99 or above 100 sets Is_cb true, and exactly 100 sets it false;
                    // any other value keeps the loaded Is_cb.
                    if (shopViewEntity.UseApi == 99 || shopViewEntity.UseApi > 100)
                    {
                        shopViewEntity.Is_cb = true;
                    }
                    else if (shopViewEntity.UseApi == 100)
                    {
                        shopViewEntity.Is_cb = false;
                    }
                    if (DataConvert.ToBoolean(shopViewEntity.ProcessName))
                    {
                        shopViewEntity.Is_sip = true;
                    }
                    else
                    {
                        shopViewEntity.Is_sip = false;
                    }
                    if (!string.IsNullOrEmpty(shopViewEntity.OrderVer))
                    {
                        shopViewEntity.Status = shopViewEntity.OrderVer;
                    }
                    // Remark must have at least two characters: a Remark of length 5 gives its
                    // first two as Region, while a one-character Remark leaves Region empty.
                    if (!string.IsNullOrEmpty(shopViewEntity.Remark) && shopViewEntity.Remark.Length >= 2)
                    {
                        shopViewEntity.Region = shopViewEntity.Remark.Substring(0, 2);
                    }
                    if (!string.IsNullOrEmpty(shopViewEntity.AppKey))
                    {
                        shopViewEntity.ShopeeShopId = shopViewEntity.AppKey;
                    }

                    IShopAuthCodePresenter app = 
                        ObjectGetter.GetPresenter<IShopAuthCodePresenter>();
                    // The presenter receives the adjusted entity for each such shop while the list
                    // is still being loaded.
                    app.OnSave(shopViewEntity);
                }
			}

			return shopViewEntityList;
		}

		private string GetSysName(int sysId, bool isMall)
		{
			Sys_sysInfo sysInfo = Tool.ToolServer.SysData.GetSysInfoById(sysId);
			if (sysInfo == null)
			{
				return "未知平台";
			}
			// Platforms 1 and 2 show a different name for mall shops; all others use the stored
			// platform name, and an id with no platform info gets a fixed unknown-platform label.
			if (sysId == 1)
			{
				if (isMall)
				{
					return "天猫";
				}
				else
				{
					return "淘宝";
				}
			}
            else if (sysId == 2)
            {
                if (isMall)
                {
                    return "QQ网购";
                }
                else
                {
                    return "拍拍";
                }
            }
			return sysInfo.Name;
		}
	}
}
