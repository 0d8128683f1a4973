/*
 * Groups the selected Taobao item ids by their catch settings and builds an item page link for
 * each id. Each group goes to the Taobao catch presenter as one newline-separated batch.
 */
using System.Collections.Generic;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using Shopee.ZhuliItem.Common;
using Shopee.ZhuliItem.DbEntity;
using Shopee.ZhuliItem.IPresenter;

namespace Shopee.ZhuliItem.Presenter
{
    /// <summary>
    /// 复制淘宝店铺：选中的宝贝按各自的抓取设置抓取保存，返回失败和被过滤的条数
    /// </summary>
    public class CopyTBShopPresenter : ICopyTBShopPresenter, IPresenterBase
    {
        public int CopyTBShop(Dictionary<string, PDDCommonProperty> dicItemonlinekeyAndCommon)
        {
            // 抓取设置相同的宝贝一起抓
            List<PDDCommonProperty> properties = new List<PDDCommonProperty>();
            Dictionary<PDDCommonProperty, List<string>> urls = new Dictionary<PDDCommonProperty, List<string>>();
            // Grouping uses the dictionary's key equality for PDDCommonProperty, and the
            // properties list keeps groups in first-seen order for the loop below. For example,
            // three ids where two share settings A make two batches.
            foreach (KeyValuePair<string, PDDCommonProperty> kvp in dicItemonlinekeyAndCommon)
            {
                if (!urls.ContainsKey(kvp.Value))
                {
                    properties.Add(kvp.Value);
                    urls[kvp.Value] = new List<string>();
                }
                urls[kvp.Value].Add("https://item.taobao.com/item.htm?id=" + kvp.Key);
            }
            int failNum = 0;
            ISaveTaobaoPresenter saveTaobaoPresenter = ObjectGetter.GetPresenter<ISaveTaobaoPresenter>();
            foreach (PDDCommonProperty property in properties)
            {
                // Each batch gets a fresh empty multi-shop map, and its untyped return is
                // converted with DataConvert.ToInt before being added to the total.
                failNum += DataConvert.ToInt(saveTaobaoPresenter.CatchAndSaveTaobaoUrls(string.Join("\n", urls[property].ToArray()), property, new Dictionary<int, Sp_pddItem>()));
            }
            return failNum;
        }
    }
}
