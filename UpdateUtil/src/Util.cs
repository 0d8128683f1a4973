/*
 * Provides static file helpers: one formats a byte count as a B/K/M string, and the other clears
 * the read-only flag on an existing file.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace UpdateUtil
{
    public class Util
    {
        public Util()
        {
        
        }

        /// <summary>
        /// 返回自定义规格的文件大小
        /// </summary>
        /// <param name="fileSize">文件大小(以byte为单位)</param>
        /// <returns></returns>
        public static string GetFileSize(int fileSize)
        {
            string str = "0";
            // Zero or negative sizes return "0" with no unit.
            if (fileSize > 0)
            {
                if (fileSize > 0 && fileSize < 1024)
                {
                    str = fileSize.ToString() + " B";
                }
                else if (fileSize >= 1024 && fileSize < 1048576)
                {
                    float v = fileSize / 1024.0f;
                    // For example, 1536 / 1024 = 1.5, which prints as "1.50 K"; the "n" format
                    // uses the current culture's separators.
                    str = v.ToString("n") + " K";
                }
                else if (fileSize >= 1048576)
                {
                    // Sizes from 1 GB up to the int limit still use M, so about 2 GB prints as
                    // "2,048.00 M".
                    float v = fileSize / (1024.0f * 1024.0f);
                    str = v.ToString("n") + " M";
                }
            }

            return str;
        }

        /// <summary>
        /// 设置文件属性
        /// </summary>
        /// <param name="fullFileName"></param>
        public static void SetFileAttribute(string fullFileName)
        {
            if (File.Exists(fullFileName))
            {
                FileInfo fileInfo = new FileInfo(fullFileName);
                // A flags enum's ToString lists every set name, for example "ReadOnly, Archive",
                // so the substring test finds ReadOnly among other flags.
                if (fileInfo.Attributes.ToString().IndexOf("ReadOnly") > -1)
                {
                    // Setting Normal clears every other attribute as well, such as Hidden or
                    // Archive, not just ReadOnly.
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
        }
    }
}
