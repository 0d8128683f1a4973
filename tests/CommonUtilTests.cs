/*
 * Exercises the shared helpers through their public calls: value conversion with defaults,
 * reversible string encryption, an XML key-value file, the grouped application config file, and
 * the HTTP client used to fetch pages. The file tests write to temporary or base-directory paths
 * and delete what they wrote. The HTTP test uses a local server that records the request and
 * echoes it back.
 */
using System;
using System.IO;
using System.Text;
using Renrafen.CommonUtil;
using Xunit;

namespace Tests
{
    public class CommonUtilTests
    {
        [Fact]
        public void DataConvertGivesDefaultsForEmptyAndBadInput()
        {
            // Null, DBNull, empty, blank and non-numeric text all count as bad input, and each
            // converter is expected to return its type's default (0, false, DateTime.MinValue)
            // instead of throwing.
            foreach (object bad in new object[] { null, DBNull.Value, "", "  ", "abc" })
            {
                Assert.Equal(0, DataConvert.ToInt(bad));
                Assert.Equal(0m, DataConvert.ToDecimal(bad));
                Assert.Equal(0L, DataConvert.ToLong(bad));
                Assert.False(DataConvert.ToBoolean(bad));
                Assert.Equal(DateTime.MinValue, DataConvert.ToDateTime(bad));
            }
            Assert.Equal("", DataConvert.ToString(DBNull.Value));
            Assert.Equal("", DataConvert.ToString(null));
            // Fractional text is expected to lose its fraction, so "12.7" gives 12 and not 13.
            Assert.Equal(12, DataConvert.ToInt("12.7"));
            Assert.Equal(12.5m, DataConvert.ToDecimal(" 12.5 "));
            // Both "1" and "True" count as true, so numeric flags and boolean words are both
            // accepted.
            Assert.True(DataConvert.ToBoolean("1"));
            Assert.True(DataConvert.ToBoolean("True"));
            Assert.False(DataConvert.ToBoolean("0"));
            Assert.Equal(new DateTime(1970, 1, 1), DataConvert.ToDateTime("1970/1/1"));
        }

        [Fact]
        public void RijndaelCryptRoundTripsAndRefusesForeignText()
        {
            string secret = RijndaelCrypt.EncryptTo("密码 pass123");
            Assert.NotEqual("密码 pass123", secret);
            Assert.Equal("密码 pass123", RijndaelCrypt.DecryptTo(secret));
            // Neither plain text nor a Base64 block of 16 zero bytes came from EncryptTo, and both
            // are expected to decrypt to an empty string rather than throw.
            Assert.Equal("", RijndaelCrypt.DecryptTo("not encrypted"));
            Assert.Equal("", RijndaelCrypt.DecryptTo(Convert.ToBase64String(new byte[16])));
        }

        [Fact]
        public void XmlConfigIsReadAfterWrite()
        {
            // The folder does not exist yet, so the first save is expected to create it; otherwise
            // the Directory.Delete at the end would fail.
            string file = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"), "updateConfig.xml");
            XmlConfigUtil config = new XmlConfigUtil(file);
            // A missing file or key reads as an empty string.
            Assert.Equal("", config.GetXmlConfig("curVer"));
            config.SaveXmlConfig("curVer", "5.02.12");
            config.SaveXmlConfig("proCode", "XPSP");
            config.SaveXmlConfig("curVer", "5.02.13");
            // A new instance rereads the file, so these checks show that saves reach the disk and
            // that the last value saved for a key wins.
            XmlConfigUtil again = new XmlConfigUtil(file);
            Assert.Equal("5.02.13", again.GetXmlConfig("curVer"));
            Assert.Equal("XPSP", again.GetXmlConfig("proCode"));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void AppConfigReadsGroupSectionKeyWithDefaultsWhenMissing()
        {
            // AppConfig reads AppConfig.xml from the base directory, so the defaults checked
            // before the write hold only while no such file is there.
            string file = AppConfig.CurrentDomainDirectory + "AppConfig.xml";
            Assert.Equal("", AppConfig.GetConfig("AppConfig", "Domain", "Login"));
            // Without a file, the connection string falls back to the Data folder under the base
            // directory.
            Assert.Equal("Data Source=" + AppConfig.CurrentDomainDirectory + "Data" + Path.DirectorySeparatorChar + "RenrafenToolBox.sdf", AppConfig.SqlServerCe_Conn);
            // The Login value is padded with spaces that GetConfig is expected to trim, and the
            // Sys.Config group supplies the data folder and the database type.
            File.WriteAllText(file, "<config><AppConfig><Domain><Login> http://127.0.0.1:8090/ </Login></Domain></AppConfig>"
                + "<Sys.Config><data_Dir>db/</data_Dir><DbType>SqlServer</DbType></Sys.Config></config>");
            try
            {
                Assert.Equal("http://127.0.0.1:8090/", AppConfig.GetConfig("AppConfig", "Domain", "Login"));
                Assert.Equal("", AppConfig.GetConfig("AppConfig", "Domain", "Photo"));
                // An empty key reads the section's own text, since data_Dir has no child elements.
                Assert.Equal("db/", AppConfig.GetConfig("Sys.Config", "data_Dir", string.Empty));
                Assert.Equal(DbTypeEnum.SqlServer, AppConfig.DbType);
                // The configured data_Dir replaces the default Data folder in the connection
                // string.
                Assert.EndsWith("db/RenrafenToolBox.sdf", AppConfig.SqlServerCe_Conn);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CommonApiClientSendsRefererAndFormAndGivesEmptyOnServerError()
        {
            // The handler copies headers into these locals and echoes the method, the body and a
            // non-ASCII word, so the test can check what was sent and that the reply is read as
            // UTF-8.
            string referer = null, agent = null;
            using (LocalServer server = new LocalServer((req, body) =>
            {
                referer = req.Headers["Referer"];
                agent = req.UserAgent;
                return req.HttpMethod + ":" + body + ":商品";
            }))
            {
                CommonApiClient client = new CommonApiClient();
                // The true flag is expected to send a mobile user agent, and the last argument
                // becomes the Referer header.
                Assert.Equal("GET::商品", client.Invoke(server.Url + "offer?id=1", Encoding.UTF8, "get", true, "http://m.example/1"));
                Assert.Equal("http://m.example/1", referer);
                Assert.Contains("Mobile", agent);
                // For POST, the query part of the URL is expected to be sent as the form body.
                Assert.Equal("POST:id=1&a=b:商品", client.Invoke(server.Url + "offer?id=1&a=b", Encoding.UTF8, "post", false, null));
                // The status changes only after the first two calls, so just the next request gets
                // 500, which the client is expected to answer with an empty string.
                server.Status = 500;
                Assert.Equal("", client.Invoke(server.Url, Encoding.UTF8, "get"));
            }
        }
    }
}
