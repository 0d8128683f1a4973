/*
 * Collects the distinct merchant codes and titles of one shop's Taobao listings in the on-sale and
 * in-stock states. A first pass asks each state's endpoint for a single item, only to learn its
 * total, and turns that total into a page count for 200-item pages. A second pass requests pages 1
 * to that count for each state and merges every non-empty page into two string dictionaries. Both
 * endpoints are called through a client fetched by shop Id with retry, and error responses are
 * logged and still handed back to the caller.
 */
using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Service.ToolServer.Taobao;
using Top.Api.Request;
using Top.Api.Response;
using Renrafen.CommonUtil;

namespace Renrafen.ToolBox.Business.Service.ToolServer.Taobao
{
	/// <summary>
	/// 负责淘宝商品列表的获取
	/// </summary>
	class TaobaoItemsGetter
	{
		#region 淘宝商品状态分类

		/// <summary>
		/// Only Onsale and Instock are ever queried; any other non-None value placed in the state
		/// list would take the inventory branch of both loops.
		/// </summary>
		private enum ItemStateEnum
		{
			None =0,//解决枚举类型的错误
			Onsale = 1,//在售
			Instock = 2,//库存
			RegularShelved = 3,//定时上架 
			NeverOnShelf = 4,//从未上架
			SoldOut = 5,//已卖完
			OffShelf = 6,//下架
			ForShelved = 7,//待上架
			ViolationOffShelf = 8,//违规下架
		};

		/// <summary>
		/// 淘宝需要下载的商品状态
		/// </summary>
		private IList<ItemStateEnum> ItemStateEnumList
		{
			get
			{
				// A fresh list is built on every read, so its order fixes the order in which
				// states are counted and downloaded.
				IList<ItemStateEnum> stateList = new List<ItemStateEnum>();
				stateList.Add(ItemStateEnum.Onsale);				
				stateList.Add(ItemStateEnum.Instock);
				return stateList;
			}
		}

		#endregion

		/// <summary>
		/// 下载淘宝网店的商品列表
		/// </summary>
		/// <param name="sysShop">网店</param>
		/// <param name="dicItemCode">网店中所有的商品编码</param>
		/// <param name="dicItemName">网店中所有的商品名称</param>
		public void DownloadTaobaoItemList(Sys_shop sysShop, out Dictionary<string, string> dicItemCode, out Dictionary<string, string> dicItemName)
		{
			// Both outputs are created before the null check, so callers always receive non-null
			// dictionaries, which are empty when sysShop is null.
			dicItemCode = new Dictionary<string, string>();
			dicItemName = new Dictionary<string, string>();
			
			if (sysShop == null)
			{				
				return;
			}

			// The same size divides the totals in GetPageCountForTaobao, so the page counts always
			// match the pages requested here.
			int pageSize = 200;
			Dictionary<ItemStateEnum, int> tPageCountDic = this.GetPageCountForTaobao(sysShop, pageSize);
			for (int i = 1; ItemStateEnumList.Count >= i; ++i)
			{
				ItemStateEnum itemState = this.ItemStateEnumList[i - 1];
				if (itemState == ItemStateEnum.None)
				{
					continue;
				}
				// A state has no entry when its count request returned null or a total of zero, so
				// no page request is made for it.
				if (!tPageCountDic.ContainsKey(itemState))
				{
					continue;
				}

				//淘宝目前只支持在售和库存两种状态的查询
				if (itemState == ItemStateEnum.Onsale)
				{
					// Pages are numbered from 1; a null or empty page is skipped and the following
					// pages are still requested.
					for (int j = 1; tPageCountDic[itemState] >= j; ++j)
					{
						ItemsOnsaleGetRequest onsaleReq = new ItemsOnsaleGetRequest();
						// title and outer_id are the fields AddToItemListForTaobao reads into the
						// name and code dictionaries.
						onsaleReq.Fields = "num_iid,title,outer_id";//商品结果集返回字段
						onsaleReq.PageNo = j;
						onsaleReq.PageSize = pageSize;

						ItemsOnsaleGetResponse onsaleRes = this.GetItemsOnsaleGetResponse(onsaleReq, sysShop);

						if (onsaleRes == null || onsaleRes.Items == null || onsaleRes.Items.Count == 0)
						{
							continue;
						}

						this.AddToItemListForTaobao(onsaleRes.Items, ref dicItemCode, ref dicItemName);
					}
				}
				else
				{
					for (int j = 1; tPageCountDic[itemState] >= j; ++j)
					{
						ItemsInventoryGetRequest inventoryReq = new ItemsInventoryGetRequest();
						inventoryReq.Fields = "num_iid,title,outer_id";//商品结果集返回字段
						inventoryReq.PageNo = j;
						inventoryReq.PageSize = pageSize;

						ItemsInventoryGetResponse inventoryResponse = this.GetItemsInventoryGetResponse(inventoryReq, sysShop);
						if (inventoryResponse == null || inventoryResponse.Items == null || inventoryResponse.Items.Count == 0)
						{
							continue;
						}

						this.AddToItemListForTaobao(inventoryResponse.Items, ref dicItemCode, ref dicItemName);
					}
				}
			}
		}

