// Stand-in for the Taobao open-platform (TOP) SDK: reads a JSON reply into its response type.
// The reply's layout follows the platform's public documentation: {"<api>_response":{...}} on
// success, {"error_response":{"code":..,"msg":..,"sub_code":..,"sub_msg":..}} on an error, names in
// snake_case, lists wrapped in an object ({"items":{"item":[...]}}). See README, "Stand-ins".
using System;
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Top.Api.Util
{
    internal static class TopJsonParser
    {
        private static readonly JsonSerializer _serializer = CreateSerializer();

        private static JsonSerializer CreateSerializer()
        {
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.ContractResolver = new DefaultContractResolver { NamingStrategy = new SnakeCaseNamingStrategy() };
            settings.DateFormatString = Constants.DATE_TIME_FORMAT;
            settings.NullValueHandling = NullValueHandling.Ignore;
            settings.MissingMemberHandling = MissingMemberHandling.Ignore;
            settings.Converters.Add(new TopListConverter());
            return JsonSerializer.Create(settings);
        }

        /// <summary>
        /// 把回复解析成 T；错误回复填入错误字段；Body 保存原文
        /// </summary>
        public static T Parse<T>(string body, string apiName) where T : TopResponse
        {
            JObject root = null;
            if (!string.IsNullOrEmpty(body))
            {
                // 时间按文本读入，由各字段自己的类型决定如何转换
                using (JsonTextReader reader = new JsonTextReader(new StringReader(body)))
                {
                    reader.DateParseHandling = DateParseHandling.None;
                    root = JObject.Load(reader);
                }
            }
            T response;
            JToken error = root == null ? null : root[Constants.ERROR_RESPONSE];
            if (error != null)
            {
                response = Activator.CreateInstance<T>();
                response.ErrCode = (string)error["code"];
                response.ErrMsg = (string)error["msg"];
                response.SubErrCode = (string)error["sub_code"];
                response.SubErrMsg = (string)error["sub_msg"];
            }
            else
            {
                JToken content = root == null ? null : root[GetResponseName(apiName)];
                response = content == null ? Activator.CreateInstance<T>() : content.ToObject<T>(_serializer);
            }
            response.Body = body;
            return response;
        }

        /// <summary>
        /// 回复的根名：taobao.user.seller.get → user_seller_get_response（tmall.* 保留前缀）
        /// </summary>
        private static string GetResponseName(string apiName)
        {
            string name = apiName.StartsWith("taobao.") ? apiName.Substring("taobao.".Length) : apiName;
            return name.Replace('.', '_') + "_response";
        }

        /// <summary>
        /// 列表既可是数组，也可是包了一层的 {"item":[...]}
        /// </summary>
        private class TopListConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return objectType.IsGenericType && typeof(IList).IsAssignableFrom(objectType);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JToken token = JToken.Load(reader);
                if (token.Type == JTokenType.Null)
                {
                    return null;
                }
                if (token.Type == JTokenType.Object)
                {
                    JProperty inner = ((JObject)token).First as JProperty;
                    token = inner == null ? new JArray() : inner.Value;
                }
                Type itemType = objectType.GetGenericArguments()[0];
                IList list = (IList)Activator.CreateInstance(objectType);
                if (token.Type == JTokenType.Array)
                {
                    foreach (JToken item in token)
                    {
                        list.Add(item.ToObject(itemType, serializer));
                    }
                }
                else
                {
                    list.Add(token.ToObject(itemType, serializer));
                }
                return list;
            }

            public override bool CanWrite
            {
                get { return false; }
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
