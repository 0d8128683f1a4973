/*
 * Takes a block of links, keeps those containing goods_id=digits and counts the rest as failures,
 * then fetches and saves each one on a background thread. Meanwhile the calling thread shows a
 * progress view and pumps window messages until the worker ends. Each fetched page is mapped to a
 * CatchEntity by ToEntity and handed to SaveEntity together with the shared settings and shop
 * list. _failNum is reset per call, incremented by both threads and returned as the result.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Renrafen.ToolBox.Tool;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;
using Shopee.ZhuliItem.View;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 保存拼多多商品：按链接中的 goods_id 取商品页数据（CatchPDD），存成商品
    /// </summary>
    public class SavePDDPresenter : ISavePDDPresenter, IPresenterBase
    {
        private ISaveEntityPresenter _saveEntityPresenter;
        /// <summary>
        /// Resolved through ObjectGetter on first use and cached, like the order-list presenter in
        /// SaveEntityPresenter.
        /// </summary>
        private ISaveEntityPresenter SaveEntityPresenter
        {
            get
            {
                if (_saveEntityPresenter == null)
                {
                    _saveEntityPresenter = ObjectGetter.GetPresenter<ISaveEntityPresenter>();
                }
                return _saveEntityPresenter;
            }
        }

        private ICommonPresenter _commonPresenter = new CommonPresenter();
        private PDDCommonProperty _commonProperty;
        /// <summary>
        /// Replaced by the third argument when one is given; an argument of another type becomes
        /// null through the as-cast.
        /// </summary>
        private Dictionary<int, Sp_pddItem> UploadMoreShopList = new Dictionary<int, Sp_pddItem>();
        private ProgressBarView _view;
        private int _failNum;

        public object CatchAndSavePDDUrls(params object[] parms)
        {
            // parms[0] is the link text and parms[1] the settings object; at least two entries are
            // read.
            string allUrls = parms[0] as string;
            _commonProperty = parms[1] as PDDCommonProperty;
            if (parms.Length >= 3)
            {
                UploadMoreShopList = parms[2] as Dictionary<int, Sp_pddItem>;
            }
            _failNum = 0;
            List<string> urls = new List<string>();
            // Links are split on spaces and line breaks, so "a?goods_id=12 b" yields one valid
            // link and one failure.
            foreach (string url in (allUrls ?? "").Split(new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (Regex.IsMatch(url, @"goods_id=\d+"))
                {
                    urls.Add(url);
                }
                else
                {
                    _failNum++;
                }
            }
            // The progress view is sized to the valid links only.
            _view = new ProgressBarView(urls.Count);
            _view.Show();
            System.Threading.Thread userThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CatchItem));
            userThread.IsBackground = true;
            userThread.Start(urls);
            // The caller blocks here until the worker ends, polling every 200 ms with DoEvents so
            // the view keeps repainting; the returned count therefore includes the worker's
            // failures.
            while (userThread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(200);
            }
            _view.Close();
            return _failNum;
        }

        public void CatchItem(object obj)
        {
            List<string> urls = obj as List<string>;
            // When shops to allot are returned, a shop is picked at random for each link by
            // overwriting shopId on the shared settings object.
            List<CatchAllot> catchAllotList = _commonPresenter.GetMultiShopList(urls);
            CatchPDD catchPDD = new CatchPDD();
            int index = 0;
            foreach (string url in urls)
            {
                try
                {
                    _view.SetInfo(index, "共" + urls.Count + "条,正在抓取第" + (index + 1) + "条");
                    // The digits of the first goods_id match become the id to fetch.
                    string goodsId = Regex.Match(url, @"goods_id=(\d+)").Groups[1].Value;
                    GetPddItemFromUrlResponse response = catchPDD.GetPDDEntity(goodsId);
                    if (catchAllotList.Count > 0)
                    {
                        _commonProperty.shopId = _commonPresenter.SetMultiShopRandom(catchAllotList);
                    }
                    // A missing response or goods info, or a false from SaveEntity, counts as a
                    // failure; exceptions are logged and counted too, and finally keeps the
                    // progress index in step.
                    if (response == null || response.goodInfo == null || !SaveEntityPresenter.SaveEntity(ToEntity(response.goodInfo), _commonProperty, url, UploadMoreShopList))
                    {
                        _failNum++;
                    }
                }
                catch (Exception ex)
                {
                    Log.WriteLog("问题链接" + url, ex);
                    _failNum++;
                }
                finally
                {
                    index++;
                }
            }
        }

        /// <summary>
        /// 商品页数据转成抓取对象：轮播图、详情图、规格（含规格图）、拼团价和库存
        /// </summary>
        private static CatchEntity ToEntity(PddGoodInfo goods)
        {
            CatchEntity entity = new CatchEntity();
            // goodsID becomes onlinekey, which SaveEntity uses as the item and SKU number.
            entity.onlinekey = goods.goodsID;
            entity.goodsName = goods.goods_name;
            entity.goodsContent = goods.goods_desc;
            entity.imgList = new List<string>();
            entity.goodsContentImgList = new List<string>();
            // Missing galleries count as empty; null detail entries are skipped.
            foreach (PddGallery g in goods.topGallery ?? new List<PddGallery>())
            {
                entity.imgList.Add(g.url);
            }
            foreach (PddGallery g in goods.detailGallery ?? new List<PddGallery>())
            {
                if (g != null)
                {
                    entity.goodsContentImgList.Add(g.url);
                }
            }
            entity.SkuPropertyDic = new Dictionary<string, List<string>>();
            entity.PropertyPicDic = new Dictionary<string, string>();
            entity.skuList = new List<CatchSku>();
            // Each SKU's specs are joined as "key:value;key:value", the format SaveEntity splits.
            // SkuPropertyDic collects distinct values per key in first-seen order, and
            // PropertyPicDic maps a value to the first SKU picture seen for it, keyed by value
            // alone.
            foreach (PddGoodSku sku in goods.skus ?? new List<PddGoodSku>())
            {
                List<string> specs = new List<string>();
                foreach (PddGoodSpec spec in sku.specs ?? new List<PddGoodSpec>())
                {
                    specs.Add(spec.spec_key + ":" + spec.spec_value);
                    if (!entity.SkuPropertyDic.ContainsKey(spec.spec_key))
                    {
                        entity.SkuPropertyDic[spec.spec_key] = new List<string>();
                    }
                    if (!entity.SkuPropertyDic[spec.spec_key].Contains(spec.spec_value))
                    {
                        entity.SkuPropertyDic[spec.spec_key].Add(spec.spec_value);
                    }
                    if (!string.IsNullOrEmpty(sku.thumb_url) && !entity.PropertyPicDic.ContainsKey(spec.spec_value))
                    {
                        entity.PropertyPicDic[spec.spec_value] = sku.thumb_url;
                    }
                }
                CatchSku catchSku = new CatchSku();
                catchSku.specs = string.Join(";", specs.ToArray());
                catchSku.price = sku.group_price;
                catchSku.num = sku.quantity;
                entity.skuList.Add(catchSku);
                // entity.price ends as the lowest group price, with 0 treated as unset: prices 15,
                // 9 and 12 give 9.
                if (entity.price == 0 || sku.group_price < entity.price)
                {
                    entity.price = sku.group_price;
                }
            }
            return entity;
        }
    }
}
