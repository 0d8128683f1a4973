using System;
using Newtonsoft.Json;

namespace PDDZHULISDK
{
    /// <summary>
    /// JSON 与实体的转换
    /// </summary>
    public static class JsonClassDic
    {
        /// <summary>
        /// 把 JSON 字符串转换为 type 类型的对象；内容为空或不能转换时返回 null
        /// </summary>
        public static object JsonStringToEntity(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject(json, type);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
