using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DorteZa.Response;

namespace DorteZa.Parser
{
    /// <summary>
    /// 把返回字符串解析为响应对象。
    /// </summary>
    public class ShopeeParser : IShopeeParser
    {
        public T ParseToJson<T>(string responseResult) where T : ShopeeResponse
        {
            T response = string.IsNullOrEmpty(responseResult) ? null : JsonConvert.DeserializeObject<T>(responseResult);
            return response ?? (T)System.Activator.CreateInstance(typeof(T));
        }

        public T ParseToXml<T>(string responseResult) where T : ShopeeResponse
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(responseResult))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
