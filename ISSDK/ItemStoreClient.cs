/*
 * Queries a remote item store over HTTP. The constructor keeps the base address. Each
 * ItemListQuery call serializes keyword, system id and page into a JSON body, POSTs it to the
 * ItemListQuery path, and deserializes the whole reply text into a page of results.
 */
using System.IO;
using System.Net;
using System.Text;
using ISSDK.Response;
using Newtonsoft.Json;

namespace ISSDK
{
    /// <summary>
    /// 货源商品库：按关键字、来源系统、页码查商品（JSON POST 到 {serverUrl}/ItemListQuery）
    /// </summary>
    public class ItemStoreClient
    {
        private string _serverUrl;

        public ItemStoreClient(string serverUrl)
        {
            _serverUrl = serverUrl;
        }

        public ItemListQueryResponse ItemListQuery(string keyWord, int sysId, int page)
        {
            string body = JsonConvert.SerializeObject(new { keyWord = keyWord, sysId = sysId, page = page });
            // TrimEnd means a base with or without a trailing slash yields the same
            // base/ItemListQuery address.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(_serverUrl.TrimEnd('/') + "/ItemListQuery");
            req.Method = "POST";
            req.ContentType = "application/json;charset=utf-8";
            byte[] data = Encoding.UTF8.GetBytes(body);
            // The body stream is closed before GetResponse sends the request. An HTTP error status
            // surfaces from GetResponse as a WebException, not as a parsed reply.
            using (Stream s = req.GetRequestStream())
            {
                s.Write(data, 0, data.Length);
            }
            using (WebResponse rsp = req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return JsonConvert.DeserializeObject<ItemListQueryResponse>(reader.ReadToEnd());
            }
        }
    }
}
