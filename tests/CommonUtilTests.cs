using System;
using System.IO;
using Renrafen.CommonUtil;
using Xunit;

namespace Tests
{
    public class CommonUtilTests
    {
        [Fact]
        public void DataConvertGivesDefaultsForEmptyAndBadInput()
        {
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
            Assert.Equal(12, DataConvert.ToInt("12.7"));
            Assert.Equal(12.5m, DataConvert.ToDecimal(" 12.5 "));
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
            Assert.Equal("", RijndaelCrypt.DecryptTo("not encrypted"));
            Assert.Equal("", RijndaelCrypt.DecryptTo(Convert.ToBase64String(new byte[16])));
        }

        [Fact]
        public void XmlConfigIsReadAfterWrite()
        {
            string file = Path.Combine(Path.GetTempPath(), "b2-" + Guid.NewGuid().ToString("N"), "updateConfig.xml");
            XmlConfigUtil config = new XmlConfigUtil(file);
            Assert.Equal("", config.GetXmlConfig("curVer"));
            config.SaveXmlConfig("curVer", "5.02.12");
            config.SaveXmlConfig("proCode", "XPSP");
            config.SaveXmlConfig("curVer", "5.02.13");
            XmlConfigUtil again = new XmlConfigUtil(file);
            Assert.Equal("5.02.13", again.GetXmlConfig("curVer"));
            Assert.Equal("XPSP", again.GetXmlConfig("proCode"));
            Directory.Delete(Path.GetDirectoryName(file), true);
        }
    }
}
