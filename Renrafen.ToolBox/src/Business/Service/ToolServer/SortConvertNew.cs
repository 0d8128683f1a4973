/*
 * Converts a product category from one platform into the best-matching category on another
 * platform. Convert works from a source category id: it merges the data layer's direct mapping
 * with SortConvert's name-based candidates. ConvertSortToOtherSysBySortName works from a category
 * name, path and item name, with SortConvert supplying the candidates. Both paths drop excluded
 * and duplicate candidates, then hand the rest to SearchSort. SearchSort scores candidates by name
 * similarity (SearchSortByName, GetSortSoreByName, GetSimilarSoreToDesStr), then by path
 * (SearchSortByPath), and breaks ties by upload counts and weighted common substrings. Results are
 * remembered per instance in two dictionaries, and the SortConvert helper is created lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Business.Service.ToolServer
{
    /// <summary>
    /// Both caches live on the instance, so reuse of earlier matches only happens across calls made
    /// on the same object.
    /// </summary>
    internal class SortConvertNew
    {
        #region 变量

        /// <summary>
        /// Used for the category lookup by id, the id-based mapping, shop category lists and upload
        /// counts; it is also handed to the lazily built SortConvert.
        /// </summary>
        private IProductDataDao _productDataDao = null;

        /// <summary>
        /// 储存类目最终匹配的类目
        /// [spk]curSortId + "_" + otherSysId :[spv]otherSortId
        /// </summary>
        private Dictionary<string, Sys_sysSort> _existMatchSortCache = null;

        /// <summary>
        /// 根据商品名称转换类目时记住了每个平台最后一次转换类目
        /// </summary>
        private Dictionary<Sys_sysSort, string> _dicLastSysSortOfConvertByItemName = null;

        /// <summary>
        /// Stays null until GetSortConvert is first called; after that the same instance is reused.
        /// </summary>
        private SortConvert _sortConvert = null;

        #endregion

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="productDataDao"></param>
        public SortConvertNew(IProductDataDao productDataDao)
        {
            this._productDataDao = productDataDao;
            // Convert stores null values here to mean "no best match was found", so ContainsKey
            // rather than a null lookup is what tells a cached miss from an unseen key.
            this._existMatchSortCache = new Dictionary<string, Sys_sysSort>();
            // Keys are matched target categories and values the source category name that produced
            // them; GetLastSysSortOfConvertByItemName scans this linearly and compares only the
            // keys.
            this._dicLastSysSortOfConvertByItemName = new Dictionary<Sys_sysSort, string>();
        }

        #endregion

        #region 功能函数

        /// <summary>
        /// 判断是否是数字
        /// </summary>
        /// <param name="str">要判断的字符串</param>
        /// <returns>是否是数字</returns>
        private bool IsNumber(string str)
        {
            // Null or empty input counts as not a number, so callers never reach the regex with
            // it.
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            // Only the ASCII digits 0-9 match: "123" is true, "12a" is false, and full-width
            // digits are false; .NET's $ also accepts a single trailing newline, so "12\n" is
            // true.
            string strRegex = @"^[0-9]+$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(strRegex);
            bool bResult = re.IsMatch(str);
            if (bResult)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取SortConvert
        /// </summary>
        /// <returns></returns>
        private SortConvert GetSortConvert()
        {
            // Lazy creation; every later call returns the same SortConvert bound to the same DAO.
            if (this._sortConvert != null)
            {
                return this._sortConvert;
            }
            this._sortConvert = new SortConvert(this._productDataDao);
            return this._sortConvert;
        }

        /// <summary>
        /// 根据类目名称进行平台类目转换
        /// </summary>
        /// <param name="curSortName">原始类目的名称</param>
        /// <param name="curSortPath">原始类目的路径</param>
        /// <param name="otherSysId">目标平台的ID</param>
        /// <returns>目标平台对应的类目列表</returns>
        public IList<Sys_sysSort> ConvertSortToOtherSysBySortName(string curSortName, string curSortPath, string curItemName, int otherSysId)
        {
            //获取转换类目过程中匹配的与原始类目最接近的类目
            Sys_sysSort dbsort = null;
            // First tries the remembered result from an earlier call of this method; only the
            // remembered category's Name and Sysid are compared against curSortName and
            // otherSysId.
            IList<Sys_sysSort> desSortList = null;
            dbsort = GetLastSysSortOfConvertByItemName(curSortName, otherSysId);
            if (dbsort != null)
            {
                // With no item name there is nothing to verify against, so the remembered category
                // is returned as is.
                if (string.IsNullOrEmpty(curItemName))
                {
                    desSortList = new List<Sys_sysSort>();
                    desSortList.Add(dbsort);
                    return desSortList;
                }
                // The remembered category is reused when the item name contains any of its name
                // segments split on '>', '/' or '\'; e.g. name "鞋/靴" and item "男士皮靴" match on "靴".
                char[] separator = new char[] { '>', '/', '\\' };
                string[] sortNames = dbsort.Name.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (sortNames != null && sortNames.Length > 0)
                {
                    foreach (string tmpName in sortNames)
                    {
                        // Purely numeric segments are ignored, so a segment such as "3" does not
                        // count as a hit just because the item name contains a 3.
                        if (curItemName.IndexOf(tmpName) >= 0 && !IsNumber(tmpName))
                        {
                            desSortList = new List<Sys_sysSort>();
                            desSortList.Add(dbsort);
                            return desSortList;
                        }
                    }
                }
                // If no segment of the remembered category matched, the source category name's own
                // segments are tried against the item name before falling back.
                sortNames = curSortName.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                if (sortNames != null && sortNames.Length > 0)
                {
                    foreach (string tmpName in sortNames)
                    {
                        if (curItemName.IndexOf(tmpName) >= 0 && !IsNumber(tmpName))
                        {
                            desSortList = new List<Sys_sysSort>();
                            desSortList.Add(dbsort);
                            return desSortList;
                        }
                    }
                }
            }

            // No usable memory, so candidates come from SortConvert's name-based conversion and
            // are filtered and scored here.
            SortConvert sortConvert = GetSortConvert();
            desSortList = sortConvert.ConvertSortToOtherSysBySortName(curSortName, curSortPath, curItemName, otherSysId);
            // An empty candidate list is returned unchanged; it is the same list object
            // SortConvert returned.
            if (desSortList.Count <= 0)
            {
                return desSortList;
            }

            dbsort = null;
            // Used as a set of ids so that only the first candidate with a given Id survives.
            Dictionary<int, int> existSortDic = new Dictionary<int, int>();
            for (int cnt = 0; cnt < desSortList.Count; cnt++)
            {
                dbsort = desSortList[cnt];
                // Drops candidates whose name or path contains "二手"; for target 1 it also drops
                // those containing "自用闲置转让" or "O2O" (case-insensitive); for target 2 those
                // containing "唯品会"; and any candidate with an empty Name.
                if (
                    (
                    (!string.IsNullOrEmpty(dbsort.Path) && dbsort.Path.IndexOf("二手") >= 0)
                    || (!string.IsNullOrEmpty(dbsort.Name) && dbsort.Name.IndexOf("二手") >= 0)
                    || (otherSysId == 1 && !string.IsNullOrEmpty(dbsort.Path) && (dbsort.Path.IndexOf("自用闲置转让") >= 0 || dbsort.Path.IndexOf("O2O", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (otherSysId == 1 && !string.IsNullOrEmpty(dbsort.Name) && (dbsort.Name.IndexOf("自用闲置转让") >= 0 || dbsort.Name.IndexOf("O2O", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (otherSysId == 2 && !string.IsNullOrEmpty(dbsort.Path) && dbsort.Path.IndexOf("唯品会") >= 0)
                    || (otherSysId == 2 && !string.IsNullOrEmpty(dbsort.Name) && dbsort.Name.IndexOf("唯品会") >= 0)
                    || string.IsNullOrEmpty(dbsort.Name)
                    )
                   )
                {
                    // After Remove the following elements shift left, so cnt is stepped back to
                    // examine the element that now sits at this index.
                    desSortList.Remove(dbsort);
                    cnt--;
                }
                else
                {
                    // A later candidate with an Id already seen is removed; the earlier one stays.
                    if (existSortDic.ContainsKey(dbsort.Id))
                    {
                        desSortList.Remove(dbsort);
                        cnt--;
                    }
                    else
                    {
                        existSortDic[dbsort.Id] = dbsort.Id;
                    }
                }
            }
            if (desSortList.Count <= 0)
            {
                return desSortList;
            }

            // Passes curSysId 0 and curSortId 0, so SearchSort's upload-count tie-break, which
            // needs curSortId > 0, never runs on this path; score adjustments are always enabled.
            dbsort = SearchSort(0, 0, curSortName, curSortPath, curItemName, otherSysId, true, desSortList, new Dictionary<int, Sys_sysSort>());
            if (dbsort != null)
            {
                // A single winner replaces the whole candidate list.
                desSortList.Clear();
                desSortList.Add(dbsort);
                //记录下每个平台最后一次匹配的类目
                if (!string.IsNullOrEmpty(curSortName))
                {
                    // Remembers the winner so that a later call whose curSortName equals the
                    // winner's Name on the same platform can return it without scoring again.
                    this._dicLastSysSortOfConvertByItemName[desSortList[0]] = curSortName;
                }
                return desSortList;
            }

            // With no single winner, the filtered candidates are returned; SearchSort has already
            // removed identity mismatches from this same list in place.
            return desSortList;
        }

        /// <summary>
        /// 得到根据商品名转换最后一次匹配的类目
        /// </summary>
        /// <param name="curSortName">类目名称</param>
        /// <param name="sysId">类目平台</param>
        /// <returns>匹配结果</returns>
        private Sys_sysSort GetLastSysSortOfConvertByItemName(string curSortName, int sysId)
        {
            // Returns null without looping when there is no name to match or nothing has been
            // remembered yet.
            if (string.IsNullOrEmpty(curSortName) || this._dicLastSysSortOfConvertByItemName.Count <= 0)
            {
                return null;
            }
            Sys_sysSort dbSort = null;
            foreach (KeyValuePair<Sys_sysSort, string> getValue in this._dicLastSysSortOfConvertByItemName)
            {
                dbSort = getValue.Key;
                // Matches on the stored target's own Name and Sysid, not on the stored source
                // name; the first hit in enumeration order wins.
                if (dbSort != null && dbSort.Name == curSortName && dbSort.Sysid == sysId)
                {
                    return dbSort;
                }
            }
            return null;
        }

        /// <summary>
        /// 转换平台类目
        /// </summary>
        /// <param name="curSortId">当前平台类目id</param>
        /// <param name="otherSysId">目标平台id</param>
        /// <returns>目标平台类目信息</returns>
        public IList<Sys_sysSort> Convert(int curSortId, int otherSysId, string curItemName, int shopId)
        {
            // Non-positive ids return a fresh empty list with no data access.
            if (curSortId <= 0 || otherSysId <= 0)
            {
                return new List<Sys_sysSort>();
            }

            IList<Sys_sysSort> desSortList = new List<Sys_sysSort>();
            //获取当前类目
            Sys_sysSort curSort = this._productDataDao.GetSortById(curSortId);
            // An unknown source id yields an empty list.
            if (curSort == null)
            {
                return desSortList;
            }

            //如果当前类目与目标类目是同一个平台，则默认类目是对应的类目，并返回
            if (curSort.Sysid == otherSysId)
            {
                // Same platform means the source category is its own answer; this result is not
                // cached.
                desSortList.Add(curSort);
                return desSortList;
            }

            //设置类目转换后存储的键值
            string key = curSortId + "_" + otherSysId;

            #region 处理储存匹配的类目

            //匹配到最终的类目
            Sys_sysSort dbsort = null;
            //如果缓存中包含所求类目则直接返回或为空
            if (this._existMatchSortCache.ContainsKey(key))
            {
                // Cache entry keyed "curSortId_otherSysId", e.g. "15_9".
                dbsort = this._existMatchSortCache[key];
                // A cached null records an earlier failed search, so the result is empty without
                // querying again.
                if (dbsort == null)
                {
                    return desSortList;
                }
                //判断类目中有没有与当前商品相关的关键字
                if (string.IsNullOrEmpty(curItemName))
                {
                    // With no item name the cached match is returned without checking keywords.
                    desSortList.Add(dbsort);
                    return desSortList;
                }
                // This split uses '/' and space, not the separators used by the name-based method.
                // If no piece occurs in the item name, execution falls through to a full
                // recomputation that may replace the cached entry.
                string[] keys = dbsort.Name.Split(new char[] { '/', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                //如果商品名称包含类目关键字直接返回此类目
                for (int cnt = 0; cnt < keys.Length; cnt++)
                {
                    if (curItemName.IndexOf(keys[cnt]) >= 0)
                    {
                        desSortList.Add(dbsort);
                        return desSortList;
                    }
                }
            }
            #endregion

            #region  按类目转换匹配

            //存储已经匹配到类目储存字典
            Dictionary<int, Sys_sysSort> dicSortFirst = new Dictionary<int, Sys_sysSort>();

            //进行类目转换
            desSortList = this._productDataDao.ConvertSortToOtherSys(curSortId, otherSysId);
            for (int cnt = 0; cnt < desSortList.Count; cnt++)
            {
                // Records the ids from the direct mapping as the "first layer". These candidates
                // get +0.2 in name scoring and +0.5 in path scoring.
                dicSortFirst[desSortList[cnt].Id] = desSortList[cnt];
            }

            //当前的商品名称不为空，并且不是平台1、2之间的转换时，按商品名称过类目
            if (!string.IsNullOrEmpty(curItemName) && !((curSort.Sysid == 1 || curSort.Sysid == 2) && (otherSysId == 1 || otherSysId == 2)))
            {
                // Name-based candidates are added only when an item name is given and the
                // conversion is not between platforms 1 and 2.
                SortConvert sortConvert = GetSortConvert();
                IList<Sys_sysSort> getSortList = sortConvert.ConvertSortToOtherSysBySortName(curSort.Name, curSort.Path, curItemName, otherSysId);
                for (int cnt = 0; cnt < getSortList.Count; cnt++)
                {
                    // Appended after the direct candidates; any overlap is removed by the
                    // duplicate filter below, which keeps the direct copy because it comes first.
                    desSortList.Add(getSortList[cnt]);
                }
            }

            dbsort = null;
            Dictionary<int, int> existSortDic = new Dictionary<int, int>();
            // Same exclusion and duplicate filter as in ConvertSortToOtherSysBySortName.
            for (int cnt = 0; cnt < desSortList.Count; cnt++)
            {
                dbsort = desSortList[cnt];
                if (
                    ((!string.IsNullOrEmpty(dbsort.Path) && dbsort.Path.IndexOf("二手") >= 0)
                    || (!string.IsNullOrEmpty(dbsort.Name) && dbsort.Name.IndexOf("二手") >= 0)
                    || (otherSysId == 1 && !string.IsNullOrEmpty(dbsort.Path) && (dbsort.Path.IndexOf("自用闲置转让") >= 0 || dbsort.Path.IndexOf("O2O", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (otherSysId == 1 && !string.IsNullOrEmpty(dbsort.Name) && (dbsort.Name.IndexOf("自用闲置转让") >= 0 || dbsort.Name.IndexOf("O2O", StringComparison.OrdinalIgnoreCase) >= 0))
                    || (otherSysId == 2 && !string.IsNullOrEmpty(dbsort.Path) && dbsort.Path.IndexOf("唯品会") >= 0)
                    || (otherSysId == 2 && !string.IsNullOrEmpty(dbsort.Name) && dbsort.Name.IndexOf("唯品会") >= 0)
                    || string.IsNullOrEmpty(dbsort.Name)))
                {
                    desSortList.Remove(dbsort);
                    cnt--;
                }
                else
                {
                    if (existSortDic.ContainsKey(dbsort.Id))
                    {
                        desSortList.Remove(dbsort);
                        cnt--;
                    }
                    else
                    {
                        existSortDic[dbsort.Id] = dbsort.Id;
                    }
                }
            }

            //按店铺类目过滤
            if (shopId > 0 && otherSysId == 9)
            {
                // For target platform 9 with a shop, a candidate survives only if its Id is a key
                // of the shop's map or its Keys value appears among the map's values;
                // ContainsValue is a linear scan per candidate.
                Dictionary<int, string> dicCatIdToPid = _productDataDao.GetUserSortOfShop(shopId);
                for (int cnt = 0; cnt < desSortList.Count; cnt++)
                {
                    if (!dicCatIdToPid.ContainsKey(desSortList[cnt].Id) && !dicCatIdToPid.ContainsValue(desSortList[cnt].Keys))
                    {
                        desSortList.Remove(desSortList[cnt]);
                        cnt--;
                    }
                }
            }

            // An empty result is cached as null, so the next call with the same key returns empty
            // immediately.
            if (desSortList.Count <= 0)
            {
                //不存在最优类目
                this._existMatchSortCache[key] = null;
                return desSortList;
            }
            // Since same-platform conversion returned earlier, this covers only 1→2 and 2→1. A
            // single surviving candidate there is accepted and cached without scoring.
            if (desSortList.Count == 1 && ((curSort.Sysid == 1 || curSort.Sysid == 2) && (otherSysId == 1 || otherSysId == 2)))
            {
                dbsort = desSortList[0];
                this._existMatchSortCache[key] = dbsort;
                return desSortList;
            }

            // This overload passes the real source platform and id, so the upload-count tie-break
            // can run.
            dbsort = SearchSort(curSort, curItemName, otherSysId, desSortList, dicSortFirst);
            if (dbsort != null)
            {
                // The winner is cached and returned as a one-element list.
                this._existMatchSortCache[key] = dbsort;
                desSortList.Clear();
                desSortList.Add(dbsort);
                return desSortList;
            }
            // An existing entry, for example one whose keyword check failed above, is kept; only
            // an unseen key is marked as a miss.
            if (!this._existMatchSortCache.ContainsKey(key))
            {
                this._existMatchSortCache[key] = null;
            }

            // Unlike the name-based method, no winner here means an empty result rather than the
            // remaining candidates.
            desSortList.Clear();
            #endregion

            return desSortList;
        }

        /// <summary>
        /// 根据类目名称进行类目匹配(寻找最佳匹配的类目)
        /// </summary>
        /// <param name="curSortPath">原始类目的路径</param>
        /// <param name="curSortName">原始类目的名称</param>
        /// <param name="desSortList">目标类目的名称与路径</param>
        /// <returns>返回匹配的相似度</returns>
        private Dictionary<Sys_sysSort, double> SearchSortByName(string curSortPath, string curSortName, string curItemName, IList<Sys_sysSort> desSortList, Dictionary<int, Sys_sysSort> dicSortFirst, int minLength, Dictionary<string, int> curWordDic, Boolean needAddOrDeduceScore)
        {
            // Both curSortName and curItemName must be non-empty, otherwise no candidate is scored
            // at all.
            Dictionary<Sys_sysSort, double> desSortDicToScore = new Dictionary<Sys_sysSort, double>();
            if (desSortList == null || desSortList.Count <= 0 || string.IsNullOrEmpty(curSortName) || string.IsNullOrEmpty(curItemName))
            {
                return desSortDicToScore;
            }

            // Counts each common substring of the item name and source name (at least minLength
            // long) by how often GST reports it. GetSortSoreByName uses these counts only for its
            // 0.7 floor on matching suffixes.
            Dictionary<string, int> curSimilarStrDic = new Dictionary<string, int>();
            //获取原始类目的相似字符数组
            if (!string.IsNullOrEmpty(curItemName) && !string.IsNullOrEmpty(curItemName))
            {
                GST gst = new GST();
                string[] indexStrArray = null;
                gst.CalSimilarity(curItemName, curSortName, false, minLength, out indexStrArray);
                if (indexStrArray != null && indexStrArray.Length > 0)
                {
                    for (int index = 0; index < indexStrArray.Length; index++)
                    {
                        if (indexStrArray[index].Length > 0)
                        {
                            if (!curSimilarStrDic.ContainsKey(indexStrArray[index]))
                            {
                                curSimilarStrDic[indexStrArray[index]] = 1;
                            }
                            else
                            {
                                curSimilarStrDic[indexStrArray[index]] = curSimilarStrDic[indexStrArray[index]] + 1;
                            }
                        }
                    }
                }
            }

            //计算出原始类目与目标类目之间的最大相似度
            Sys_sysSort tmpSort = null;
            double score = 0;
            for (int index = 0; index < desSortList.Count; index++)
            {
                tmpSort = desSortList[index];

                //计算最大相似度
                score = GetSortSoreByName(curSortPath, curSortName, curItemName, tmpSort, minLength, curSimilarStrDic);

                //首层加0.2，该值是测试得到
                if (dicSortFirst.ContainsKey(tmpSort.Id))
                {
                    // First-layer bonus, applied before the caps below, so a capped score can
                    // absorb it.
                    score += 0.2;
                }

                // Adjustments are switched off only for conversions between platforms 1 and 2.
                if (needAddOrDeduceScore)
                {
                    //取得类目名称或者描述的最后一个字符，进行加权指数化处理
                    if (!string.IsNullOrEmpty(tmpSort.Name) && tmpSort.Name.IndexOf("配件") < 0)
                    {
                        // The last character of the target name is used, skipping a trailing "子";
                        // e.g. "裙子" gives "裙", while a one-character name "子" stays "子".
                        string tmpLastChar = tmpSort.Name.Substring(tmpSort.Name.Length - 1);
                        if (tmpLastChar == "子" && tmpSort.Name.Length >= 2)
                        {
                            tmpLastChar = tmpSort.Name.Substring(tmpSort.Name.Length - 2, 1);
                        }
                        if (!string.IsNullOrEmpty(tmpLastChar))
                        {
                            //包含执行指数化处理
                            if (curWordDic.ContainsKey(tmpLastChar))
                            {
                                // curWordDic holds word counts over item name, source name and
                                // path. A count of 1 leaves the score unchanged.
                                int tmpCount = curWordDic[tmpLastChar];
                                if (tmpCount >= 2)
                                {
                                    // Each occurrence adds 0.1 and the total is capped at 0.9;
                                    // e.g. 0.75 with a count of 3 becomes 1.05 and then 0.9. The
                                    // cap can also lower a score that was already above 0.9.
                                    score += 0.1 * tmpCount;
                                    if (score > 0.9)
                                    {
                                        score = 0.9;
                                    }
                                }
                            }
                            else
                            {
                                // If the last character never appears in the source text, the
                                // score is capped at 0.7, which still just passes the threshold
                                // below.
                                if (score > 0.7)
                                {
                                    score = 0.7;
                                }
                            }
                        }
                    }
                    //如果该类目名称中包含“配件”,并且当前关键词中不包含“配件”，降低权重
                    else
                    {
                        // A target containing "配件" is capped at 0.7 unless "配件" is itself a
                        // counted word of the source text.
                        if (!curWordDic.ContainsKey("配件"))
                        {
                            if (score > 0.7)
                            {
                                score = 0.7;
                            }
                        }
                    }
                }

                // Only candidates scoring at least 0.7 are returned; an empty result makes
                // SearchSort give up.
                if (score >= 0.7)
                {
                    desSortDicToScore[tmpSort] = score;
                }
            }

            return desSortDicToScore;
        }

        /// <summary>
        /// 计算原始字符串和目标字符串的相似度量
        /// </summary>
        /// <param name="ordiStr">原始字符串</param>
        /// <param name="desStr">目标字符串</param>
        /// <returns>返回相似度</returns>
        private double GetSimilarSoreToDesStr(string ordiStr, string desStr, int minLength)
        {
            // Either string empty gives 0, so absent inputs never add to a maximum.
            if (string.IsNullOrEmpty(ordiStr) || string.IsNullOrEmpty(desStr))
            {
                return 0;
            }
            // Common substrings are trimmed before counting, so whitespace-only results are
            // ignored.
            Dictionary<string, int> curSimilarStrDic = new Dictionary<string, int>();
            string[] indexStrArray = null;
            GST gst = new GST();
            gst.CalSimilarity(ordiStr, desStr, false, minLength, out indexStrArray);
            if (indexStrArray != null && indexStrArray.Length > 0)
            {
                string indexStr = string.Empty;
                foreach (string tmpIndex in indexStrArray)
                {
                    indexStr = tmpIndex.Trim();
                    if (indexStr.Length > 0)
                    {
                        if (!curSimilarStrDic.ContainsKey(tmpIndex.Trim()))
                        {
                            curSimilarStrDic[tmpIndex.Trim()] = 1;
                        }
                        else
                        {
                            curSimilarStrDic[tmpIndex.Trim()] = curSimilarStrDic[tmpIndex.Trim()] + 1;
                        }
                    }
                }
            }
            // Only the length of the longest common substring feeds the score; the counts are not
            // used here.
            int maxSimilarLen = 0;
            foreach (KeyValuePair<string, int> getValue in curSimilarStrDic)
            {
                //取最大相似字符的长度
                if (maxSimilarLen == 0 || getValue.Key.Length > maxSimilarLen)
                {
                    maxSimilarLen = getValue.Key.Length;
                }
            }
            //计算匹配度
            string[] varArray = desStr.Split(new char[] { '/', '、' });

            // desStr is split into alternatives on '/' and '、'. The score is the longest common
            // length divided by the alternative's length, taking the best alternative that
            // contains any common substring; e.g. "T恤/背心" with longest match "T恤" gives 2/2 = 1.0.
            double similarSore = 0;
            double tmpSimilarSore = 0;
            bool isFind = false;
            for (int cnt = 0; cnt < varArray.Length; cnt++)
            {
                // One-character alternatives are skipped only when there are several, so a
                // one-character name alone can still score.
                if (varArray.Length > 1 && varArray[cnt].Length <= 1)
                {
                    //如果有多个描述，去掉描述长度小于2的描述
                    continue;
                }
                isFind = false;
                foreach (KeyValuePair<string, int> getValue in curSimilarStrDic)
                {
                    if (varArray[cnt].IndexOf(getValue.Key) >= 0)
                    {
                        isFind = true;
                        break;
                    }
                }
                //如果没有匹配度就不去想计算匹配度了
                if (isFind == false)
                {
                    continue;
                }
                // The numerator is the overall longest match even if a shorter match is the one
                // found in this alternative. The ratio can therefore exceed 1, which the cap below
                // clamps.
                tmpSimilarSore = maxSimilarLen * 1.0 / varArray[cnt].Length;
                if (tmpSimilarSore > similarSore)
                {
                    similarSore = tmpSimilarSore;
                }
            }
            if (similarSore > 1)
            {
                similarSore = 1;
            }
            return similarSore;
        }

        /// <summary>
        /// 根据名称获取类目的分数
        /// </summary>
        /// <param name="curSortPath"></param>
        /// <param name="curSortName"></param>
        /// <param name="curItemName"></param>
        /// <param name="tmpSort"></param>
        /// <param name="minLength"></param>
        /// <param name="similarStrDic"></param>
        /// <returns></returns>
        private double GetSortSoreByName(string curSortPath, string curSortName, string curItemName, Sys_sysSort tmpSort, int minLength, Dictionary<string, int> similarStrDic)
        {
            double score = 0;
            // Scores 0 for a null target or when both source name and item name are empty.
            if ((string.IsNullOrEmpty(curSortName) && string.IsNullOrEmpty(curItemName)) || tmpSort == null)
            {
                return score;
            }
            double nameScore = 0;
            double sortNameScore = 0;
            double sortPathScore = 0;
            double tmpScore = 0;
            string tmpSortName = tmpSort.Name;
            // The second form strips gender and age words and trailing "子"; e.g. "男士皮鞋" gives
            // "皮鞋". "男士" is removed before "男", otherwise "男士皮鞋" would leave "士皮鞋".
            string tmpSortName2 = tmpSortName.Replace("男士", "").Replace("女士", "").Replace("儿童", "").Replace("情侣", "").Replace("男", "").Replace("女", "").Replace("童", "").TrimEnd(new char[] { '子' });

            // When stripping changes nothing, the second comparison against the stripped name is
            // skipped in each block below.
            bool isEqualName2 = tmpSortName == tmpSortName2;

            if (!string.IsNullOrEmpty(curItemName))
            {
                nameScore = GetSimilarSoreToDesStr(curItemName, tmpSortName, minLength);
                // The stripped name is only tried when the full name did not already score 1, and
                // it replaces the score only if higher.
                if (!isEqualName2 && nameScore < 1)
                {
                    tmpScore = GetSimilarSoreToDesStr(curItemName, tmpSortName2, minLength);
                    if (tmpScore > nameScore)
                    {
                        nameScore = tmpScore;
                    }
                }
            }

            // "其他" and "其它" are removed from the source name first; a name made only of these
            // scores 0 here.
            curSortName = curSortName.Replace("其他", "").Replace("其它", "");
            if (curSortName.Length > 0)
            {
                sortNameScore = GetSimilarSoreToDesStr(curSortName, tmpSortName, minLength);
                if (!isEqualName2 && sortNameScore < 1)
                {
                    tmpScore = GetSimilarSoreToDesStr(curSortName, tmpSortName2, minLength);
                    if (tmpScore > sortNameScore)
                    {
                        sortNameScore = tmpScore;
                    }
                }
            }

            if (!string.IsNullOrEmpty(curSortPath))
            {
                sortPathScore = GetSimilarSoreToDesStr(curSortPath, tmpSortName, minLength);
                if (!isEqualName2 && sortPathScore < 1)
                {
                    tmpScore = GetSimilarSoreToDesStr(curSortPath, tmpSortName2, minLength);
                    if (tmpScore > sortPathScore)
                    {
                        sortPathScore = tmpScore;
                    }
                }
            }
            // When only the item name matches fully and neither source name nor path match at all,
            // the full credit is lowered by target name length: 1 character gives 0.7, 2 give 0.8,
            // longer give 0.9.
            if (sortNameScore < 0.01 && sortPathScore < 0.01 && nameScore > 0.99)
            {
                if (tmpSortName.Length <= 1)
                {
                    nameScore = 0.7;
                }
                else if (tmpSortName.Length == 2)
                {
                    nameScore = 0.8;
                }
                else
                {
                    nameScore = 0.9;
                }
            }
            // The final score is the best of item, name and path scores.
            score = nameScore;
            if (sortNameScore > score)
            {
                score = sortNameScore;
            }
            if (sortPathScore > score)
            {
                score = sortPathScore;
            }
            // A score below 0.7 is raised to exactly 0.7 when either form of the target name ends
            // with one of the item/source-name common substrings, which is just enough to pass
            // SearchSortByName's threshold.
            if (score < 0.7 && tmpSortName2.Length > 0 && similarStrDic != null && similarStrDic.Count > 0)
            {
                foreach (KeyValuePair<string, int> keyCont in similarStrDic)
                {
                    if (tmpSortName2.EndsWith(keyCont.Key) || tmpSortName.EndsWith(keyCont.Key))
                    {
                        score = 0.7;
                        break;
                    }
                }
            }
            return score;
        }

        /// <summary>
        /// 根据路径进行类目匹配(寻找最佳匹配的类目)
        /// </summary>
        /// <param name="curSortPath"></param>
        /// <param name="desSortDicToScore"></param>
        /// <returns></returns>
        private Dictionary<Sys_sysSort, double> SearchSortByPath(Dictionary<Sys_sysSort, double> desSortDicToScore, string curSortPath, Dictionary<int, Sys_sysSort> dicSortFirst, int minLength)
        {
            // Without a source path, the name scores pass through unchanged as the same dictionary
            // object.
            if (string.IsNullOrEmpty(curSortPath))
            {
                return desSortDicToScore;
            }
            string sortPath = null;
            string[] splitList = null;
            double score = 0;
            double tmpScore = 0;
            Dictionary<Sys_sysSort, double> tmpdesSortDicToScore = new Dictionary<Sys_sysSort, double>();
            foreach (KeyValuePair<Sys_sysSort, double> getValue in desSortDicToScore)
            {
                sortPath = getValue.Key.Path;
                //取最大的相似度
                score = 0;
                // A target with no path gets full path credit 1.
                if (string.IsNullOrEmpty(sortPath))
                {
                    score = 1;
                }
                else
                {
                    // The path score is the best similarity of the source path against any single
                    // segment split on '>' or '/'.
                    splitList = sortPath.Split(new char[] { '>', '/' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int cnt = 0; cnt < splitList.Length; cnt++)
                    {
                        tmpScore = GetSimilarSoreToDesStr(curSortPath, splitList[cnt], minLength);
                        if (tmpScore > score)
                        {
                            score = tmpScore;
                        }
                    }
                }
                //首层加0.5，该值是测试得到
                if (dicSortFirst.ContainsKey(getValue.Key.Id))
                {
                    // The +0.5 bonus means a first-layer candidate always passes the 0.5 path
                    // threshold.
                    score += 0.5;
                }
                //如果分数大于0.5，那么就认为是路径合格
                if (score >= 0.5)
                {
                    // Each surviving candidate's score becomes its name score plus a third of its
                    // path score; e.g. name 0.8 with path 0.6 gives 1.0. Candidates below 0.5 are
                    // dropped.
                    tmpdesSortDicToScore[getValue.Key] = getValue.Value + score * 1 / 3;
                }
            }
            return tmpdesSortDicToScore;
        }

        /// <summary>
        /// 进行类目之间的匹配（返回得分最高的类目）
        /// </summary>
        /// <param name="curSysId"></param>
        /// <param name="curSortId"></param>
        /// <param name="curSortName"></param>
        /// <param name="curSortPath"></param>
        /// <param name="curItemName"></param>
        /// <param name="otherSysId"></param>
        /// <param name="needAddOrDeduceScore"></param>
        /// <param name="desSortList"></param>
        /// <param name="dicSortFirst"></param>
        /// <returns></returns>
        private Sys_sysSort SearchSort(int curSysId, int curSortId, string curSortName, string curSortPath, string curItemName, int otherSysId, Boolean needAddOrDeduceScore, IList<Sys_sysSort> desSortList, Dictionary<int, Sys_sysSort> dicSortFirst)
        {
            // Null inputs are normalised so the string concatenation and lookups below work on
            // empty values.
            if (dicSortFirst == null)
            {
                dicSortFirst = new Dictionary<int, Sys_sysSort>();
            }
            if (curItemName == null)
            {
                curItemName = string.Empty;
            }
            if (curSortName == null)
            {
                curSortName = string.Empty;
            }
            //去掉认同性不正确的
            for (int cnt = 0; cnt < desSortList.Count; cnt++)
            {
                // Removes candidates whose gender/age identity conflicts with the source. This
                // mutates the caller's list, which both public methods rely on when they later
                // clear or return it.
                if (!IsIdentityRight(curSortName, curSortPath, curItemName, desSortList[cnt].Name, desSortList[cnt].Path))
                {
                    desSortList.Remove(desSortList[cnt]);
                    cnt--;
                }
            }
            // The concatenated text supplies curWordDic for the last-character weighting and is
            // compared again in the final tie-break.
            string allStr = curItemName + curSortName + curSortPath;
            SortConvert sc = this.GetSortConvert();
            Dictionary<string, int> curWordDic = sc.ParseWordsInStr(allStr, 1, 5);
            Dictionary<Sys_sysSort, double> desSortDicToScore = SearchSortByName(curSortPath, curSortName, curItemName, desSortList, dicSortFirst, 1, curWordDic, needAddOrDeduceScore);
            if (desSortDicToScore.Count <= 0)
            {
                //如果相似度都小于0.7，那么就认为没有匹配的类目
                return null;
            }

            // The path pass first requires common substrings of length 2, and retries with length
            // 1 only if nothing passes.
            Dictionary<Sys_sysSort, double> tmpDesSortDicToScore = SearchSortByPath(desSortDicToScore, curSortPath, dicSortFirst, 2);
            if (tmpDesSortDicToScore.Count <= 0)
            {
                tmpDesSortDicToScore = SearchSortByPath(desSortDicToScore, curSortPath, dicSortFirst, 1);
                if (tmpDesSortDicToScore.Count <= 0)
                {
                    return null;
                }
            }
            desSortDicToScore = tmpDesSortDicToScore;
            //获取得分最高的项            
            IList<Sys_sysSort> batterSorts = new List<Sys_sysSort>();
            double maxScore = 0;
            // Keeps every candidate within 0.0001 of the best score. Candidates flagged by
            // NeedRemoveBecauseIsBook never enter and never raise the maximum.
            foreach (KeyValuePair<Sys_sysSort, double> getValue in desSortDicToScore)
            {
                if (getValue.Value > maxScore)
                {
                    if (!NeedRemoveBecauseIsBook(getValue.Key.Name, getValue.Key.Path, curSortName, curItemName, curSortPath))
                    {
                        maxScore = getValue.Value;
                        batterSorts.Clear();
                        batterSorts.Add(getValue.Key);
                    }
                }
                else if (Math.Abs(maxScore - getValue.Value) < 0.0001)
                {
                    if (!NeedRemoveBecauseIsBook(getValue.Key.Name, getValue.Key.Path, curSortName, curItemName, curSortPath))
                    {
                        maxScore = getValue.Value;
                        batterSorts.Add(getValue.Key);
                    }
                }
            }
            if (batterSorts.Count <= 0)
            {
                return null;
            }
            if (batterSorts.Count == 1)
            {
                return batterSorts[0];
            }

            //匹配历史上传度最高的类目
            int maxUploadNum = 0;
            int tmpUploadNum = 0;
            IList<Sys_sysSort> tmpBatterSorts = new List<Sys_sysSort>();
            if (curSortId > 0 && !((curSysId == 1 && otherSysId == 2) || (curSysId == 2 && otherSysId == 1) || (curSysId == 1 && otherSysId == 1) || (curSysId == 2 && otherSysId == 2)))
            {
                for (int cnt = 0; cnt < batterSorts.Count; cnt++)
                {
                    tmpUploadNum = this._productDataDao.GetMaxUploadNumFromUserSortRel(curSortId, batterSorts[cnt].Id);
                    if (tmpUploadNum > maxUploadNum)
                    {
                        maxUploadNum = tmpUploadNum;
                        tmpBatterSorts.Clear();
                        tmpBatterSorts.Add(batterSorts[cnt]);
                    }
                    else if (tmpUploadNum == maxUploadNum)
                    {
                        tmpBatterSorts.Add(batterSorts[cnt]);
                    }
                }
                batterSorts = tmpBatterSorts;
            }
            // Guard so the indexing below never runs on an empty list.
            if (batterSorts.Count <= 0)
            {
                return null;
            }
            if (batterSorts.Count == 1)
            {
                return batterSorts[0];
            }
            //根据名称进一步匹配
            string[] similarWordArray = null;
            // The final tie-break scores each candidate by the common substrings of the source
            // text and its name plus path. Each non-empty substring adds its length times a weight
            // taken from curWordDic; e.g. "皮鞋" with count 2 adds 4.
            int tmpScore = 0;
            int tmpWordCount = 0;
            int maxTmpScore = 0;
            GST gst = new GST();
            tmpBatterSorts = new List<Sys_sysSort>();
            for (int cnt = 0; cnt < batterSorts.Count; cnt++)
            {
                gst.CalSimilarity(allStr, batterSorts[cnt].Name + batterSorts[cnt].Path, false, 1, out similarWordArray);
                if (similarWordArray == null || similarWordArray.Length <= 0)
                {
                    // A candidate with no common substring gets no score and cannot be chosen
                    // here.
                    continue;
                }
                tmpScore = 0;
                tmpWordCount = 1;
                for (int index = 0; index < similarWordArray.Length; index++)
                {
                    //要过滤掉空的相似词
                    if (string.IsNullOrEmpty(similarWordArray[index]))
                    {
                        continue;
                    }
                    if (curWordDic.ContainsKey(similarWordArray[index]))
                    {
                        tmpWordCount = curWordDic[similarWordArray[index]];
                    }
                    if (tmpWordCount <= 0)
                    {
                        tmpWordCount = 1;
                    }
                    tmpScore += similarWordArray[index].Length * tmpWordCount;
                }
                // Ties keep list order, so the earliest of the best-scoring candidates is
                // returned.
                if (tmpScore > maxTmpScore)
                {
                    maxTmpScore = tmpScore;
                    tmpBatterSorts.Clear();
                    tmpBatterSorts.Add(batterSorts[cnt]);
                }
                else if (tmpScore == maxTmpScore)
                {
                    tmpBatterSorts.Add(batterSorts[cnt]);
                }
            }
            // If no candidate shared any substring, the first candidate left by the upload step is
            // returned.
            if (tmpBatterSorts.Count <= 0)
            {
                return batterSorts[0];
            }
            return tmpBatterSorts[0];
        }

        /// <summary>
        /// 判断原始类目与目标类目的认同性是否一致
        /// </summary>
        /// <param name="curSortName"></param>
        /// <returns></returns>
        private bool IsIdentityRight(string curSortName, string curSortPath, string curItemName, string desSortName, string desSortPath)
        {
            // Each string is reduced to one identity label by GetIdentityInfo.
            string curSortNameIden = GetIdentityInfo(curSortName);
            string curSortPathIden = GetIdentityInfo(curSortPath);
            string curItemNameIden = GetIdentityInfo(curItemName);

            string desSortNameIden = GetIdentityInfo(desSortName);
            string desSortPathIden = GetIdentityInfo(desSortPath);

            string myIden = string.Empty;
            string desIden = string.Empty;
            // The source label comes from its path, then its name, then the item name; the target
            // label comes from its path, then its name.
            if (!string.IsNullOrEmpty(curSortPathIden))
            {
                myIden = curSortPathIden;
            }
            else if (!string.IsNullOrEmpty(curSortNameIden))
            {
                myIden = curSortNameIden;
            }
            else if (!string.IsNullOrEmpty(curItemNameIden))
            {
                myIden = curItemNameIden;
            }
            if (!string.IsNullOrEmpty(desSortPathIden))
            {
                desIden = desSortPathIden;
            }
            else if (!string.IsNullOrEmpty(desSortNameIden))
            {
                desIden = desSortNameIden;
            }
            // Only two non-empty, different labels reject a pair; e.g. source path "女装" gives "女"
            // and target path "男装/衬衫" gives "男", so the pair is rejected.
            if (string.IsNullOrEmpty(myIden) || string.IsNullOrEmpty(desIden) || myIden == desIden)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取某个字符的认同性
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetIdentityInfo(string str)
        {
            // The first label found in the order 童, 女, 男, 孕妇, 情侣 wins, so "女童" gives "童" and "男女"
            // gives "女"; no match or empty input gives an empty label.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            else if (str.IndexOf("童") >= 0)
            {
                return "童";
            }
            else if (str.IndexOf("女") >= 0)
            {
                return "女";
            }
            else if (str.IndexOf("男") >= 0)
            {
                return "男";
            }
            else if (str.IndexOf("孕妇") >= 0)
            {
                return "孕妇";
            }
            else if (str.IndexOf("情侣") >= 0)
            {
                return "情侣";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 进行类目之间的匹配（返回得分最高的类目）
        /// </summary>
        /// <param name="curSort"></param>
        /// <param name="curItemName"></param>
        /// <param name="otherSysId"></param>
        /// <param name="desSortList"></param>
        /// <returns></returns>
        private Sys_sysSort SearchSort(Sys_sysSort curSort, string curItemName, int otherSysId, IList<Sys_sysSort> desSortList, Dictionary<int, Sys_sysSort> dicSortFirst)
        {
            // With no source or no candidates there is nothing to score.
            if (curSort == null || desSortList == null || desSortList.Count <= 0)
            {
                return null;
            }

            // Scoring adjustments are off only when both platforms are 1 or 2.
            Boolean needAddOrDeduceScore = !(
                    (curSort.Sysid == 1 || curSort.Sysid == 2)
                    && (otherSysId == 1 || otherSysId == 2)
                    );
            string curSortName = curSort.Name;
            string curSortPath = curSort.Path;
            return SearchSort(curSort.Sysid, curSort.Id, curSortName, curSortPath, curItemName, otherSysId, needAddOrDeduceScore, desSortList, dicSortFirst);
        }

        /// <summary>
        /// 判断是否需要去掉，类似“书”的类目
        /// </summary>
        /// <param name="desSortName"></param>
        /// <param name="desSortPath"></param>
        /// <param name="curSortName"></param>
        /// <param name="curItemName"></param>
        /// <returns></returns>
        private bool NeedRemoveBecauseIsBook(string desSortName, string desSortPath, string curSortName, string curItemName, string curSortPath)
        {
            // A target mentioning "书" in name or path is rejected unless the source name or item
            // name also contains "书". Failing that, it is kept only when the source path contains
            // "书"; a target without "书" is never rejected.
            if ((!string.IsNullOrEmpty(desSortName) && desSortName.IndexOf("书") >= 0) || (!string.IsNullOrEmpty(desSortPath) && desSortPath.IndexOf("书") >= 0))
            {
                if (string.IsNullOrEmpty(curSortName) || curSortName.IndexOf("书") < 0)
                {
                    if (string.IsNullOrEmpty(curItemName) || curItemName.IndexOf("书") < 0)
                    {
                        if (string.IsNullOrEmpty(curSortPath))
                        {
                            return true;
                        }
                        if (curSortPath.IndexOf("书") >= 0)
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
    }
}
