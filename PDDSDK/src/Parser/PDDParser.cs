/*
 * Turns reply text into typed response objects. The JSON path never returns null and falls back to
 * a new empty instance; the XML path deserializes directly with XmlSerializer.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using PDDSDK.Response;

namespace PDDSDK.Parser
{
    /// <summary>
    /// 把返回字符串解析为响应对象。
    /// </summary>
    public interface IPDDParser
    {
        T ParseToXml<T>(string responseResult) where T : PDDResponse;

        T ParseToJson<T>(string responseResult) where T : PDDResponse;
    }

    public class PDDParser : IPDDParser
    {
        public T ParseToJson<T>(string responseResult) where T : PDDResponse
        {
            T response = string.IsNullOrEmpty(responseResult) ? null : JsonConvert.DeserializeObject<T>(responseResult);
            // A null from the deserializer, for example on the text null, is replaced by a new T
            // made through its parameterless constructor.
            return response ?? (T)System.Activator.CreateInstance(typeof(T));
        }

        public T ParseToXml<T>(string responseResult) where T : PDDResponse
        {
            // There is no empty-input fallback here, unlike ParseToJson.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (StringReader reader = new StringReader(responseResult))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
