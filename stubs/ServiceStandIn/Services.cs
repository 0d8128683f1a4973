// Stand-in server's answers, worked out from what each request sends and what the store holds:
// sign-in hands out a new sequence and the name's user id to any user name, the user service answers unpaid and the
// white list "not listed" (only a caller in the same process, a test, may add a listed name, kept
// in memory: no file of the data folder sets it), upgrade compares with the stored
// versions and serves the tool package read at start from the built tool's folder, base data and
// the tool catalogue come from the stored data set, messages from the stored list; error logs, use counts and cloud
// reports are kept; the Shopee v2 token refresh hands out new tokens per merchant or shop.
// Part of stubs/ServiceStandIn.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ServiceStandIn
{
    public partial class Services
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly Store _store;

        public Services(Store store)
        {
            _store = store;
        }

        public string Answer(string method, Uri url, string body, out int status)
        {
            status = 200;
            string path = url.AbsolutePath;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
            if (name.Equals("GetUserMsg.ashx", StringComparison.OrdinalIgnoreCase))
            {
                return Messages(query["lastUpdateTime"]);
            }
            if (name.Equals("IsWhiteListUser.ashx", StringComparison.OrdinalIgnoreCase))
            {
                return WhiteList(query["userName"]);
            }
            if (method == "POST" && path.StartsWith("/ssfx/", StringComparison.OrdinalIgnoreCase))
            {
                return Ssfx(name, body);
            }
            if (method != "POST" || !(body ?? string.Empty).TrimStart().StartsWith("{"))
            {
                status = 404;
                return string.Empty;
            }
            JObject req = JObject.Parse(body);
            if (path.Equals("/api/v2/auth/access_token/get", StringComparison.OrdinalIgnoreCase))
            {
                return ShopeeRefreshToken(req).ToString(Formatting.None);
            }
            if (path.StartsWith("/api/Shop/", StringComparison.OrdinalIgnoreCase))
            {
                return Cloud(name, req).ToString();
            }
            JObject rsp;
            switch (name)
            {
                case "Login": rsp = Login(req); break;
                case "GetUserService": rsp = UserService(req); break;
                case "NeedUpdate": rsp = NeedUpdate(req); break;
                case "UpdateProductUseCount": rsp = UseCount(req); break;
                case "AddUserErrorLog":
                case "UserSortRelUpload":
                case "UploadFunUse":
                    _store.Append(name, req);
                    rsp = new JObject();
                    break;
                default:
                    if (req["StartTime"] == null)
                    {
                        status = 404;
                        return string.Empty;
                    }
                    rsp = Changed(name, (DateTime)req["StartTime"]);
                    break;
            }
            return rsp.ToString(Formatting.None);
        }

        private static JObject Error(string code, string msg)
        {
            return new JObject(new JProperty("ErrorCode", code), new JProperty("ErrorMessage", msg));
        }

        private string UserOf(JObject req)
        {
            JObject users = (JObject)_store.Get("Sequences", new JObject());
            JToken user = users[(string)req["Sequence"] ?? string.Empty];
            return user == null ? null : (string)user;
        }

        /// <summary>
        /// 任何用户名都可登录，每次登录发一个新的序列号
        /// </summary>
        private JObject Login(JObject req)
        {
            string userName = (string)req["UserName"];
            if (string.IsNullOrEmpty(userName))
            {
                return Error("1001", "用户名不能为空");
            }
            string sequence = Guid.NewGuid().ToString("N");
            JObject users = (JObject)_store.Get("Sequences", new JObject());
            users[sequence] = userName;
            _store.Put("Sequences", users);
            JObject ids = (JObject)_store.Get("UserIds", new JObject());
            if (ids[userName] == null) ids[userName] = ids.Count + 1;
            _store.Put("UserIds", ids);
            return new JObject(new JProperty("Sequence", sequence), new JProperty("UserId", ids[userName]));
        }

        private static readonly JArray Listed = new JArray();

        /// <summary>
        /// 把用户名加入白名单，只在内存中（测试自己调用）
        /// </summary>
        public static void AddListedUser(string userName)
        {
            lock (Listed)
            {
                Listed.Add(userName);
            }
        }

        /// <summary>
        /// 已登录的用户一律未订购（1006）
        /// </summary>
        private JObject UserService(JObject req)
        {
            if (UserOf(req) == null)
            {
                return Error("1002", "序列号无效");
            }
            return Error("1006", "未订购");
        }

        /// <summary>
        /// 与存下的各工具最新版本比较
        /// </summary>
        private JObject NeedUpdate(JObject req)
        {
            JObject versions = (JObject)_store.Get("Versions", new JObject());
            JToken latest = versions[(string)req["ToolCode"] ?? string.Empty];
            if (latest != null && _packages.ContainsKey((string)req["ToolCode"]))
            {
                latest["Files"] = _packages[(string)req["ToolCode"]];
            }
            bool newer = latest != null && Compare((string)latest["Version"], (string)req["CurVersion"]) > 0;
            JObject rsp = new JObject(new JProperty("NeedUpdate", newer));
            if (newer)
            {
                rsp["MustUpdate"] = latest["MustUpdate"];
                rsp["Url"] = latest["Url"];
                rsp["Files"] = latest["Files"];
            }
            rsp["Version"] = latest != null ? latest["Version"] : req["CurVersion"];
            return rsp;
        }

        #region 工具文件下载
        private readonly Dictionary<string, JArray> _packages = new Dictionary<string, JArray>();
        private readonly Dictionary<string, byte[]> _packageFiles = new Dictionary<string, byte[]>();

        /// <summary>
        /// 把工具目录下的文件（含子目录）读进该工具的安装包：每个文件一个 uuid 名和 MD5，内容留在内存，
        /// 目录之后被清空也照样提供；目录不存在时安装包保持存下的文件列表
        /// </summary>
        public void ReadToolPackage(string toolCode, string folder)
        {
            if (!Directory.Exists(folder)) return;
            JArray files = new JArray();
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string uuidName = Guid.NewGuid().ToString("N");
                byte[] data = File.ReadAllBytes(file);
                _packageFiles[uuidName] = data;
                string dir = Path.GetDirectoryName(file.Substring(root.Length));
                files.Add(new JObject(new JProperty("Path", dir.Replace(Path.DirectorySeparatorChar, '\\')), new JProperty("Name", Path.GetFileName(file)),
                    new JProperty("UuidName", uuidName), new JProperty("Md5", string.Concat(MD5.Create().ComputeHash(data).Select(b => b.ToString("x2"))))));
            }
            _packages[toolCode] = files;
        }

        /// <summary>
        /// 工具文件下载（GET DownloadFile?uuidName=）：安装包中该 uuid 名的文件；不是下载或没有该文件时为 null（404）
        /// </summary>
        public byte[] ToolFile(Uri url)
        {
            if (!url.AbsolutePath.EndsWith("/DownloadFile", StringComparison.OrdinalIgnoreCase)) return null;
            byte[] data;
            return _packageFiles.TryGetValue(HttpUtility.ParseQueryString(url.Query)["uuidName"] ?? string.Empty, out data) ? data : null;
        }
        #endregion

        private static int Compare(string a, string b)
        {
            int[] x = (a ?? "0").Split('.').Select(s => int.Parse("0" + s.Trim())).ToArray();
            int[] y = (b ?? "0").Split('.').Select(s => int.Parse("0" + s.Trim())).ToArray();
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                int c = (i < x.Length ? x[i] : 0).CompareTo(i < y.Length ? y[i] : 0);
                if (c != 0) return c;
            }
            return 0;
        }

        private JObject UseCount(JObject req)
        {
            JObject counts = (JObject)_store.Get("UseCounts", new JObject());
            string code = (string)req["ToolCode"] ?? string.Empty;
            int count = (counts[code] == null ? 0 : (int)counts[code]) + 1;
            counts[code] = count;
            _store.Put("UseCounts", counts);
            return new JObject(new JProperty("UseCount", count));
        }

        /// <summary>
        /// 增量下载：存下的数据集中各个列表里修改时间晚于 StartTime 的项
        /// </summary>
        private JObject Changed(string name, DateTime startTime)
        {
            JObject data = (JObject)_store.Get(name, new JObject(new JProperty("DataList", new JArray())));
            JObject rsp = new JObject();
            foreach (JProperty list in data.Properties())
            {
                rsp[list.Name] = new JArray(((JArray)list.Value).Where(item => (DateTime)item["Modifytime"] > startTime));
            }
            rsp["LastUpdateTime"] = DateTime.Now.ToString(TimeFormat);
            return rsp;
        }

        /// <summary>
        /// Shopee v2 刷新令牌：按发来的 merchant_id 或 shop_id 存下发出的令牌；发来的 refresh_token
        /// 与存下的不同时拒绝，否则发新的 access_token 和 refresh_token（access_token 四小时有效）。
        /// 不知道合作方密钥，签名不查
        /// </summary>
        private JObject ShopeeRefreshToken(JObject req)
        {
            string id = req["merchant_id"] != null ? "merchant_" + req["merchant_id"] : "shop_" + req["shop_id"];
            JObject tokens = (JObject)_store.Get("ShopeeTokens", new JObject());
            JToken held = tokens[id];
            // A merchant or shop with no stored token is let through with any non-empty
            // refresh_token, which the Shopee platform rejects as unknown.
            if (string.IsNullOrEmpty((string)req["refresh_token"]) || (req["merchant_id"] == null && req["shop_id"] == null)
                || (held != null && (string)held["refresh_token"] != (string)req["refresh_token"]))
            {
                return new JObject(new JProperty("error", "error_auth"), new JProperty("message", "Invalid refresh_token"));
            }
            // Nothing here expires: expire_in is only reported, and a stored refresh_token stays
            // usable however long ago it was issued, whereas Shopee stops honouring expired
            // tokens.
            JObject rsp = new JObject(new JProperty("access_token", Guid.NewGuid().ToString("N")), new JProperty("refresh_token", Guid.NewGuid().ToString("N")),
                new JProperty("expire_in", 4 * 3600), new JProperty("error", ""), new JProperty("message", ""));
            tokens[id] = rsp;
            _store.Put("ShopeeTokens", tokens);
            return rsp;
        }

        private string Messages(string lastUpdateTime)
        {
            DateTime since;
            DateTime.TryParse(lastUpdateTime, out since);
            JArray msgs = (JArray)_store.Get("Messages", new JArray());
            JObject rsp = new JObject(new JProperty("MsgList", new JArray(msgs.Where(m => (DateTime)m["CrtDate"] > since))),
                new JProperty("LastUpdateTime", DateTime.Now.ToString(TimeFormat)));
            return rsp.ToString(Formatting.None);
        }

        private string WhiteList(string userNames)
        {
            bool found;
            lock (Listed)
            {
                found = (userNames ?? string.Empty).Split(',').Any(u => Listed.Any(l => (string)l == u));
            }
            return found ? "True" : "False";
        }

        /// <summary>
        /// 云端接口（{code,msg,data}）：上报的用户信息存下并给出用户 id；其它上报存下，
        /// 查询类的按存下的数据回答，没有时回答无数据
        /// </summary>
        private JObject Cloud(string name, JObject req)
        {
            if (name == "GetUserInfo")
            {
                JArray users = (JArray)_store.Get("CloudUsers", new JArray());
                JToken user = users.FirstOrDefault(u => (string)u["userName"] == (string)req["userName"]);
                if (user == null)
                {
                    req["id"] = users.Count + 1;
                    users.Add(req);
                    user = req;
                }
                _store.Put("CloudUsers", users);
                return new JObject(new JProperty("code", 0), new JProperty("msg", "ok"),
                    new JProperty("data", new JObject(new JProperty("id", user["id"]), new JProperty("imageRechargeCount", req["imageRechargeCount"]))));
            }
            _store.Append("Cloud" + name, req);
            return new JObject(new JProperty("code", 1), new JProperty("msg", "无数据"));
        }
    }
}
