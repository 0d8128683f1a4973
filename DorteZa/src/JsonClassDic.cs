using System;
using Newtonsoft.Json;

namespace DorteZa
{
    /// <summary>
    /// JSON文本转实体
    /// </summary>
    public static class JsonClassDic
    {
        public static object JsonStringToEntity(string json, Type type)
        {
            return JsonConvert.DeserializeObject(json, type);
        }
    }
}
