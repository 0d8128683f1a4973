/*
 * Checks two API clients against a local HTTP server whose handler picks its reply from the posted
 * JSON. The login request is expected to post to a URL ending in /Login, to expose either the
 * server's Sequence or its error fields, and to report an error instead of throwing when nothing
 * listens. The upgrade check is expected to return the update flags and the file list, and to
 * throw when the reply carries only an error code.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Renrafen.ApiClient.Request.Login;
using Renrafen.ApiClient.Response.Login;
using Renrafen.ApiClient.Upgrade;
using Xunit;

namespace Tests
{
    public class ApiClientTests
    {
        [Fact]
        public void LoginPostsJsonToItsNameAndReadsTheSequenceOrTheError()
        {
            // User u1 gets a sequence reply and any other name gets an error reply, so one server
            // covers both outcomes.
            using (LocalServer server = new LocalServer((req, body) =>
                JObject.Parse(body)["UserName"].ToString() == "u1"
                    ? "{\"Sequence\":\"SEQ1\"}"
                    : "{\"ErrorCode\":\"2\",\"ErrorMessage\":\"密码错误\"}"))
            {
                LoginResponse ok = new LoginRequest(server.Url) { UserName = "u1", Password = "p" }.GetResponse();
                LoginResponse bad = new LoginRequest(server.Url) { UserName = "u2", Password = "p" }.GetResponse();

                Assert.EndsWith("/Login", server.Urls[0]);
                Assert.Equal("p", (string)JObject.Parse(server.Bodies[0])["Password"]);
                Assert.True(ok.IsOk);
                Assert.Equal("SEQ1", ok.Sequence);
                Assert.True(bad.IsError);
                Assert.Equal("密码错误", bad.ErrorMessage);
            }
            // Nothing normally listens on loopback port 1, so the connection fails and the client
            // is expected to turn that into an error response.
            LoginResponse down = new LoginRequest("http://127.0.0.1:1").GetResponse();
            Assert.True(down.IsError);
        }

        [Fact]
        public void NeedUpdateReturnsTheFileListAndThrowsOnServerError()
        {
            using (LocalServer server = new LocalServer((req, body) =>
                JObject.Parse(body)["ToolCode"].ToString() == "T1"
                    ? "{\"NeedUpdate\":true,\"MustUpdate\":true,\"Files\":[{\"Name\":\"a.dll\",\"Path\":\"\",\"Md5\":\"X\"}]}"
                    : "{\"ErrorCode\":\"9\"}"))
            {
                // Domain is static, so this address stays in effect for later calls in the same
                // process.
                UpgradeService.Domain = server.Url;
                bool must;
                string url;
                IList<FileBean> files;
                Assert.True(UpgradeService.NeedUpdate("T1", "1.0", "", out must, out url, out files));
                Assert.True(must);
                Assert.Equal("a.dll", files[0].Name);
                // The overload without the file list is expected to throw when the reply holds
                // only an error code.
                Assert.ThrowsAny<System.Exception>(() => UpgradeService.NeedUpdate("T2", "1.0", "", out must, out url));
            }
        }
    }
}
