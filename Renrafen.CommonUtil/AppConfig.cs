using System;
using System.IO;
using System.Xml.Linq;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 程序配置：读程序目录下的 AppConfig.xml，格式为 &lt;config&gt;&lt;组&gt;&lt;节&gt;&lt;键&gt;值&lt;/键&gt;&lt;/节&gt;&lt;/组&gt;&lt;/config&gt;；
    /// 键为空时取节本身的值。文件或配置项不存在时取下面的默认值，再没有则为空串。
    /// </summary>
    public static class AppConfig
    {
        public const string ConfigFileName = "AppConfig.xml";

        private static XElement _root;
        /// <summary>
        /// File write time at the last successful parse; a different time triggers a reload.
        /// </summary>
        private static DateTime _loadedTime;

        /// <summary>
        /// 程序所在目录，以目录分隔符结尾
        /// </summary>
        public static string CurrentDomainDirectory
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // BaseDirectory may lack a trailing separator; '\\' is also accepted so a
                // backslash-terminated path isn't extended.
                if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()) && !dir.EndsWith("\\"))
                {
                    dir += Path.DirectorySeparatorChar;
                }
                return dir;
            }
        }

        public static string GetConfig(string sectionGroup, string section, string configKey)
        {
            XElement node = null;
            XElement root = Root;
            // Group and section are both required; if either is empty, the lookup falls straight
            // to the defaults.
            if (root != null && !string.IsNullOrEmpty(sectionGroup) && !string.IsNullOrEmpty(section))
            {
                node = Child(Child(root, sectionGroup), section);
                // Without a key, the section element's own text is the value, as for
                // Sys.Config/DbType.
                if (!string.IsNullOrEmpty(configKey))
                {
                    node = Child(node, configKey);
                }
            }
            // An element that exists but is empty yields "", not the default.
            if (node != null)
            {
                // Trim removes the whitespace and newlines that indented XML leaves around text.
                return node.Value.Trim();
            }
            return GetDefault(sectionGroup, section, configKey);
        }

        /// <summary>
        /// 数据库类型（Sys.Config/DbType）
        /// </summary>
        public static DbTypeEnum DbType
        {
            get
            {
                DbTypeEnum type;
                // Case-insensitive; empty or unknown names fall back to SqlCeOle, but a numeric
                // string parses even if it names no member.
                if (Enum.TryParse(GetConfig("Sys.Config", "DbType", null), true, out type))
                {
                    return type;
                }
                return DbTypeEnum.SqlCeOle;
            }
        }

        /// <summary>
        /// 本地数据库连接串（Sys.Config/SqlServerCe_Conn），|DataDirectory| 换成程序目录下的数据目录
        /// </summary>
        public static string SqlServerCe_Conn
        {
            get
            {
                // The data directory must end with a separator. With defaults and base "C:\App\":
                // "Data Source=C:\App\Data\RenrafenToolBox.sdf".
                string dataDir = CurrentDomainDirectory + GetConfig("Sys.Config", "data_Dir", null);
                // GetConfig never returns null, so Replace is always called on a string; the
                // placeholder match is case-sensitive.
                return GetConfig("Sys.Config", "SqlServerCe_Conn", null).Replace("|DataDirectory|", dataDir);
            }
        }

        private static string GetDefault(string sectionGroup, string section, string configKey)
        {
            // Defaults exist only for Sys.Config sections read without a key; everything else gets
            // "".
            if (sectionGroup == "Sys.Config" && string.IsNullOrEmpty(configKey))
            {
                switch (section)
                {
                    case "data_Dir": return "Data" + Path.DirectorySeparatorChar;
                    case "DbType": return DbTypeEnum.SqlCeOle.ToString();
                    case "SqlServerCe_Conn": return "Data Source=|DataDirectory|RenrafenToolBox.sdf";
                }
            }
            return string.Empty;
        }

        private static XElement Child(XElement parent, string name)
        {
            // A null parent passes through, so Child calls can be chained without checks.
            if (parent == null) return null;
            foreach (XElement child in parent.Elements())
            {
                // Match ignores case and namespace; when names repeat, the first element wins.
                if (string.Equals(child.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))
                {
                    return child;
                }
            }
            return null;
        }

        private static XElement Root
        {
            get
            {
                string file = CurrentDomainDirectory + ConfigFileName;
                try
                {
                    // A missing file yields null even if a root is cached, so deleting the file
                    // reverts to the defaults.
                    if (!File.Exists(file))
                    {
                        return null;
                    }
                    // Comparing write times lets edits take effect on the next read without a
                    // restart.
                    DateTime time = File.GetLastWriteTime(file);
                    if (_root == null || time != _loadedTime)
                    {
                        _root = XDocument.Load(file).Root;
                        // Set only after a successful parse, so a broken file is retried on every
                        // read until it changes.
                        _loadedTime = time;
                    }
                }
                catch (Exception ex)
                {
                    // On failure the previously loaded root is returned (null if none), keeping
                    // the last good settings.
                    Log.WriteLog("读取配置文件" + file + "出错", ex);
                }
                return _root;
            }
        }
    }
}
