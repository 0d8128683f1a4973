/*
 * Downloads a shop's base data from the Taobao open platform and stores it through the shop data
 * DAO: freight templates, picture categories, Tmall brand authorizations, after-sale templates and
 * the shop's subscription state. One instance is created when the type initializes, resolves its
 * DAO once, and is reached through Singleton. DownloadBaseData runs the steps in a fixed order and
 * ignores their return values. Each fetching step gets a per-shop client, calls ExecuteWithRetry,
 * maps the returned records into entities and passes them with the shop id to a DAO save method,
 * logging errors and exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrafen.ToolBox.DbEntity;
using Top.Api.Response;
using Top.Api.Request;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service.ToolServer.Taobao
{
	/// <summary>
	/// 本类负责淘宝基础数据的下载工作
	/// </summary>
	class TaobaoBaseDataService
	{
		/// <summary>
		/// Filled once by the private constructor and shared by every call on the single instance.
		/// </summary>
		private IShopDataDao _shopDataDao = null;
		private TaobaoBaseDataService()
		{
			this._shopDataDao = ObjectGetter.GetDao<IShopDataDao>();
		}

		/// <summary>
		/// The static initializer creates the only instance, so the DAO lookup happens before the
		/// first call to Singleton.
		/// </summary>
		private static TaobaoBaseDataService _taobaoBaseDataService = new TaobaoBaseDataService();

		/// <summary>
		/// 返回 TaobaoBaseDataService实例
		/// </summary>
		/// <returns></returns>
		static public TaobaoBaseDataService Singleton()
		{
			return _taobaoBaseDataService;
		}

		/// <summary>
		/// 根据淘宝网店信息下载基础信息
		/// </summary>
		/// <param name="shop"></param>
		public void DownloadBaseData(Sys_shop shop)
		{
			// shop must be non-null here, because Id is read before any step performs its own null
			// check.
			int shopId = shop.Id;
			this.DowndloadTaobaoPictureCategory(shopId);
			this.DowndloadTaobaoDeliveryTemplates(shopId);
			this.DowndloadTaobaoShopSort(shop);
			this.DownLoadAfterSaleTemplate(shopId);
			this.DownLoadSizeMappingTemplate(shopId);
			this.DoanloadOfBrandAndSave(shop);
			this.DownloadOrderInfo(shop);
		}

		public void DowndloadTaobaoShopSort(Sys_shop shop)
		{
		}

		public void DowndloadTaobaoDeliveryTemplates(int shopId)
		{
			try
			{
				DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
				DeliveryTemplatesGetRequest req = new DeliveryTemplatesGetRequest();
				req.Fields = "template_id,template_name";
				DeliveryTemplatesGetResponse rsp = topClient.ExecuteWithRetry(req);

				// Templates are saved only after a successful response; an empty template list is
				// still passed to SaveShopShip.
				if (!rsp.IsError)
				{
					IList<Sys_shopShip> shopShipList = new List<Sys_shopShip>();
					Sys_shopShip shopShipItem = null;
					List<Top.Api.Domain.DeliveryTemplate> templateList = rsp.DeliveryTemplates;

					if (templateList.Count > 0)
					{
						foreach (Top.Api.Domain.DeliveryTemplate item in templateList)
						{
							shopShipItem = new Sys_shopShip();
							shopShipItem.Name = item.Name;
							shopShipItem.Shopid = shopId;
							shopShipItem.Keys = item.TemplateId.ToString();
							shopShipItem.Remark = item.Supports;
							// Each template is stored as already synchronized and stamped with
							// local time.
							shopShipItem.Synchstate = (int)SychronizedState.AlreadySync;
							shopShipItem.Modifydate = System.DateTime.Now;
							shopShipList.Add(shopShipItem);
						}
					}

					this._shopDataDao.SaveShopShip(shopShipList, shopId);
				}
				else
				{
					Log.WriteLog("获取淘宝运费模板信息失败，" + rsp.SubErrMsg);
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("获取淘宝运费模板信息出现异常", ex);
			}
		}

		public void DowndloadTaobaoPictureCategory(int shopId)
		{
			try
			{
				PictureCategoryGetRequest req = new PictureCategoryGetRequest();
				// The request is sent with default settings through the Picture helper rather than
				// through a client obtained here.
				PictureCategoryGetResponse response = Tool.ToolServer.Taobao.Picture.GetPictureCategory(req, shopId);

				if (!response.IsError)
				{
					IList<Sys_pictureCategory> picCateList = new List<Sys_pictureCategory>();
					Sys_pictureCategory pictureCategoryItem = null;
					List<Top.Api.Domain.PictureCategory> list = response.PictureCategories;
					if (list.Count > 0)
					{
						foreach (Top.Api.Domain.PictureCategory item in list)
						{
							pictureCategoryItem = new Sys_pictureCategory();

							pictureCategoryItem.Categoryid = item.PictureCategoryId.ToString();
							pictureCategoryItem.Categoryname = item.PictureCategoryName;
							pictureCategoryItem.Categoryparentid = item.ParentId.ToString();
							pictureCategoryItem.Shopid = shopId;
							pictureCategoryItem.Photospacetype = 1;

							picCateList.Add(pictureCategoryItem);
						}
					}

					this._shopDataDao.SavePictureCategory(picCateList, shopId);
				}
				else
				{
					Log.WriteLog("获取淘宝图片分类信息" + response.SubErrMsg);
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog("获取淘宝图片分类信息时出现异常", ex);
			}
		}

		/// <summary>
		/// 下载淘宝卖家品牌的列表
		/// </summary>
		/// <returns> true：成功 false：失败</returns>
		public bool DoanloadOfBrandAndSave(Sys_shop shop)
		{
			if(shop == null)
			{
				return false;
			}
			//非天猫店铺
			if(shop.Istmall <= 0)
			{
				return false;
			}

			int shopId = shop.Id;
			DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
			if (topClient == null)
			{
				Log.WriteLog("无法获取API信息");
				return false;
			}
			ItemcatsAuthorizeGetRequest request = new ItemcatsAuthorizeGetRequest();
			request.Fields = "brand.vid, brand.name,brand.pid,brand.prop_name";
			try
			{
				ItemcatsAuthorizeGetResponse response = null;
				response = topClient.ExecuteWithRetry(request);
				if (!response.IsError)
				{
					// The inner catch separates save failures from request failures only in the
					// log text; both return false.
					try
					{
						// When SellerAuthorize is null nothing is saved, yet the method still
						// returns true.
						if (response.SellerAuthorize != null)
						{
							IList<Cp_Brand> brandList = new List<Cp_Brand>();
							Cp_Brand brand = null;							

							if (response.SellerAuthorize.Brands != null && response.SellerAuthorize.Brands.Count > 0)
							{
								foreach (Top.Api.Domain.Brand ss in response.SellerAuthorize.Brands)
								{
									brand = new Cp_Brand();
									brand.Modifydate = System.DateTime.Now;
									brand.Pid = ss.Pid;
									brand.Pname = ss.PropName;
									brand.Shopid = shopId;
									brand.Vid =ss.Vid;
									brand.Vname = ss.Name;
									brandList.Add(brand);
								}
							}
							this._shopDataDao.SaveBrand(brandList, shopId);
						}
					}
					catch (Exception ex)
					{
						Log.WriteLog("保存天猫卖家品牌信息失败" + ex);
						return false;
					}
				}
				else
				{
					Log.WriteLog("获取天猫卖家品牌信息失败" + response.SubErrMsg);
					return false;
				}
			}
			catch (Exception ex2)
			{
				Log.WriteLog(ex2.Message);
				return false;
			}

			return true;
		}

		private System.DateTime GetTaobaoTime()
		{
			// Local time shifted back by DefaultAlibabaClient.TIME_SPAN serves as the current time
			// for all subscription deadline comparisons.
			System.DateTime result = System.DateTime.Now - Alibaba.Api.DefaultAlibabaClient.TIME_SPAN;
			return result;
		}

		/// <summary>
		/// 下载淘宝的应用订单
		/// </summary>
		/// <param name="shop">淘宝网店</param>
		/// <returns></returns>
		public bool DownloadOrderInfo(Sys_shop shop)
		{
			if (shop == null)
			{
				return false;
			}

			// Shops of any other platform are rejected before any API or DAO call.
			if (shop.Sysid != (int)SysIdEnum.Taobao && shop.Sysid != (int)SysIdEnum.Tmall)
			{
				return false;
			}
			try
			{
				int shopId = shop.Id;
				// The parameter is reassigned to the reloaded record, so the order fields below
				// are written to that object and not to the caller's instance.
				shop = this._shopDataDao.GetShopById(shopId);				
				//设置访问淘宝的对象
				DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(shopId);
				if (topClient == null)
				{
					// This exception is caught below, logged by its message, and turned into a
					// false result.
					throw new Exception("未能获取到网店" + shopId + "的操作对象");
				}
				//获取淘宝网店的用户名
				string sellerNick = shop.Username;
				//初级版本
				string itemCodeElement = "YOUR_ARTICLE_CODE-1";
				//标准版本
				string itemCodeStandard = "YOUR_ARTICLE_CODE-v2";
                VasSubscribeGetRequest request = new VasSubscribeGetRequest();
                //淘宝软件类目参见文档 http://open.taobao.com/doc2/detail?spm=a219a.7386781.1998912965.32.KS963w&articleId=102829&docType=1&treeId=101
                request.ArticleCode  = "YOUR_ARTICLE_CODE";
				request.Nick = sellerNick;
				
				VasSubscribeGetResponse response = topClient.ExecuteWithRetry(request);

				if(response.IsError)
				{
					Log.WriteLog("获取网店" + sellerNick + "订购信息时出现错误："+ response.Body);
					return false;
				}

				// No subscription records at all marks the shop NotOrder and saves it before
				// returning false.
				if(response.ArticleUserSubscribes == null || response.ArticleUserSubscribes.Count <= 0)
				{
					shop.OrderState = (int)OrderStateEnum.NotOrder;
					this._shopDataDao.InsertOrUpdateShop(shop);
					Log.WriteLog("网店" + sellerNick + "尚未订购虾皮上货助理或订购已过期：" + response.Body);
					return false;
				}
				//获得商品列表
				int verNum = 0;
				//版本号，1：基础版. 2标准版
				string orderVer = string.Empty;
				// Both start at DateTime's default minimum, so the first parsed deadline always
				// becomes the running maximum.
				System.DateTime deadline = new System.DateTime();
				System.DateTime deadlineItem = new System.DateTime();
				//当前时间
				System.DateTime nowTime = GetTaobaoTime();
				// deadline keeps the latest standard or elementary deadline, expired or not, while
				// verNum records a version only when its deadline is still current. Once a current
				// standard record sets Standard, later elementary records are skipped and no
				// longer affect deadline. Example: a current elementary record followed by an
				// expired standard record leaves Elementary and the elementary deadline.
				for (int i = 0; i < response.ArticleUserSubscribes.Count; i++)
				{
					if (response.ArticleUserSubscribes[i].ItemCode == itemCodeStandard)
					{
						deadlineItem = DataConvert.ToDateTime(response.ArticleUserSubscribes[i].Deadline);
						if (deadlineItem > deadline)
						{
							deadline = deadlineItem;
						}

						if (deadlineItem >= nowTime)
						{
							orderVer = "标准版";
							verNum = (int)OrderVersionEnum.Standard;
						}
					}

					//如果验证当前版本变量不是标准版本
					if (verNum < (int)OrderVersionEnum.Standard && response.ArticleUserSubscribes[i].ItemCode == itemCodeElement)
					{
                        
						deadlineItem = DataConvert.ToDateTime(response.ArticleUserSubscribes[i].Deadline);
						if (deadlineItem > deadline)
						{
							deadline = deadlineItem;
						}

						if (deadlineItem >= nowTime)
						{
							orderVer = "基础版";
							verNum = (int)OrderVersionEnum.Elementary;
						}
					}
				}

				//标准版和基础版都已过期，则表示未订购
				if (deadline < nowTime)
				{
					shop.OrderState = (int)OrderStateEnum.NotOrder;
					if (verNum >= shop.OrderVerNum)
					{
						shop.OrderVer = orderVer;
						shop.OrderVerNum = verNum;
					}
				}
				else
				{
					//否则距离到期日期在3天之内，则表示即将过期，否则表示已订购
					if ((deadline - nowTime).TotalDays <= 3)
					{
						shop.OrderState = (int)OrderStateEnum.SoonExpire;
					}
					else
					{
						shop.OrderState = (int)OrderStateEnum.Ordered;
					}

					shop.OrderDeadLine = deadline;
					shop.OrderVerNum = verNum;
					shop.OrderVer = orderVer;
				}
				
				// Every path that reaches this line saves the shop, whichever order state was
				// chosen above.
				this._shopDataDao.InsertOrUpdateShop(shop);
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex.Message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 下载淘宝尺码表模板并保存
		/// </summary>
		/// <param name="shopId"></param>
		/// <returns></returns>
		public bool DownLoadSizeMappingTemplate(int shopId)
		{
			return true;
		}

		/// <summary>
		/// 下载售后服务模板信息并保存
		/// </summary>
		public bool DownLoadAfterSaleTemplate(int shopId)
		{
			try
			{
				AftersaleGetRequest aftersaleReq = new AftersaleGetRequest();
				DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(shopId);
				if (client == null)
				{
					Log.WriteLog("无法获取API信息");
					return false;
				}
				AftersaleGetResponse aftersaleResp = null;
				aftersaleResp = client.ExecuteWithRetry(aftersaleReq);

				if (!aftersaleResp.IsError)
				{
					try
					{
						IList<Sys_ShopAfterSaleShip> shipList = new List<Sys_ShopAfterSaleShip>();
						Sys_ShopAfterSaleShip ship = null;
						// A response with a null or empty list still calls SaveShopAfterSaleShip,
						// with an empty list.
						if (aftersaleResp.AfterSales != null && aftersaleResp.AfterSales.Count > 0)
						{
							foreach (var item in aftersaleResp.AfterSales)
							{
								ship = new Sys_ShopAfterSaleShip();
								
								ship.Keys = item.AfterSaleId.ToString();
								ship.Shopid = shopId;
								ship.Name = item.AfterSaleName;
								ship.Modifydate = DateTime.Now;
								shipList.Add(ship);
							}
						}
						// A failed save returns false, and its exception text is written to the
						// log after the message.
						_shopDataDao.SaveShopAfterSaleShip(shipList, shopId);
					}
					catch (Exception ex)
					{
						Log.WriteLog("保存售后服务模板失败" + ex);
						return false;
					}
				}
				else
				{
					Log.WriteLog("获取售后服务模板失败" + aftersaleResp.SubErrMsg);
					return false;
				}
			}
			catch (Exception ex)
			{
				Log.WriteLog(ex.Message);
				return false;
			}

			return true;
		}
	}
}
