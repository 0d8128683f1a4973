/*
 * Matches a property or property value from one category onto the property tables of another
 * category, working over in-memory DataTables supplied by the caller.
 * ConvertPropertyValueToOtherProperty maps a value name onto a target property's value rows, or
 * builds a free-text value for input-type properties. ConvertPropertyToOtherSort and the public
 * ConvertPropertyToOtherSortByProName choose candidate target property rows by level and parent,
 * then pass them to the private overload. That overload pools hits from name matching, a user
 * name-relation dictionary, keyword tables and value-list matching, filters them by the source
 * values, and orders the result. GetMatchRow is the shared matcher, a cascade of exact, substring,
 * symbol-stripped, script-split and similarity checks, and the keyword tables set at construction
 * are only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.DataUtil;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.IDao.ToolServer;
using Renrafen.ToolBox.IService.ToolServer;

namespace Renrafen.ToolBox.Business.Service.ToolServer
{
    /// <summary>
    /// 属性转换器
    /// </summary>
    class PropertyConvert
    {
        /// <summary>
        /// Read by GetPropertyChildName and GetPropertyKeyName through its proKeyName and childName
        /// columns. Like the other three tables it is queried with Select and no null check, so it
        /// must be non-null whenever those lookups run.
        /// </summary>
        private DataTable _propertyChildNameDt = null;
        /// <summary>
        /// GetPropertyKeyName scans the keyName column of this table for keywords contained in a
        /// property name, but only when the child-name table has no row for that exact name.
        /// </summary>
        private DataTable _propertyKeyNameDt = null;
        /// <summary>
        /// Value keyword rows with id, proKeyName and valueKeyName columns.
        /// GetPropertyValueChildName resolves a source value to one of these rows and then gathers
        /// that row's children by id.
        /// </summary>
        private DataTable _propertyValueKeyNameDt = null;
        /// <summary>
        /// Links child value names to a value keyword through proValueKeyNameId.
        /// GetPropertyValueChildName searches it both by valueChildName and by that id.
        /// </summary>
        private DataTable _propertyValueChildNameDt = null;
        /// <summary>
        /// Maps a source property name to further target property names that
        /// GetPropRowsFromUserPropertyNameRel accepts as matches. If it is null, that source
        /// contributes nothing.
        /// </summary>
        private Dictionary<string, IList<string>> _userPropertyNameRelDic = null;
        /// <summary>
        /// Used only by GetProductDefaultValue, which calls it for the sort before the DAO read.
        /// </summary>
        private IDownloadOrUpdatePropertyService _downloadOrUpdatePropertyService = null;
        /// <summary>
        /// Reads a product default value by property id and value text in GetProductDefaultValue.
        /// </summary>
        private IProductDataDao _productDataDao = null;

        /// <summary>
        /// Stores the tables, the dictionary and the two services by reference without validating
        /// them. The fields are never reassigned afterwards, so rows the caller later adds to these
        /// DataTables are visible to later lookups.
        /// </summary>
        public PropertyConvert(DataTable propertyKeyNameDt, DataTable propertyChildNameDt
            , DataTable propertyValueKeyNameDt, DataTable propertyValueChildNameDt
            , Dictionary<string, IList<string>> userPropertyNameRelDic
            , IDownloadOrUpdatePropertyService downloadOrUpdatePropertyService
            , IProductDataDao productDataDao)
        {
            _propertyKeyNameDt = propertyKeyNameDt;
            _propertyChildNameDt = propertyChildNameDt;
            _propertyValueKeyNameDt = propertyValueKeyNameDt;
            _propertyValueChildNameDt = propertyValueChildNameDt;
            _userPropertyNameRelDic = userPropertyNameRelDic;
            _downloadOrUpdatePropertyService = downloadOrUpdatePropertyService;
            _productDataDao = productDataDao;
        }

        #region 属性值转换器方法
        /// <summary>
        /// 接口一
        /// </summary>
        /// <param name="curPropertyValueName"></param>
        /// <param name="otherProperty"></param>
        /// <param name="otherSortPropDt"></param>
        /// <param name="otherSortProValueDt"></param>
        /// <param name="defaultValueEntity"></param>
        /// <returns></returns>
        public IList<Sys_sysPropertyValue> ConvertPropertyValueToOtherProperty(string curPropertyValueName
            , Sys_sysProperty otherProperty, DataTable otherSortPropDt, DataTable otherSortProValueDt
            , out Sys_productDefaultValue defaultValueEntity)
        {
            // Assigned before any return, so every path leaves the out parameter null unless a
            // standard-product value row is matched.
            defaultValueEntity = null;
            // A missing target property yields an empty list rather than null, and so does every
            // other failure path, so callers only need to test Count.
            if (otherProperty == null)
            {
                return new List<Sys_sysPropertyValue>();
            }
            int otherPropertyId = otherProperty.Id;
            // Valuetype 0 and 1 take the branch that matches against existing value rows. Any
            // larger Valuetype falls to the branch that echoes the source text back as a new
            // value.
            if (otherProperty.Valuetype <= 1)//下拉属性
            {
                // A list-type target with no value rows cannot match anything.
                if (otherSortProValueDt == null || otherSortProValueDt.Rows.Count <= 0)
                {
                    return new List<Sys_sysPropertyValue>();
                }
                //获取基于属性的属性值
                bool isOther = false;
                // Only undeleted values of the target property are candidates. Sorting by
                // hasChildProperty descending puts rows with a higher flag first, so they win
                // exact matches and equal similarity scores inside GetMatchRow, which keeps the
                // first row that reaches either.
                DataRow[] rows = otherSortProValueDt.Select("propertyId=" + otherPropertyId + " and del=0", "hasChildProperty desc");
                bool allowReturnOther = otherProperty.Issellpro ? false : true;
                // Sell properties never accept the placeholder row as a loose fallback; for other
                // properties GetMatchRow may return it and set isOther. onlyEqual is false, so the
                // placeholder, token and 0.6-similarity fallbacks can all apply.
                DataRow row = GetMatchRow(rows, "name", curPropertyValueName, false, allowReturnOther, out isOther);
                if (row != null)
                {
                    // A matched value row whose isStandardProduct is 1 triggers a default-value
                    // fetch for this property and the row's value text. For any other row,
                    // defaultValueEntity stays null.
                    if (DataConvert.ToInt(row["isStandardProduct"]) == 1)
                    {
                        defaultValueEntity = GetProductDefaultValue(
                            otherProperty.Sortid, otherPropertyId, DataConvert.ToString(row["value"]));
                    }
                    // Only the single matched row is converted here, using the value table's
                    // schema.
                    IList<Sys_sysPropertyValue> outputList = Sys_sysPropertyValue.TransDataRowToEntityList(otherSortProValueDt, row);
                    // If the match fell back to the placeholder row, that placeholder value is
                    // kept. A second entry carrying the original text is then appended for the
                    // target's child input property, when the property table has one.
                    if (isOther && outputList.Count > 0)
                    {
                        Sys_sysPropertyValue convertOtherValue = ConvertPropertyValueToOther(curPropertyValueName,
                            outputList[0], otherSortPropDt);
                        if (convertOtherValue != null)
                        {
                            outputList.Add(convertOtherValue);
                        }
                    }
                    return outputList;
                }
                else
                {
                    //按属性名称在其他团名称对应的属性值中查找
                    rows = GetPropValueRowsByProKeySearch(rows, otherProperty.Name, curPropertyValueName);
                    // The fallback takes keywords from the target property's name and expands the
                    // source value text through the value keyword tables. It returns every
                    // candidate row whose name appears in that expansion. The helper returns null
                    // rather than an empty array when nothing is found.
                    if (rows != null && rows.Length > 0)
                    {
                        // Every fallback row is converted, so this path can return several values,
                        // unlike the single-row path above.
                        return Sys_sysPropertyValue.TransDataRowsToEntityList(otherSortProValueDt, rows);
                    }
                    else
                    {
                        return new List<Sys_sysPropertyValue>();
                    }
                }
            }
            else//输入类型属性
            {
                // No lookup is made for input-type targets. One value is built whose name and
                // value are both the source text, tagged with the target property's id, sysId and
                // sortId.
                IList<Sys_sysPropertyValue> inputPropValueList = new List<Sys_sysPropertyValue>();
                Sys_sysPropertyValue inputPropValue = new Sys_sysPropertyValue();
                inputPropValue.Name = curPropertyValueName;
                inputPropValue.Value = curPropertyValueName;
                // For a target with Sysid 1, every 其 in both name and value is replaced with 棋;
                // for example 其他 becomes 棋他. The IsNullOrEmpty test keeps IndexOf from being
                // called on a null string.
                if (otherProperty.Sysid == 1 
                    && !string.IsNullOrEmpty(curPropertyValueName)
                    && curPropertyValueName.IndexOf("其") >= 0)
                {
                    inputPropValue.Name = inputPropValue.Name.Replace("其", "棋");
                    inputPropValue.Value = inputPropValue.Value.Replace("其", "棋");
                }
                inputPropValue.Propertyid = otherProperty.Id;
                inputPropValue.Sysid = otherProperty.Sysid;
                inputPropValue.Sortid = otherProperty.Sortid;
                inputPropValueList.Add(inputPropValue);
                return inputPropValueList;
            }
        }

        #endregion

        #region 接口二
        /// <summary>
        ///  属性转换（类型一）
        /// </summary>
        /// <param name="curProperty"></param>
        /// <param name="proValueList"></param>
        /// <param name="otherSortId"></param>
        /// <param name="otherProParentId"></param>
        /// <param name="otherProParentValue"></param>
        /// <param name="otherSortPropDt"></param>
        /// <param name="otherSortProValueDt"></param>
        /// <returns></returns>
        public IList<Sys_sysProperty> ConvertPropertyToOtherSort(Sys_sysProperty curProperty
            , IList<string> proValueList, int otherSortId
            , int otherProParentId, string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt)
        {
            // A null source property yields an empty list, and every unmatched path below also
            // ends in an empty list, never null.
            if (curProperty == null)
            {
                return new List<Sys_sysProperty>();
            }
            IList<Sys_sysProperty> outputList = null;
            DataRow[] propRowsByOtherPropParentId = null;
            // Levels of 1 or less are matched against top-level target properties only. Deeper
            // levels first try the children of the given target parent.
            if (curProperty.Levels <= 1)
            {
                int otherSortSysId = 0;
                // The target sysId is read from the first property row only. An empty table leaves
                // it at 0, which is outside the set tested below, so the unfiltered top-level
                // query is chosen.
                if (otherSortPropDt.Rows.Count > 0)
                {
                    otherSortSysId = DataConvert.ToInt(otherSortPropDt.Rows[0]["sysId"]);
                }
                bool sellPropNeedBeMatch;
                // When both the source sysId and the target sysId are among 1, 2, 7 and 9, the
                // flag is set false and candidates are narrowed to rows whose isSellPro equals the
                // source property's. For any other pair, all top-level rows stay in. For example,
                // a source sysId 2 sell property with target sysId 9 gives the filter parentid=0
                // and del=0 and isSellPro=1.
                if ((curProperty.Sysid == 1
                                || curProperty.Sysid == 2
                                || curProperty.Sysid == 7
                                || curProperty.Sysid == 9)
                    && (otherSortSysId == 2
                        || otherSortSysId == 7
                        || otherSortSysId == 1
                        || otherSortSysId == 9))
                {
                    sellPropNeedBeMatch = false;
                }
                else
                {
                    sellPropNeedBeMatch = true;
                }
                if (!sellPropNeedBeMatch)
                {
                    int issellpro = curProperty.Issellpro ? 1 : 0;
                    propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=0 and del=0" + " and isSellPro=" + issellpro);
                }
                else
                {
                    propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=0 and del=0");
                }
                // Top-level properties get one pass with onlyEqual true. That flag restricts only
                // the name match inside the private overload; its relation, keyword and value-list
                // sources still run.
                if (propRowsByOtherPropParentId.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        curProperty, curProperty.Name, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , propRowsByOtherPropParentId, true);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
            }
            else
            {
                // With a positive target parent, candidates are that parent's children whose
                // parentPropertyValue equals the given parent value text.
                if (otherProParentId > 0)
                {
                    // otherProParentValue has its special characters escaped before it goes into
                    // the filter.
                    propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=" + otherProParentId + " and parentPropertyValue='" + DbUtil.OerateSpecialChar(otherProParentValue) + "'");
                }
                else
                {
                    // With no positive parent, the filter becomes parentid= followed by that
                    // number, e.g. parentid=0. Unlike the top-level queries elsewhere, it does not
                    // test del.
                    propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=" + otherProParentId);
                }
                // The parent-narrowed set is tried first with exact name matching, so a child
                // under the right parent wins over a same-named top-level property.
                if (propRowsByOtherPropParentId.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        curProperty, curProperty.Name, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , propRowsByOtherPropParentId, true);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
                // If the parent's children give nothing, exact matching is retried over undeleted
                // top-level properties.
                DataRow[] otherPropRowsByProId0 = otherSortPropDt.Select("parentid=0 and del=0");
                if (otherPropRowsByProId0.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        curProperty, curProperty.Name, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , otherPropRowsByProId0, true);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
                // The last attempt uses the parent-narrowed set again, now with onlyEqual false.
                // GetMatchRow's loose steps (placeholder row, tokens, similarity above 0.6)
                // therefore apply only to the parent's children, never to the top-level set.
                if (propRowsByOtherPropParentId.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        curProperty, curProperty.Name, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , propRowsByOtherPropParentId, false);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
            }
            return new List<Sys_sysProperty>();
        }

        /// <summary>
        /// 属性转换（类型二）
        /// </summary>
        /// <param name="curPropertyName"></param>
        /// <param name="otherSortId"></param>
        /// <param name="otherProParentId"></param>
        /// <param name="otherProParentValue"></param>
        /// <param name="otherSortPropDt"></param>
        /// <returns></returns>
        public IList<Sys_sysProperty> ConvertPropertyToOtherSortByProName(string curPropertyName
            , IList<string> proValueList
            , int otherSortId, int otherProParentId
            , string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt)
        {
            // An empty name, a non-positive target sort id, or a null or empty property table
            // returns an empty list before any query runs.
            if (string.IsNullOrEmpty(curPropertyName) || otherSortId <= 0
               || otherSortPropDt == null || otherSortPropDt.Rows.Count <= 0)
            {
                return new List<Sys_sysProperty>();
            }
            IList<Sys_sysProperty> outputList = null;
            DataRow[] propRowsByOtherPropParentId = null;
            // Without a parent, only undeleted top-level properties are tried, with exact name
            // matching. There is no loose pass in this branch.
            if (otherProParentId <= 0)
            {
                propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=0 and del=0");
                if (propRowsByOtherPropParentId.Length > 0)
                {
                    // curSysPro is passed as null, so the private overload skips its sell-property
                    // ordering and ranks results only by valueType and by match source.
                    outputList = ConvertPropertyToOtherSortByProName(
                        null, curPropertyName, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , propRowsByOtherPropParentId, true);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
            }
            else
            {
                // With a parent, its children with the same parentPropertyValue are tried first
                // with loose matching (onlyEqual false). This is the reverse of
                // ConvertPropertyToOtherSort, which tries the narrowed set exactly before going
                // loose.
                propRowsByOtherPropParentId = otherSortPropDt.Select("parentid=" + otherProParentId + " and parentPropertyValue='" + DbUtil.OerateSpecialChar(otherProParentValue) + "'");
                if (propRowsByOtherPropParentId.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        null, curPropertyName, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , propRowsByOtherPropParentId, false);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
                // Next comes exact matching over undeleted top-level properties. If that also
                // yields nothing, the method falls through to an empty list.
                DataRow[] otherPropRowsByProId0 = otherSortPropDt.Select("parentid=0 and del=0");
                if (otherPropRowsByProId0.Length > 0)
                {
                    outputList = ConvertPropertyToOtherSortByProName(
                        null, curPropertyName, proValueList,
                        otherSortId, otherProParentId, otherProParentValue, otherSortPropDt, otherSortProValueDt
                        , otherPropRowsByProId0, true);
                    if (outputList != null && outputList.Count > 0)
                    {
                        return outputList;
                    }
                }
            }
            return new List<Sys_sysProperty>();
        }

        //属性转换
        private IList<Sys_sysProperty> ConvertPropertyToOtherSortByProName(Sys_sysProperty curSysPro
            , string curPropertyName, IList<string> proValueList, int otherSortId, int otherProParentId
            , string otherProParentValue, DataTable otherSortPropDt, DataTable otherSortProValueDt
            , DataRow[] otherSortPropRows, bool onlyEqual)
        {
            // Accepted properties are held by id. The first source to supply an id keeps its
            // entity, so the order of the four sources below sets precedence.
            Dictionary<int, Sys_sysProperty> outputDic = new Dictionary<int, Sys_sysProperty>();
            // Collects properties that a source found but whose values matched none of
            // proValueList even loosely. FilterPropertys fills it, and an id is removed from it
            // when that id is first added to outputDic.
            Dictionary<int, Sys_sysProperty> notAccordDic = new Dictionary<int, Sys_sysProperty>();
            IList<Sys_sysProperty> subOutputPropList = null;
            bool isOther = false;
            // Source one is the best name match among the candidate rows. allowReturnOther is
            // true, so in loose mode the placeholder row can be taken; the isOther result is not
            // used here.
            DataRow propRow = GetMatchRow(otherSortPropRows, "name", curPropertyName, onlyEqual, true, out isOther);
            if (propRow != null)
            {
                // The matched row is converted and run through FilterPropertys against the source
                // values. Properties that fail are recorded in notAccordDic rather than dropped.
                subOutputPropList = FilterPropertys(
                    Sys_sysProperty.TransDataRowToEntityList(otherSortPropDt, propRow), otherSortProValueDt, proValueList, notAccordDic);
                if (subOutputPropList.Count > 0)
                {
                    int proId = 0;
                    for (int i = 0; i < subOutputPropList.Count; i++)
                    {
                        proId = subOutputPropList[i].Id;
                        // An id already accepted from an earlier source keeps its earlier entity.
                        // A newly accepted id is removed from the not-matching set so it is not
                        // listed in both groups.
                        if (!outputDic.ContainsKey(proId))
                        {
                            outputDic[proId] = subOutputPropList[i];
                            if (notAccordDic.ContainsKey(proId))
                            {
                                notAccordDic.Remove(proId);
                            }
                        }
                    }
                }
            }
            // Source two is rows whose names the user name-relation dictionary links to the source
            // name. Null means there is no entry or no such row.
            DataRow[] proRowsByUserNameRel = GetPropRowsFromUserPropertyNameRel(otherSortPropRows, curPropertyName);
            if (proRowsByUserNameRel != null && proRowsByUserNameRel.Length > 0)
            {
                subOutputPropList = FilterPropertys(
                    Sys_sysProperty.TransDataRowsToEntityList(otherSortPropDt, proRowsByUserNameRel), otherSortProValueDt, proValueList, notAccordDic);
                if (subOutputPropList.Count > 0)
                {
                    int proId = 0;
                    for (int i = 0; i < subOutputPropList.Count; i++)
                    {
                        proId = subOutputPropList[i].Id;
                        if (!outputDic.ContainsKey(proId))
                        {
                            outputDic[proId] = subOutputPropList[i];
                            if (notAccordDic.ContainsKey(proId))
                            {
                                notAccordDic.Remove(proId);
                            }
                        }
                    }
                }
            }

            // Source three is rows found through property keywords derived from the source name.
            // The same variable is reused to hold this second row set.
            proRowsByUserNameRel = GetPropRowsByProKeySearch(otherSortPropRows, curPropertyName);
            if (proRowsByUserNameRel != null && proRowsByUserNameRel.Length > 0)
            {
                subOutputPropList = FilterPropertys(
                    Sys_sysProperty.TransDataRowsToEntityList(otherSortPropDt, proRowsByUserNameRel), otherSortProValueDt, proValueList, notAccordDic);
                if (subOutputPropList.Count > 0)
                {
                    int proId = 0;
                    for (int i = 0; i < subOutputPropList.Count; i++)
                    {
                        proId = subOutputPropList[i].Id;
                        if (!outputDic.ContainsKey(proId))
                        {
                            outputDic[proId] = subOutputPropList[i];
                            if (notAccordDic.ContainsKey(proId))
                            {
                                notAccordDic.Remove(proId);
                            }
                        }
                    }
                }
            }
            // Source four is the first candidate property with a value equal to, or for all-CJK
            // values contained in, one of the source values. It is added to outputDic without
            // passing through FilterPropertys.
            subOutputPropList = ConvertPropertyFromProValueList(otherSortId, otherSortPropDt, otherSortPropRows, otherSortProValueDt, proValueList);
            if (subOutputPropList.Count > 0)
            {
                int proId = 0;
                for (int i = 0; i < subOutputPropList.Count; i++)
                {
                    proId = subOutputPropList[i].Id;
                    if (!outputDic.ContainsKey(proId))
                    {
                        outputDic[proId] = subOutputPropList[i];
                        if (notAccordDic.ContainsKey(proId))
                        {
                            notAccordDic.Remove(proId);
                        }
                    }
                }
            }
            
            // Ordering runs as follows. When source values are present, a sell source puts sell
            // properties first. Next come properties whose valueType fits the number of source
            // values, then all remaining accepted properties, then all remaining non-matching
            // ones. Each group lists outputDic before notAccordDic, and the Contains check stops
            // entries repeating.
            IList<Sys_sysProperty> outputList = new List<Sys_sysProperty>();
            if (proValueList != null)
            {
                if (curSysPro != null)
                {
                    // Only a sell source pulls target sell properties ahead of everything else.
                    if (curSysPro.Issellpro)
                    {
                        foreach (KeyValuePair<int, Sys_sysProperty> item in outputDic)
                        {
                            if (item.Value != null && item.Value.Issellpro)
                            {
                                if (!outputList.Contains(item.Value))
                                {
                                    outputList.Add(item.Value);
                                }
                            }
                        }
                        foreach (KeyValuePair<int, Sys_sysProperty> item in notAccordDic)
                        {
                            if (item.Value != null && item.Value.Issellpro)
                            {
                                if (!outputList.Contains(item.Value))
                                {
                                    outputList.Add(item.Value);
                                }
                            }
                        }
                    }
                }
                // Exactly one source value ranks valueType 0 properties next, and two or more rank
                // valueType 1 properties; an empty list adds nothing here. For example, with
                // source values A and B, a valueType 1 property found by keyword precedes a
                // valueType 0 property found by name.
                if (proValueList.Count == 1)
                {
                    foreach (KeyValuePair<int, Sys_sysProperty> item in outputDic)
                    {
                        if (item.Value != null && item.Value.Valuetype == 0)
                        {
                            if (!outputList.Contains(item.Value))
                            {
                                outputList.Add(item.Value);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, Sys_sysProperty> item in notAccordDic)
                    {
                        if (item.Value != null && item.Value.Valuetype == 0)
                        {
                            if (!outputList.Contains(item.Value))
                            {
                                outputList.Add(item.Value);
                            }
                        }
                    }
                }
                else if (proValueList.Count > 1)
                {
                    foreach (KeyValuePair<int, Sys_sysProperty> item in outputDic)
                    {
                        if (item.Value != null && item.Value.Valuetype == 1)
                        {
                            if (!outputList.Contains(item.Value))
                            {
                                outputList.Add(item.Value);
                            }
                        }
                    }
                    foreach (KeyValuePair<int, Sys_sysProperty> item in notAccordDic)
                    {
                        if (item.Value != null && item.Value.Valuetype == 1)
                        {
                            if (!outputList.Contains(item.Value))
                            {
                                outputList.Add(item.Value);
                            }
                        }
                    }
                }
            }
            // Whatever the rules above did not place is appended, accepted properties before
            // non-matching ones. When proValueList is null, this is the whole ordering.
            if (outputDic.Count > 0)
            {
                foreach (KeyValuePair<int, Sys_sysProperty> item in outputDic)
                {
                    if (!outputList.Contains(item.Value))
                    {
                        outputList.Add(item.Value);
                    }
                }
            }
            if (notAccordDic.Count > 0)
            {
                foreach (KeyValuePair<int, Sys_sysProperty> item in notAccordDic)
                {
                    if (!outputList.Contains(item.Value))
                    {
                        outputList.Add(item.Value);
                    }
                }
            }
            // Both callers treat any non-empty list as success. A property whose values never
            // matched can therefore still be returned when it is the only candidate found.
            return outputList;
        }

        /// <summary>
        /// 根据属性关键词获得属性对应的属性值子属性名称
        /// </summary>
        /// <param name="dicProValueNameToRow"></param>
        /// <param name="proKeyName"></param>
        /// <returns></returns>
        private IList<DataRow> GetPropValueRowsByOneProKey(Dictionary<string, DataRow> dicProValueNameToRow, string proKeyName, string fromProValueName)
        {
            // Returns an empty list, never null, when the dictionary is empty or the keyword is
            // empty.
            IList<DataRow> proRowList = new List<DataRow>();
            if (dicProValueNameToRow == null || dicProValueNameToRow.Count <= 0
                || string.IsNullOrEmpty(proKeyName))
            {
                return proRowList;
            }
            // Expands the keyword and source value into the value keyword's own name plus all its
            // child names. Each of those names that is a key in the dictionary contributes its
            // row, in expansion order.
            IList<string> proNameList = GetPropertyValueChildName(proKeyName, fromProValueName);

            if (proNameList != null && proNameList.Count > 0)
            {
                for (int i = 0; i < proNameList.Count; i++)
                {
                    if (dicProValueNameToRow.ContainsKey(proNameList[i]))
                    {
                        proRowList.Add(dicProValueNameToRow[proNameList[i]]);
                    }
                }
            }
            return proRowList;
        }

        /// <summary>
        /// 属性值转换
        /// </summary>
        /// <param name="sourcePropValueRows"></param>
        /// <param name="fromPropertyName"></param>
        /// <param name="fromProValueName"></param>
        /// <returns></returns>
        private DataRow[] GetPropValueRowsByProKeySearch(DataRow[] sourcePropValueRows, string fromPropertyName, string fromProValueName)
        {
            // Returns null, not an empty array, for any missing input or when no row is found, and
            // callers check for null.
            if (sourcePropValueRows == null || sourcePropValueRows.Length <= 0
                || string.IsNullOrEmpty(fromPropertyName)
                || string.IsNullOrEmpty(fromProValueName))
            {
                return null;
            }
            // Keywords come from the target property's name, resolved through the child-name and
            // keyword tables.
            IList<string> proKeyNameList = GetPropertyKeyName(fromPropertyName);
            if (proKeyNameList.Count <= 0)
            {
                return null;
            }
            // Rows are keyed by trimmed name. A later row with the same trimmed name replaces an
            // earlier one, so only one row per name can be returned.
            Dictionary<string, DataRow> dicProNameToRow = new Dictionary<string, DataRow>();
            string proName = string.Empty;
            foreach (DataRow dataRow in sourcePropValueRows)
            {
                proName = DataConvert.ToString(dataRow["name"]).Trim();
                dicProNameToRow[proName] = dataRow;
            }
            IList<DataRow> proRowList = new List<DataRow>();
            IList<DataRow> proRowListByKeyName = null;
            int j = 0;
            // Results for each keyword are merged in keyword order, skipping rows already
            // collected.
            for (int i = 0; i < proKeyNameList.Count; i++)
            {
                proRowListByKeyName = GetPropValueRowsByOneProKey(dicProNameToRow, proKeyNameList[i], fromProValueName);
                for (j = 0; j < proRowListByKeyName.Count; j++)
                {
                    if (!proRowList.Contains(proRowListByKeyName[j]))
                    {
                        proRowList.Add(proRowListByKeyName[j]);
                    }
                }
            }
            if (proRowList.Count > 0)
            {
                DataRow[] output = new DataRow[proRowList.Count];
                proRowList.CopyTo(output, 0);
                return output;
            }
            return null;
        }

        /// <summary>
        /// Finds the value keyword row for a property keyword and a source value, then lists its
        /// name and all its child names. Example: keyword K has a key row with id 5 and
        /// valueKeyName X, and child rows X1 and X2 point to id 5. For source value X2 there is no
        /// key row named X2, so the child row leads to id 5 and the result is X, X1, X2.
        /// </summary>
        private IList<string> GetPropertyValueChildName(string proKeyName, string fromProValueName)
        {
            IList<string> proNameList = new List<string>();
            if (string.IsNullOrEmpty(proKeyName))
            {
                return proNameList;
            }
            int proValueKeyNameId = 0;
            string proValueChildName = string.Empty;
            DataTable proValueChildNameDt = GetPropertyValueChildNameDt();
            DataRow[] valueChildNameRowsByProValue = null;
            DataTable proValueKeyNameDt = GetPropertyValueKeyNameDt();
            // A direct hit is tried first: a key row under this keyword whose own name equals the
            // source value. Only the first such row is used.
            DataRow[] valueKeyNameRowsByProValue = proValueKeyNameDt.Select("proKeyName='" + DbUtil.OerateSpecialChar(proKeyName)
                + "' and valueKeyName='" + DbUtil.OerateSpecialChar(fromProValueName) + "'");
            if (valueKeyNameRowsByProValue.Length > 0)
            {
                proValueKeyNameId = DataConvert.ToInt(valueKeyNameRowsByProValue[0]["id"]);
                proValueChildName = DataConvert.ToString(valueKeyNameRowsByProValue[0]["valueKeyName"]).Trim();
            }
            else
            {
                // Otherwise the source value is looked up as a child name. The first child whose
                // key row belongs to the same keyword decides, and that keyword comparison is
                // exact and untrimmed.
                valueChildNameRowsByProValue = proValueChildNameDt.Select(
                    "valueChildName='" + DbUtil.OerateSpecialChar(fromProValueName) + "'");
                if (valueChildNameRowsByProValue.Length > 0)
                {
                    for (int i = 0; i < valueChildNameRowsByProValue.Length; i++)
                    {
                        valueKeyNameRowsByProValue = proValueKeyNameDt.Select("id=" + 
                            DataConvert.ToInt(valueChildNameRowsByProValue[i]["proValueKeyNameId"]));
                        if (valueKeyNameRowsByProValue.Length > 0)
                        {
                            if (DataConvert.ToString(valueKeyNameRowsByProValue[0]["proKeyName"]) == proKeyName)
                            {
                                proValueKeyNameId = DataConvert.ToInt(valueKeyNameRowsByProValue[0]["id"]);
                                proValueChildName = DataConvert.ToString(valueKeyNameRowsByProValue[0]["valueKeyName"]).Trim();
                                break;
                            }
                        }
                    }
                }
            }
            // The key's own name is added first so it leads the expansion. The loop below then
            // appends the children, skipping duplicates.
            if (!string.IsNullOrEmpty(proValueChildName))
            {
                proNameList.Add(proValueChildName);
            }
            // Children are gathered only when a key id above 0 was resolved; otherwise the list
            // holds at most the key name.
            if (proValueKeyNameId > 0)
            {
                proValueChildName = string.Empty;
                valueChildNameRowsByProValue = proValueChildNameDt.Select(
                    "proValueKeyNameId=" + proValueKeyNameId);
                for (int i = 0; i < valueChildNameRowsByProValue.Length; i++)
                {
                    proValueChildName = DataConvert.ToString(valueChildNameRowsByProValue[i]["valueChildName"]).Trim();
                    if (!proNameList.Contains(proValueChildName))
                    {
                        proNameList.Add(proValueChildName);
                    }
                }
            }
            return proNameList;
        }

        /// <summary>
        /// Plain accessor; callers run Select on the returned table directly.
        /// </summary>
        private DataTable GetPropertyValueChildNameDt()
        {
            return _propertyValueChildNameDt;
        }

        private DataTable GetPropertyValueKeyNameDt()
        {
            return _propertyValueKeyNameDt;
        }

        /// <summary>
        /// Builds the companion value used when a list match fell on the placeholder. It searches
        /// the target property table for a property with valueType 2 whose parentProValueId is the
        /// placeholder value's id. The new value carries the original text under that property,
        /// with sortId and sysId copied from the placeholder value. The first such property is
        /// used, and if there is none the method returns null.
        /// </summary>
        private Sys_sysPropertyValue ConvertPropertyValueToOther(string ordiProValueName,
            Sys_sysPropertyValue desParentPro, DataTable otherSortPropDt)
        {
            if (otherSortPropDt == null || otherSortPropDt.Rows.Count <= 0)
            {
                return null;
            }
            DataRow[] rows = otherSortPropDt.Select("parentProValueId=" + desParentPro.Id + " and valueType=2");
            if (rows.Length > 0)
            {
                return new Sys_sysPropertyValue()
                {
                    Propertyid = DataConvert.ToInt(rows[0]["id"])
                    ,Sortid = desParentPro.Sortid
                    ,Name = ordiProValueName
                    ,Value = ordiProValueName
                    ,Sysid = desParentPro.Sysid
                    ,Del = 0
                };
            }
            return null;
        }

        /// <summary>
        /// The service call for the sort always comes before the DAO read. A non-positive property
        /// id or empty value text skips both calls and returns null.
        /// </summary>
        private Sys_productDefaultValue GetProductDefaultValue(int sortId, int proId, string proValue)
        {
            Sys_productDefaultValue value = null;
            if (proId > 0 && !string.IsNullOrEmpty(proValue))
            {
                _downloadOrUpdatePropertyService.DownloadOrUpdatePropertyDefaultValue(sortId);
                value = _productDataDao.GetProductDefaultValue(proId, proValue);
            }
            return value;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Returns the first entity converted from rows with this id. An empty table, a
        /// non-positive id or no matching row gives null.
        /// </summary>
        private Sys_sysProperty GetPropertyById(DataTable otherSortPropDt, int propertyId)
        {
            Sys_sysProperty prop = null;
            if (otherSortPropDt == null || otherSortPropDt.Rows.Count <= 0 || propertyId <= 0)
            {
                return prop;
            }
            DataRow[] rows = otherSortPropDt.Select("id=" + propertyId);
            if (rows.Length <= 0)
            {
                return prop;
            }
            IList<Sys_sysProperty> propertyList = Sys_sysProperty.TransDataRowsToEntityList(otherSortPropDt, rows);
            if (propertyList == null || propertyList.Count <= 0)
            {
                return prop;
            }
            return propertyList[0];
        }

        /// <summary>
        /// 从属性值中查找匹配的属性
        /// </summary>
        /// <param name="toSortId"></param>
        /// <param name="proDt"></param>
        /// <param name="toSortPropRows"></param>
        /// <param name="proValueDt"></param>
        /// <param name="proValueList"></param>
        /// <returns></returns>
        private IList<Sys_sysProperty> ConvertPropertyFromProValueList(int toSortId, DataTable proDt, DataRow[] toSortPropRows
            , DataTable proValueDt, IList<string> proValueList)
        {
            // Returns as soon as one candidate property has a value matching a source value, so at
            // most one property comes back. Candidates are tried in row order, and any missing
            // input short-circuits to an empty list.
            IList<Sys_sysProperty> proList = new List<Sys_sysProperty>();
            if (toSortId <= 0 || toSortPropRows == null || toSortPropRows.Length <= 0
                || proValueList == null || proValueList.Count <= 0
                || proValueDt == null || proValueDt.Rows.Count <= 0)
            {
                return proList;
            }
            DataRow[] proValueRows = null;
            int proId = 0;
            for (int i = 0; i < toSortPropRows.Length; i++)
            {
                proId = DataConvert.ToInt(toSortPropRows[i]["id"]);
                // Every value row of the property is considered, because this filter tests only
                // propertyId and not del.
                proValueRows = proValueDt.Select("propertyId=" + proId);
                if (proValueRows.Length > 0)
                { 
                    string proValue = string.Empty;
                    string enProValue = string.Empty;
                    for (int j = 0; j < proValueRows.Length; j++)
                    {
                        // Both sides are trimmed and lower-cased before comparison. Placeholder
                        // values are skipped and never matched.
                        proValue = DataConvert.ToString(proValueRows[j]["name"]).Trim().ToLower();
                        enProValue = GetEnglishStr(proValue);
                        if (!IsOtherValue(proValue))
                        {
                            string ordiProValue = string.Empty;
                            for (int k = 0; k < proValueList.Count; k++)
                            {
                                ordiProValue = proValueList[k].Trim().ToLower();
                                if (ordiProValue == proValue)
                                {
                                    return Sys_sysProperty.TransDataRowToEntityList(proDt, toSortPropRows[i]);
                                }
                                // Substring matching is allowed only when nothing is left of the
                                // value after removing CJK ideographs and the listed symbols, and
                                // both strings are longer than one character. For example, a
                                // two-ideograph value contained in a three-ideograph source value
                                // matches, while a value such as ab12 must match exactly.
                                if (enProValue.Length <= 0 && proValue.Length > 1 && ordiProValue.Length > 1)
                                {
                                    if (ordiProValue.IndexOf(proValue) >= 0 || proValue.IndexOf(ordiProValue) >= 0)
                                    {
                                        return Sys_sysProperty.TransDataRowToEntityList(proDt, toSortPropRows[i]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return proList;
        }

        /// <summary>
        /// 用户属性名转换 
        /// </summary>
        /// <param name="sourcePropRows"></param>
        /// <param name="fromPropertyName"></param>
        /// <returns></returns>
        private DataRow[] GetPropRowsFromUserPropertyNameRel(DataRow[] sourcePropRows, string fromPropertyName)
        {
            // Returns null for missing input, for a name absent from the relation dictionary, or
            // when no candidate row carries the name or one of its related names.
            if (sourcePropRows == null || sourcePropRows.Length <= 0 || string.IsNullOrEmpty(fromPropertyName))
            {
                return null;
            }
            Dictionary<string, IList<string>> dicUserPropertyNameRel = GetUserPropertyNameRelDic();
            if (dicUserPropertyNameRel != null && dicUserPropertyNameRel.ContainsKey(fromPropertyName))
            {
                IList<string> nameList = dicUserPropertyNameRel[fromPropertyName];
                IList<DataRow> rowList = new List<DataRow>();
                string proName = string.Empty;
                foreach (DataRow dataRow in sourcePropRows)
                {
                    proName = DataConvert.ToString(dataRow["name"]);
                    // Row names are compared untrimmed and case-sensitively. The source name
                    // itself counts as a match, as well as the related names.
                    if (proName == fromPropertyName || nameList.Contains(proName))
                    {
                        rowList.Add(dataRow);
                    }
                }
                if (rowList.Count > 0)
                {
                    DataRow[] output = new DataRow[rowList.Count];
                    rowList.CopyTo(output, 0);
                    return output;
                }
            }
            return null;
        }

        private Dictionary<string, IList<string>> GetUserPropertyNameRelDic()
        {
            return _userPropertyNameRelDic;
        }

        /// <summary>
        /// Lists every childName recorded for the keyword, untrimmed and in table order, with any
        /// repeats the table holds. The list is empty when the keyword has no rows.
        /// </summary>
        private IList<string> GetPropertyChildName(string proKeyName)
        {
            IList<string> proNameList = new List<string>();
            if (string.IsNullOrEmpty(proKeyName))
            {
                return proNameList;
            }
            DataTable propChildNameDt = GetPropertyChildNameDt();
            DataRow[] rows = propChildNameDt.Select("proKeyName='" + DbUtil.OerateSpecialChar(proKeyName) + "'");
            if (rows.Length <= 0)
            {
                return proNameList;
            }
            for (int i = 0; i < rows.Length; i++)
            {
                proNameList.Add(DataConvert.ToString(rows[i]["childName"]));
            }
            return proNameList;
        }

        private DataTable GetPropertyKeyNameDt()
        {
            return _propertyKeyNameDt;
        }

        private DataTable GetPropertyChildNameDt()
        {
            return _propertyChildNameDt;
        }

        /// <summary>
        /// 属性名中的属性关键词
        /// </summary>
        /// <param name="fromSysPropertyName"></param>
        /// <returns></returns>
        private IList<string> GetPropertyKeyName(string fromSysPropertyName)
        {
            // Returns the keywords for a property name in priority order. If exactly one childName
            // row has this name, its keyword is returned alone. Several rows give the keywords
            // that occur in the name (ignoring case) before those that do not. With no row, every
            // keyName from the keyword table that occurs in the name is taken. Example: name Upper
            // Material with childName rows under keywords material and fabric gives material, then
            // fabric.
            IList<string> output = new List<string>();
            if (string.IsNullOrEmpty(fromSysPropertyName))
            {
                return output;
            }
            DataTable propChildNameDt = GetPropertyChildNameDt();
            DataRow[] rows = propChildNameDt.Select("childName='" + DbUtil.OerateSpecialChar(fromSysPropertyName) + "'");
            if (rows.Length == 1)
            {
                output.Add(DataConvert.ToString(rows[0]["proKeyName"]).Trim());
                return output;
            }
            else if (rows.Length > 1)
            {
                string proKeyName = string.Empty;
                IList<string> nameList1 = new List<string>();
                for (int i = 0; i < rows.Length; i++)
                {
                    proKeyName = DataConvert.ToString(rows[i]["proKeyName"]).Trim();
                    if (fromSysPropertyName.IndexOf(proKeyName, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        output.Add(proKeyName);
                    }
                    else
                    {
                        nameList1.Add(proKeyName);
                    }
                }
                for (int i = 0; i < nameList1.Count; i++)
                {
                    output.Add(nameList1[i]);
                }
                return output;
            }
            else
            {
                string proKeyName = string.Empty;
                DataTable proKeyNameDt = GetPropertyKeyNameDt();
                // This fallback scans the whole keyword table in row order. A keyName that is
                // empty after trimming is found in any name, because IndexOf with an empty string
                // returns 0.
                for (int i = 0; i < proKeyNameDt.Rows.Count; i++)
                {
                    proKeyName = DataConvert.ToString(proKeyNameDt.Rows[i]["keyName"]).Trim();
                    if (fromSysPropertyName.IndexOf(proKeyName, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        output.Add(proKeyName);
                    }
                }
                return output;
            }
        }

        /// <summary>
        /// Rows for one keyword are, first, those whose names are listed as the keyword's child
        /// names. Only when none of those are among the candidates is a name containing the keyword
        /// (ignoring case) taken, and then only one.
        /// </summary>
        private IList<DataRow> GetPropRowsByOneProKey(Dictionary<string, DataRow> dicProNameToRow, string proKeyName)
        {
            IList<DataRow> proRowList = new List<DataRow>();
            if (dicProNameToRow == null || dicProNameToRow.Count <= 0 || string.IsNullOrEmpty(proKeyName))
            {
                return proRowList;
            }
            IList<string> proNameList = GetPropertyChildName(proKeyName);

            if (proNameList != null && proNameList.Count > 0)
            {
                for (int i = 0; i < proNameList.Count; i++)
                {
                    if (dicProNameToRow.ContainsKey(proNameList[i]))
                    {
                        proRowList.Add(dicProNameToRow[proNameList[i]]);
                    }
                }
            }
            if (proRowList.Count <= 0)
            {
                // The fallback adds just one row: the first dictionary key, in enumeration order,
                // that contains the keyword.
                string[] keys = new string[dicProNameToRow.Keys.Count];
                dicProNameToRow.Keys.CopyTo(keys, 0);
                foreach (string item in keys)
                {
                    if (item.IndexOf(proKeyName, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        proRowList.Add(dicProNameToRow[item]);
                        break;
                    }
                }
            }
            return proRowList;
        }

        /// <summary>
        /// 关键词查找
        /// </summary>
        /// <param name="sourcePropRows"></param>
        /// <param name="fromPropertyName"></param>
        /// <returns></returns>
        private DataRow[] GetPropRowsByProKeySearch(DataRow[] sourcePropRows, string fromPropertyName)
        {
            // Works like the value search above, but picks rows by property child names. It
            // returns null on missing input or no hit, keys rows by trimmed name so duplicates
            // collapse, and merges keyword results without repeats.
            if (sourcePropRows == null || sourcePropRows.Length <= 0 || string.IsNullOrEmpty(fromPropertyName))
            {
                return null;
            }
            IList<string> proKeyNameList = GetPropertyKeyName(fromPropertyName);
            if (proKeyNameList.Count <= 0)
            {
                return null;
            }
            Dictionary<string, DataRow> dicProNameToRow = new Dictionary<string, DataRow>();
            string proName = string.Empty;
            foreach (DataRow dataRow in sourcePropRows)
            {
                proName = DataConvert.ToString(dataRow["name"]).Trim();
                dicProNameToRow[proName] = dataRow;
            }
            IList<DataRow> proRowList = new List<DataRow>();
            IList<DataRow> proRowListByKeyName = null;
            int j = 0;
            for (int i = 0; i < proKeyNameList.Count; i++)
            {
                proRowListByKeyName = GetPropRowsByOneProKey(dicProNameToRow, proKeyNameList[i]);
                if (proRowListByKeyName != null && proRowListByKeyName.Count > 0)
                {
                    for (j = 0; j < proRowListByKeyName.Count; j++)
                    {
                        if (!proRowList.Contains(proRowListByKeyName[j]))
                        {
                            proRowList.Add(proRowListByKeyName[j]);
                        }
                    }
                }
            }
            if (proRowList.Count > 0)
            {
                DataRow[] output = new DataRow[proRowList.Count];
                proRowList.CopyTo(output, 0);
                return output;
            }
            return null;
        }

        /// <summary>
        /// Decides whether a target property's values fit the source values. Nothing to check means
        /// a pass: an input type (Valuetype above 1), an empty source list or an empty value table.
        /// A list property with no value rows fails.
        /// </summary>
        private bool IsRightProperty(Sys_sysProperty sysPro, DataTable proValueDt, IList<string> proValueList, bool onlyEqual)
        {
            if (sysPro == null)
            {
                return false;
            }
            if (sysPro.Valuetype > 1 || proValueList == null || proValueList.Count <= 0
                || proValueDt == null || proValueDt.Rows.Count <= 0)
            {
                return true;
            }
            // Sell properties with sysId 9 pass without any value comparison.
            if (sysPro.Sysid == 9
                && sysPro.Issellpro)
            {
                return true;
            }
            DataRow[] proValueRows = proValueDt.Select("propertyId="
                + sysPro.Id);
            if (proValueRows.Length <= 0)
            {
                return false;
            }
            string proValue = string.Empty;
            for (int i = 0; i < proValueRows.Length; i++)
            {
                proValue = DataConvert.ToString(proValueRows[i]["name"]).Trim();
                // Exact mode compares trimmed strings with case-sensitive equality. Loose mode
                // accepts containment in either direction, ignoring case, so a value L matches a
                // source value XL. In loose mode a value whose trimmed name is empty matches any
                // source value, because IndexOf with an empty string returns 0.
                if (onlyEqual)
                {
                    for (int j = 0; j < proValueList.Count; j++)
                    {
                        if (proValueList[j].Trim() == proValue)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < proValueList.Count; j++)
                    {
                        if (proValueList[j].Trim().IndexOf(proValue,
                            StringComparison.OrdinalIgnoreCase) >= 0
                            || proValue.IndexOf(proValueList[j].Trim(),
                            StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 过滤属性值
        /// </summary>
        /// <param name="sysProList"></param>
        /// <returns></returns>
        private IList<Sys_sysProperty> FilterPropertys(IList<Sys_sysProperty> sysProList, DataTable proValueDt
            , IList<string> proValueList, Dictionary<int, Sys_sysProperty> dicNotMatchValuePro)
        {
            // Runs two passes. If any property passes the exact value check, only those are
            // returned and the not-matching dictionary is left untouched. Otherwise a loose pass
            // runs: properties that fail it are recorded by id in dicNotMatchValuePro, overwriting
            // any earlier entry, and the loose passers are returned, possibly none.
            IList<Sys_sysProperty> filterSysProList = new List<Sys_sysProperty>();
            if (sysProList == null || sysProList.Count <= 0)
            {
                return filterSysProList;
            }
            Sys_sysProperty sysPro = null;
            for (int j = 0; j < sysProList.Count; j++)
            {
                sysPro = sysProList[j];
                if (IsRightProperty(sysPro, proValueDt, proValueList, true))
                {
                    filterSysProList.Add(sysPro);
                }
            }
            if (filterSysProList.Count > 0)
            {
                return filterSysProList;
            }
            for (int j = 0; j < sysProList.Count; j++)
            {
                sysPro = sysProList[j];
                if (IsRightProperty(sysPro, proValueDt, proValueList, false))
                {
                    filterSysProList.Add(sysPro);
                }
                else
                {
                    dicNotMatchValuePro[sysPro.Id] = sysPro;
                }
            }
            return filterSysProList;
        }

        /// <summary>
        /// 获取匹配相似度
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        private double GetSimilarScore(string str1, string str2, bool isCaseSensitive)
        {
            // Averages the scores from the LCS helper and the Damerau-Levenshtein helper for the
            // pair. GetMatchRow compares the result with 0.9 and with 0.6.
            double score1 = 0;
            LCS lcs = new LCS();
            lcs.GetLCS(str1, str2, out score1, isCaseSensitive);

            double score2 = 0;
            StringSimilar.DamerauLevenshteinDistance(str1, str2, out score2, isCaseSensitive);

            return (score1 + score2) / 2;
        }

        /// <summary>
        /// 获取值匹配的DataRow
        /// </summary>
        /// <param name="dtRows"></param>
        /// <param name="columnName"></param>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private DataRow GetMatchRow(DataRow[] dtRows, string columnName, string inputStr
            , bool onlyEqual, bool allowReturnOther, out bool isOther)
        {
            // Returns the row whose columnName best matches inputStr, working from strict steps to
            // loose ones and stopping at the first step that decides. Empty input or no rows give
            // null, with isOther false.
            isOther = false;
            if (string.IsNullOrEmpty(inputStr))
            {
                return null;
            }
            if (dtRows == null || dtRows.Length <= 0)
            {
                return null;
            }
            DataRow otherDataRow = null;
            string tmpValue = string.Empty;
            // The first row whose trimmed value is a placeholder (containing 其他, 其它 or 自定义) is
            // remembered. Its presence blocks every single-hit substring step below, so those
            // steps decide only when the list has no placeholder.
            for (int i = 0; i < dtRows.Length; i++)
            {
                DataRow row = dtRows[i];
                tmpValue = DataConvert.ToString(row[columnName]).Trim();
                if (IsOtherValue(tmpValue))
                {
                    otherDataRow = row;
                    break;
                }
            }
            // Input and row values are trimmed, stripped of spaces and lower-cased before
            // comparison. An exact hit returns immediately, even when that row is the placeholder.
            inputStr = inputStr.Trim().Replace(" ", "").ToLower();
            Dictionary<string, DataRow> dic = new Dictionary<string, DataRow>();
            DataRow similarDataRow = null;
            double tmpMaxScore = 0;
            double tmpScore = 0;
            for (int i = 0; i < dtRows.Length; i++)
            {
                tmpValue = DataConvert.ToString(dtRows[i][columnName]).Trim().Replace(" ", "").ToLower();
                if (string.IsNullOrEmpty(tmpValue))
                {
                    continue;
                }
                if (tmpValue == inputStr)
                {
                    return dtRows[i];
                }
                // Rows are indexed by normalized value for the later steps; rows with the same
                // normalized value keep only the last. The best similarity score is tracked here,
                // and because the test is strictly greater, ties keep the earlier row.
                dic[tmpValue] = dtRows[i];
                tmpScore = GetSimilarScore(tmpValue, inputStr, false);
                if (tmpScore > tmpMaxScore)
                {
                    tmpMaxScore = tmpScore;
                    similarDataRow = dtRows[i];
                }
            }
            //存在属性值全是输入框的属性值
            IList<DataRow> subDataRowList = new List<DataRow>();
            string proValue = string.Empty;
            // The substring step collects rows whose value contains the input or is contained in
            // it. Example: input Cotton 100% becomes cotton100%; among rows cotton and polyester
            // only cotton qualifies, so it is returned when no placeholder exists. Two or more
            // hits decide nothing.
            foreach (KeyValuePair<string, DataRow> item in dic)
            {
                proValue = item.Key;
                if (inputStr.IndexOf(proValue) >= 0 || proValue.IndexOf(inputStr) >= 0)
                {
                    subDataRowList.Add(item.Value);
                }
            }
            if (subDataRowList.Count == 1 && otherDataRow == null)
            {
                return subDataRowList[0];
            }
            //ROUND(132)开罗纪念版
            string targetSymbol = inputStr.Replace("/", "").Replace("\\", "")
                .Replace(":", "").Replace("：", "").Replace("|", "").Replace("(", "").Replace(")", "")
                .Replace(" ", "").Replace("（", "").Replace("）", "")
                .Replace("【", "").Replace("】", "").Replace("[", "").Replace("]", "");
            // The symbol-stripped step removes the same ASCII and full-width brackets, slashes,
            // colons and bars from both sides. Example: input (red) with rows red and 其他 fails the
            // single-hit step because a placeholder exists, but stripped it equals red here, so
            // that row is returned.
            string tmpTargetSymbol = string.Empty;
            Dictionary<string, DataRow> dicWithoutSymbol = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> item in dic)
            {
                tmpTargetSymbol = item.Key.Replace("/", "").Replace("\\", "")
                    .Replace(":", "").Replace("：", "").Replace("|", "").Replace("(", "").Replace(")", "")
                    .Replace(" ", "").Replace("（", "").Replace("）", "")
                    .Replace("【", "").Replace("】", "").Replace("[", "").Replace("]", "");
                if (string.IsNullOrEmpty(tmpTargetSymbol))
                {
                    continue;
                }
                if (targetSymbol == tmpTargetSymbol)
                {
                    return item.Value;
                }
                dicWithoutSymbol[tmpTargetSymbol] = item.Value;
            }
            // Repeats the substring step on the stripped values, with the same single-hit and
            // no-placeholder condition.
            subDataRowList.Clear();
            proValue = string.Empty;
            foreach (KeyValuePair<string, DataRow> item in dicWithoutSymbol)
            {
                proValue = item.Key;
                if (targetSymbol.IndexOf(proValue) >= 0 || proValue.IndexOf(targetSymbol) >= 0)
                {
                    subDataRowList.Add(item.Value);
                }
            }
            if (subDataRowList.Count == 1 && otherDataRow == null)
            {
                return subDataRowList[0];
            }
            // The script-split step rewrites each side as its non-CJK part followed by its CJK
            // part, so the order in which the two scripts appear no longer matters. Example: input
            // 红色red and a row red红色 both become red红色, and the row is returned.
            string targetChinese = GetChineseStr(targetSymbol);
            string targetEnglish = GetEnglishStr(targetSymbol);
            string tmpTargetStr = targetEnglish + targetChinese;
            string tmpStr = string.Empty;
            //英文精确匹配
            Dictionary<string, DataRow> dicWithoutEnAndSymbol = new Dictionary<string, DataRow>();
            foreach (KeyValuePair<string, DataRow> item in dicWithoutSymbol)
            {
                tmpStr = GetEnglishStr(item.Key) + GetChineseStr(item.Key);
                if (string.IsNullOrEmpty(tmpTargetSymbol))
                {
                    continue;
                }
                if (tmpTargetStr == tmpStr)
                {
                    return item.Value;
                }
                dicWithoutEnAndSymbol[tmpStr] = item.Value;
            }
            // Substring step on the recombined strings, again requiring a single hit and no
            // placeholder row.
            subDataRowList.Clear();
            tmpStr = string.Empty;
            foreach (KeyValuePair<string, DataRow> item in dicWithoutEnAndSymbol)
            {
                tmpStr = item.Key;
                if (tmpTargetStr.IndexOf(tmpStr) >= 0 || tmpStr.IndexOf(tmpTargetStr) >= 0)
                {
                    subDataRowList.Add(item.Value);
                }
            }
            if (subDataRowList.Count == 1 && otherDataRow == null)
            {
                return subDataRowList[0];
            }
            // The CJK-only step returns a row whose CJK part equals the input's CJK part. Rows
            // without CJK are skipped, so an input without CJK never matches here.
            subDataRowList.Clear();
            foreach (KeyValuePair<string, DataRow> item in dicWithoutEnAndSymbol)
            {
                tmpStr = GetChineseStr(item.Key);
                if (string.IsNullOrEmpty(tmpStr))
                {
                    continue;
                }
                if (targetChinese == tmpStr)
                {
                    return item.Value;
                }
            }
            if (subDataRowList.Count == 1)
            {
                return subDataRowList[0];
            }
            // Strict mode ends here: only a similarity score above 0.9 is trusted, otherwise the
            // method returns null.
            if (onlyEqual)
            {
                if (tmpMaxScore > 0.9)
                {
                    return similarDataRow;
                }
                return null;
            }
            else
            {
                // In loose mode, when allowed, the "other" row wins over every fuzzy step after it,
                // and isOther tells the caller the original text still has to be carried separately.
                if (otherDataRow != null && allowReturnOther)
                {
                    isOther = true;
                    return otherDataRow;
                }
                // The token step splits the input on separators. When that gives more than one
                // token, each token in order is compared with the stripped row values, and the
                // first row that contains the token or is contained in it (ignoring case) is
                // returned. Spaces were already removed from the input, so tokens come only from
                // the other separators.
                string[] subTargetStrArr = inputStr.Split(new char[] { ' ', '/', '\\', ':', '(', ')', '-', '（', '）', '：', '、', '【', '】', '[', ']' }
                    , StringSplitOptions.RemoveEmptyEntries);

                if (subTargetStrArr != null && subTargetStrArr.Length > 1)
                {
                    for (int i = 0; i < subTargetStrArr.Length; i++)
                    {
                        foreach (KeyValuePair<string, DataRow> item in dicWithoutSymbol)
                        {
                            tmpStr = item.Key;
                            if (tmpStr.IndexOf(subTargetStrArr[i], StringComparison.OrdinalIgnoreCase) >= 0
                                || subTargetStrArr[i].IndexOf(tmpStr, StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                return item.Value;
                            }
                        }
                    }
                }
                if (subDataRowList != null && subDataRowList.Count >= 1)
                {
                    return subDataRowList[0];
                }
                // The final loose fallback returns the most similar row if its score exceeds 0.6,
                // otherwise null.
                if (tmpMaxScore > 0.6)
                {
                    return similarDataRow;
                }
                return null;
            }
        }

        /// <summary>
        /// 获取英文字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetEnglishStr(string str)
        {
            // Returns the non-CJK remainder with slashes, bars, spaces and ASCII or full-width
            // parentheses removed; letters, digits and other symbols stay. Example: 红色Red(1) gives
            // Red1.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            return GetNoChineseStr(str)
                .Replace("/", "").Replace("|", "").Replace("(", "").Replace(")", "").Replace(" ", "").Replace("（", "").Replace("）", "");
        }

        /// <summary>
        /// 去除汉字后的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetNoChineseStr(string str)
        {
            // Removes every run of characters from U+4E00 to U+9FA5, building a new Regex on each
            // call.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            System.Text.RegularExpressions.Regex reg
                = new System.Text.RegularExpressions.Regex("[\\u4E00-\\u9FA5]+");
            return reg.Replace(str, "");
        }

        /// <summary>
        /// 获取中文字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string GetChineseStr(string str)
        {
            // Concatenates all runs of U+4E00 to U+9FA5 characters in order, dropping everything
            // between them; for example, a红b色 gives 红色.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            System.Text.RegularExpressions.Regex reg
                = new System.Text.RegularExpressions.Regex("[\\u4E00-\\u9FA5]+");
            System.Text.RegularExpressions.MatchCollection mc = reg.Matches(str, 0);
            if (mc.Count <= 0)
            {
                return string.Empty;
            }
            string chineseStr = string.Empty;
            for (int i = 0; i < mc.Count; i++)
            {
                chineseStr += mc[i].Value;
            }
            return chineseStr;
        }

        /// <summary>
        /// 判断是否其他属性
        /// </summary>
        /// <param name="valueStr"></param>
        /// <returns></returns>
        private bool IsOtherValue(string valueStr)
        {
            // True when the text contains 其他, 其它 or 自定义 anywhere, so a longer value that starts
            // with 其他 also counts. Null or empty text gives false.
            if (string.IsNullOrEmpty(valueStr))
            {
                return false;
            }
            if (valueStr.IndexOf("其他") >= 0 || valueStr.IndexOf("其它") >= 0
                || valueStr.IndexOf("自定义") >= 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
