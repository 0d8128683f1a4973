/*
 * Base class with reflection helpers that copy values between objects of different types by
 * matching property names without regard to case, converting each value to the destination
 * property's type. GetPropertyInfoDic builds the destination lookup that CopyProperties expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Shopee.Common;
using Renrafen.CommonUtil;
using System.Reflection;

namespace Renrafen.ToolBox.Service
{
    class BaseServiceForDataUpdate
    {
        /// <summary>
        /// 从对象type，获取对照字典
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        protected Dictionary<string, PropertyInfo> GetPropertyInfoDic(System.Type type)
        {
            Dictionary<string, PropertyInfo> dic = new Dictionary<string, PropertyInfo>();
            if (type != null)
            {
                PropertyInfo[] propertys = type.GetProperties();
                if (propertys != null)
                {
                    for (int i = 0; i < propertys.Length; i++)
                    {
                        // If two properties differ only in case, the later one in GetProperties
                        // order replaces the earlier.
                        dic[propertys[i].Name.ToLower()] = propertys[i];
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 用sourcePropertyies的属性值注入到des的属性中
        /// 数据类型不同时，将source对象的数据类型转换为des对象的数据类型
        /// </summary>
        /// <param name="source"></param>
        /// <param name="sourcePropertys"></param>
        /// <param name="des"></param>
        /// <param name="desProDic"></param>
        protected void CopyProperties(Object source, PropertyInfo[] sourcePropertys,
            Object des, Dictionary<string, PropertyInfo> desProDic)
        {
            // Any null argument makes the call do nothing.
            if (source == null || des == null || sourcePropertys == null ||
                desProDic == null) { return; }

            object objValue = null;
            object valueTemp = null;
            string sourceFieldName = null;
            for (int i = 0; i < sourcePropertys.Length; i++)
            {
                sourceFieldName = sourcePropertys[i].Name.ToLower();

                if (desProDic.ContainsKey(sourceFieldName))
                {
                    objValue = sourcePropertys[i].GetValue(source, null);

                    try
                    {
                        Type desType = desProDic[sourceFieldName].PropertyType;
                        Type underType = Nullable.GetUnderlyingType(desType);
                        // Nullable destinations convert to their underlying type and keep null as
                        // null. For example, int 5 into a string property gives "5", while "abc"
                        // into int throws and the property is skipped. Null into a non-nullable
                        // value type also throws and is skipped, but null into a reference type is
                        // set.
                        valueTemp = (underType != null && objValue == null) ? null
                            : System.Convert.ChangeType(objValue, underType ?? desType);
                    }
                    catch (Exception ex)
                    {
                        valueTemp = null;
                        Renrafen.CommonUtil.Log.WriteLog("转换数据失败，" + ex.Message);
                        // On failure the destination keeps its previous value; GetValue and
                        // SetValue errors are outside the try and reach the caller.
                        continue;
                    }
                    desProDic[sourceFieldName].SetValue(des, valueTemp, null);
                }
            }
        }//end function CopyProperties
    }
}