		/// <summary>
		/// 获取淘宝查询根据状态条件查询商品的分页信息
		/// </summary>
		/// <returns> </returns>
		private Dictionary<ItemStateEnum, int> GetPageCountForTaobao(Sys_shop sysShop, int pageSize)
		{
			Dictionary<ItemStateEnum, int> pageCountDic = new Dictionary<ItemStateEnum, int>();
			for (int i = 1; ItemStateEnumList.Count >= i; ++i)
			{
				ItemStateEnum itemState = this.ItemStateEnumList[i - 1];
				if (itemState == ItemStateEnum.None)
				{
					continue;
				}
				//淘宝目前只支持在售和库存两种状态的查询
				if (itemState == ItemStateEnum.Onsale)
				{
					ItemsOnsaleGetRequest onsaleReq = new ItemsOnsaleGetRequest();
					onsaleReq.Fields = "title";//商品结果集返回字段
					onsaleReq.PageNo = 1;
					// Only TotalResults is needed here, so one item with one field keeps the count
					// request small.
					onsaleReq.PageSize = 1;

					ItemsOnsaleGetResponse onsaleRes = this.GetItemsOnsaleGetResponse(onsaleReq, sysShop);
					if (onsaleRes == null)
					{
						continue;
					}

					if (!pageCountDic.ContainsKey(itemState))
					{
						if (onsaleRes.TotalResults > 0)
						{

							// Example: 450 results at 200 per page give 2.25, rounded up to 3
							// pages; 400 results give exactly 2.
							int pageCount = (int)Math.Ceiling(((double)(onsaleRes.TotalResults / (double)pageSize)));
							pageCountDic[itemState] = pageCount;
						}
					}
				}
				else
				{
					ItemsInventoryGetRequest inventoryReq = new ItemsInventoryGetRequest();
					inventoryReq.Fields = "title";//商品结果集返回字段
					inventoryReq.PageNo = 1;
					inventoryReq.PageSize = 1;

					ItemsInventoryGetResponse inventoryResponse = this.GetItemsInventoryGetResponse(inventoryReq, sysShop);
					if (inventoryResponse == null)
					{
						continue;
					}
					if (!pageCountDic.ContainsKey(itemState))
					{
						if (inventoryResponse.TotalResults > 0)
						{

							int pageCount = (int)Math.Ceiling(((double)(inventoryResponse.TotalResults / (double)pageSize)));
							pageCountDic[itemState] = pageCount;
						}
					}
				}
			}
			return pageCountDic;
		}

		/// <summary>
		/// 获取淘宝卖家在售商品的请求响应
		/// </summary>
		/// <param name="onsaleRequest"></param>
		/// <returns></returns>
		private ItemsOnsaleGetResponse GetItemsOnsaleGetResponse(ItemsOnsaleGetRequest onsaleRequest, Sys_shop sysShop)
		{			
			// A null sysShop would fail on Id here; DownloadTaobaoItemList returns before reaching
			// this point in that case.
			DefaultTopClientExtend topClient = DefaultTopClientExtendFactory.GetTopClient(sysShop.Id);
			ItemsOnsaleGetResponse onsaleResponse = topClient.ExecuteWithRetry(onsaleRequest);

			// An error response is only logged and is returned as is, so callers decide from its
			// Items or TotalResults whether to skip it.
			if (onsaleResponse.IsError)
			{
				Log.WriteLog("淘宝查询在售商品列表接口异常" + onsaleResponse.ErrMsg);
			}

			return onsaleResponse;
		}

		/// <summary>
		/// 获取淘宝卖家库存商品的请求响应
		/// </summary>
		/// <param name="inventoryRequest"></param>
		/// <returns></returns>
		private ItemsInventoryGetResponse GetItemsInventoryGetResponse(ItemsInventoryGetRequest inventoryRequest, Sys_shop sysShop)
		{		
			DefaultTopClientExtend client = DefaultTopClientExtendFactory.GetTopClient(sysShop.Id);
			ItemsInventoryGetResponse inventoryResponse = client.ExecuteWithRetry(inventoryRequest);

			if (inventoryResponse.IsError)
			{
				Log.WriteLog("淘宝查询库存商品列表接口异常" + inventoryResponse.ErrMsg);
			}
			return inventoryResponse;
		}
		
		/// <summary>
		/// 讲淘宝结果添加到商品集合中去
		/// </summary>
		/// <param name="list"></param>
		/// <param name="dicItemCode"></param>
		/// <param name="dicItemName"></param>
		private void AddToItemListForTaobao(List<Top.Api.Domain.Item> list, ref Dictionary<string, string> dicItemCode, ref Dictionary<string, string> dicItemName)
		{
			// Codes and titles are collected independently, so one item can add to either
			// dictionary alone, and a value already present is left as first stored.
			foreach (Top.Api.Domain.Item item in list)
			{
				if (!string.IsNullOrEmpty(item.OuterId) && !dicItemCode.ContainsKey(item.OuterId))
				{
					// The trimmed text is written back onto the response item and used as both key
					// and value, so each dictionary behaves as a set of strings.
					item.OuterId = item.OuterId.Trim();
					dicItemCode[item.OuterId] = item.OuterId;					
				}

				if (!string.IsNullOrEmpty(item.Title) && !dicItemName.ContainsKey(item.Title))
				{
					item.Title = item.Title.Trim();
					dicItemName[item.Title] = item.Title;
				}
			}
		}
	}	
}
